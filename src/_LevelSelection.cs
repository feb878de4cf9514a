/*
 * Drives level selection: levels below the saved unlock count hide their lock and open gameplay,
 * others show an unlock dialogue.
 */
using UnityEngine;

public class _LevelSelection : MonoBehaviour {

	public GameObject[] LockImages;

	int LastUnlock;

	public GameObject UnlockDialogue;

	public GameObject Loading;

	// Use this for initialization
	void Start () {
		Time.timeScale = 1;

		// A first run unlocks one level, so only level 0 is playable.
		if (!PlayerPrefs.HasKey ("lastunlock"))
			PlayerPrefs.SetInt ("lastunlock", 1);

		LastUnlock = PlayerPrefs.GetInt ("lastunlock");
		for (int i = 0; i <LastUnlock; i++) {
			LockImages[i].SetActive(false);
		}

		_AdmobAds.Instance.LoadInterstitial ();
	}	
	void Update () {
	
	}

	public void OnLevel(int lev)
	{
		// With lastunlock at 3, levels 0 to 2 load and level 3 opens the dialogue.
		if (LastUnlock > lev) {
			Loading.SetActive (true);
			PlayerPrefs.SetInt ("level", lev);
			Application.LoadLevel ("Gameplay");		
		} else {
		
			UnlockDialogue.SetActive(true);
		}

	}
	public void OnBack(){
		_AdmobAds.Instance.ShowInterstitial ();
		Application.LoadLevel ("VehicleSelection");
	}
	public void OnUnlockedOk(){
		UnlockDialogue.SetActive (false);

	}
}
