/*
 * Base for an item that waits for a typed code. The room supplies the expected code on entry, a
 * true UsingMakesSense opens code entry, and InputCode checks each submission and calls the
 * subclass hook on a match.
 */
using UnityEngine;
using System.Collections.Generic;

public abstract class ConnectorItem : Item {
	protected string correctCode=string.Empty;
	protected bool alreadyUsed=false;

	public void SetCode(string code){
		correctCode=code;
	}

	public bool UsingMakesSense{
		set{
			if(value){
				DisplayDialogue(new List<string>{
					"Bring me a present when you come back."
				});
				// This only sets a flag; the panels switch at the next SetContentVisible call.
				Singleton<DialogOptionController>.Instance.SetCodeInputActive(true);
			}
		}
	}

	public void InputCode(string code){
		// The comparison is exact and case-sensitive. On a mismatch the input stays open for
		// another try.
		if(code==correctCode){
			DisplayDialogue(new List<string>{
				"Nice, thanks."
			});
			OnCodeCorrect();
			alreadyUsed=true;
			Singleton<DialogOptionController>.Instance.SetCodeInputActive(false);
		}
		else{
			DisplayDialogue(new List<string>{
				"What's that supposed to be? Bring me something different."
			});
		}
	}

	protected abstract void OnCodeCorrect();
}
