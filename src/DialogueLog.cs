/*
 * Queues dialogue lines and appends them to the log text one per second from Update. When the
 * queue is empty, it tells DialogOptionController to show the menu again. Flush writes all pending
 * lines at once.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class DialogueLog : Singleton<DialogueLog> {
	public Text Text;
	public Scrollbar Scrollbar;

	private bool changed;
	private IList<string> messageQueue=new List<string>();
	private float cooldown;



	public void Display(IList<string> lines){
		foreach(string s in lines)
			messageQueue.Add(s);
	}


	// Use this for initialization
	void Start () {
	
	}

	void Update () {
		if(cooldown<=0)
			if(messageQueue.Count>0)
				DisplayLine();
			else Singleton<DialogOptionController>.Instance.SetContentVisible(true);
		cooldown-=Time.deltaTime;
	}

	private void DisplayLine(){
		string cur=messageQueue[0];
		// Lines marked "=> " are the player's commands and print plain without the marker, so "=>
		// Look at the floor." becomes "Look at the floor.". Other lines turn grey and italic.
		if(cur.StartsWith("=> ")){
			cur=cur.Substring(3, cur.Length-3);
		}
		else{
			cur="<color=#808080ff><i>"+cur+"</i></color>";
		}
		if(Text.text!=string.Empty) cur="\n"+cur;
		Text.text+=cur;
		changed=true;
		// Flush also leaves this at one second, so lines queued right after a flush wait up to a
		// second.
		cooldown=1;
		messageQueue.RemoveAt(0);
	}

	public void Flush(){
		while(messageQueue.Count>0)
			DisplayLine();
	}

	public void ScrollbarChanged(){
		// Scrolls only after new text, so manual scrolling is left alone otherwise.
		if(changed){
			Scrollbar.value=0;
			changed=false;
		}
	}
}
