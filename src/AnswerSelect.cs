using UnityEngine;

/// <summary>
/// Logs the name of the object this is attached to once, when it starts.
/// </summary>
public class AnswerSelect : MonoBehaviour {

	// Use this for initialization
	void Start () {
		print(gameObject.name);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
