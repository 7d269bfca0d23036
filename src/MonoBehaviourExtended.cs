/*
 * Adds ExecuteDelayed, which runs a callback after a delay in scaled time through a coroutine on
 * this behaviour. The coroutine stops if the object is deactivated or destroyed.
 */
using UnityEngine;
using System;
using System.Collections;

public class MonoBehaviourExtended : MonoBehaviour {

	protected void ExecuteDelayed(float seconds, Action function){
		StartCoroutine (DoExecuteDelayed (seconds, function));
	}

	private IEnumerator DoExecuteDelayed(float seconds, Action function){
		yield return new WaitForSeconds (seconds);
		function ();
	}

}
