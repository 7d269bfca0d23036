using UnityEngine;
using System;
using System.Collections;

public class MonoBehaviourExtended : MonoBehaviour {

	protected void ExecuteDelayed(float seconds, Action function){
		// Scaled by timeScale because WaitForSeconds also counts scaled time.
		StartCoroutine (DoExecuteDelayed (seconds*Time.timeScale, function));
	}

	private IEnumerator DoExecuteDelayed(float seconds, Action function){
		yield return new WaitForSeconds (seconds);
		function ();
	}

}
