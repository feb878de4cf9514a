/*
 * Main menu handlers: requests a banner on start, moves to vehicle selection, opens store pages
 * and confirms before quitting.
 */
using UnityEngine;

public class _MenuManager : MonoBehaviour {

	public GameObject ExitDialog;

	// Use this for initialization
	void Start () {
		// Time scale is global and survives scene loads, so it is reset to normal speed here.
		Time.timeScale = 1;
		_AdmobAds.Instance.RequestBanner ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void onPlay(){
		Application.LoadLevel ("VehicleSelection");
	}

	public void OnMore(){
		
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=cylenia");
	}
	
	public void OnRateus(){	
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.cylenia.impossibletracks.real.stunt.games");	
	}
	
	public void OnExit(){
		ExitDialog.SetActive (true);
	}

	public void OnExitYes(){
		Application.Quit ();
	}
	public void OnExitNo(){
		ExitDialog.SetActive (false);
	}
}
