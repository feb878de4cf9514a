using UnityEngine;

public class _Failed : MonoBehaviour {
bool once;
	// Use this for initialization
	void Start () {
		once = true;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	
	void OnTriggerEnter(Collider other) {
		// Skipped after completion; fails the level at most once.
		if (!_UiManager.Instance.IsCompleted && once) {
			once = false;
			_UiManager.Instance.OnLevelFailed ();
			Debug.Log ("Failed from LAva");

		}
	}
}
