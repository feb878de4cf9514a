using UnityEngine;
using UnityEngine.UI;

public class _UiManager : MonoBehaviour {

	public static _UiManager Instance;
	public bool IsCompleted { get; private set; }

	public GameObject LevelCompletePanel;
	public GameObject LevelFailedPanel;
	public Text TimeText;

	void Start () {
		Instance = this;
	}

	void Update () {
		TimeText.text = _GameConstants.ShowTime ();
	}

	public void OnLevelComplete () {
		IsCompleted = true;
		LevelCompletePanel.SetActive (true);
		Time.timeScale = 0;
		// Unlocks the next level, up to the last of the ten.
		int unlock = PlayerPrefs.GetInt ("level") + 2;
		if (unlock > 10)
			unlock = 10;
		if (unlock > PlayerPrefs.GetInt ("lastunlock"))
			PlayerPrefs.SetInt ("lastunlock", unlock);
		// The whole seconds left become cash.
		_GameConstants.TotalCash += Mathf.FloorToInt (_GameConstants.time);
	}

	public void OnLevelFailed () {
		LevelFailedPanel.SetActive (true);
		Time.timeScale = 0;
	}
}
