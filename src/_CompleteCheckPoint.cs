/*
 * Tells the UI manager the level is complete the first time any collider enters this trigger.
 */
using UnityEngine;

public class _CompleteCheckPoint : MonoBehaviour {
	bool once;
	void Start () {
		once = true;
	}	
	void Update () {
	
	}
	

	void OnTriggerEnter(Collider other) {

	
		if (once) {
			once = false;
			_UiManager.Instance.OnLevelComplete ();
			Debug.Log ("Level Completed");
									
		}
	}

}
