/*
 * Keeps the shared cash total and a countdown timer, seeded from the saved level and drained every
 * frame.
 */
using UnityEngine;

public class _GameConstants : MonoBehaviour {
	public static int TotalCash=0;
	public static float time;
	int level;

	// Use this for initialization
	void Start () {
		level = PlayerPrefs.GetInt ("level");
		// Any other level number leaves time at its previous value.
		if (level == 0 || level == 1 || level == 2 || level == 8) {
			time=90f;		
		} else if (level == 3) {
			time=100f;		
		} else if (level == 4) {
			time=120f;		
		} else if (level == 5 || level == 6) {
			time=125f;		
		} else if (level == 7) {
			time=130f;		
		} else if (level == 9) {
			time=150f;		
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void LateUpdate(){
		time -= Time.deltaTime;
	}

	public static string ShowTime()
	{
		// For 125 seconds this yields 02 : 05.
		return "0"+Mathf.FloorToInt (time / 60)+" : "+Mathf.FloorToInt (time % 60).ToString ("00");
	}
}
