using UnityEngine;
using UnityEngine.UI;

public class _Cash : MonoBehaviour {

	Text CashText;

	// Use this for initialization
	void Start () {
	
		CashText = GetComponent<Text> ();

	}
	
	// Update is called once per frame
	void Update () {
		// Refreshed every frame, so any change to TotalCash shows at once.
		CashText.text = _GameConstants.TotalCash.ToString ();
	}
}
