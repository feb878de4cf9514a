using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class Tests {

	public Tests () {
		PlayerPrefs.DeleteAll ();
		Time.timeScale = 1;
		Time.unscaledDeltaTime = 0.25f;
		Application.loadedLevelName = null;
		_GameConstants.TotalCash = 0;
		Started<_AdmobAds> ();
	}

	static GameObject Off () {
		GameObject hidden = new GameObject ();
		hidden.SetActive (false);
		return hidden;
	}

	static T Add<T> () where T : Component, new() {
		return new GameObject ().AddComponent<T> ();
	}

	static T Started<T> () where T : Component, new() {
		T script = Add<T> ();
		script.gameObject.SendMessage ("Start");
		return script;
	}

	static _UiManager Ui () {
		_UiManager ui = Add<_UiManager> ();
		ui.LevelCompletePanel = Off ();
		ui.LevelFailedPanel = Off ();
		ui.TimeText = Add<Text> ();
		ui.gameObject.SendMessage ("Start");
		return ui;
	}

	// Ten levels and start points, each point at x = its index; all vehicles hidden.
	static _GameManager Gameplay () {
		_GameManager manager = Add<_GameManager> ();
		manager.v1 = Off (); manager.v2 = Off (); manager.v3 = Off (); manager.v4 = Off (); manager.v5 = Off ();
		manager.Levels = new GameObject ();
		manager.StartPositions = new GameObject ();
		for (int i = 0; i < 10; i++) {
			Off ().transform.SetParent (manager.Levels.transform);
			Transform start = new GameObject ().transform;
			start.position.x = i;
			start.rotation.eulerAngles.y = i;
			start.SetParent (manager.StartPositions.transform);
		}
		manager.camera = Add<RCC_Camera> ();
		manager.gameObject.SendMessage ("Start");
		return manager;
	}

	[Fact]
	public void MenuRestoresTimeScalePlaysAndClosesExitDialog () {
		Time.timeScale = 0;
		_MenuManager menu = Add<_MenuManager> ();
		menu.ExitDialog = Off ();
		menu.gameObject.SendMessage ("Start");
		Assert.Equal (1, Time.timeScale);
		menu.OnExit ();
		Assert.True (menu.ExitDialog.activeSelf);
		menu.OnExitNo ();
		Assert.False (menu.ExitDialog.activeSelf);
		menu.onPlay ();
		Assert.Equal ("VehicleSelection", Application.loadedLevelName);
	}

	[Fact]
	public void LevelSelectionOpensOnlyUnlockedLevels () {
		PlayerPrefs.SetInt ("level", 7);
		_LevelSelection select = Add<_LevelSelection> ();
		select.LockImages = new GameObject[10];
		for (int i = 0; i < 10; i++)
			select.LockImages[i] = new GameObject ();
		select.UnlockDialogue = Off ();
		select.Loading = Off ();
		select.gameObject.SendMessage ("Start");
		Assert.False (select.LockImages[0].activeSelf);
		Assert.True (select.LockImages[1].activeSelf);

		select.OnLevel (1);
		Assert.True (select.UnlockDialogue.activeSelf);
		Assert.Null (Application.loadedLevelName);
		select.OnUnlockedOk ();
		Assert.False (select.UnlockDialogue.activeSelf);

		select.OnLevel (0);
		Assert.Equal (0, PlayerPrefs.GetInt ("level"));
		Assert.True (select.Loading.activeSelf);
		Assert.Equal ("Gameplay", Application.loadedLevelName);
		select.OnBack ();
		Assert.Equal ("VehicleSelection", Application.loadedLevelName);
	}

	[Fact]
	public void GameplayPutsEveryVehicleAtTheLevelStartAndFollowsTheChosenOne () {
		PlayerPrefs.SetInt ("level", 3);
		PlayerPrefs.SetInt ("vehicle", 2);
		_GameManager manager = Gameplay ();
		Transform start = manager.StartPositions.transform.GetChild (3);
		GameObject[] vehicles = { manager.v1, manager.v2, manager.v3, manager.v4, manager.v5 };
		foreach (GameObject vehicle in vehicles) {
			Assert.Equal (start.position, vehicle.transform.position);
			Assert.Equal (start.rotation, vehicle.transform.rotation);
		}
		Assert.True (manager.Levels.transform.GetChild (3).gameObject.activeSelf);
		Assert.False (manager.Levels.transform.GetChild (0).gameObject.activeSelf);
		Assert.Equal (new[] { false, false, true, false, false }, Array.ConvertAll (vehicles, vehicle => vehicle.activeSelf));
		Assert.Same (manager.v3.transform, manager.camera.playerCar);
	}

	[Fact]
	public void ChosenVehicleIsSavedAndDrivenInGameplay () {
		Add<_VehicleSelection> ().OnVehicle (4);
		Assert.Equal ("LevelSelection", Application.loadedLevelName);
		_GameManager manager = Gameplay ();
		Assert.True (manager.v5.activeSelf);
	}

	[Fact]
	public void CountdownStartsFromTheLevelsSecondsAndShowsThem () {
		PlayerPrefs.SetInt ("level", 5);
		_GameConstants constants = Started<_GameConstants> ();
		Assert.Equal (125f, _GameConstants.time);
		_UiManager ui = Ui ();
		ui.gameObject.SendMessage ("Update");
		Assert.Equal ("02 : 05", ui.TimeText.text);
		constants.gameObject.SendMessage ("LateUpdate");
		Assert.Equal (124.75f, _GameConstants.time);
	}

	[Fact]
	public void TimeOutFailsOnceAndNotAfterCompletion () {
		_UiManager ui = Ui ();
		_GameManager manager = Gameplay ();
		_GameConstants.time = -1;
		manager.gameObject.SendMessage ("Update");
		Assert.True (ui.LevelFailedPanel.activeSelf);
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (0, _GameConstants.time);
		ui.LevelFailedPanel.SetActive (false);
		_GameConstants.time = -1;
		manager.gameObject.SendMessage ("Update");
		Assert.False (ui.LevelFailedPanel.activeSelf);

		ui = Ui ();
		ui.OnLevelComplete ();
		Gameplay ().gameObject.SendMessage ("Update");
		Assert.False (ui.LevelFailedPanel.activeSelf);
	}

	[Fact]
	public void CheckpointCompletesOnceUnlockingTheNextLevelAndPaying () {
		PlayerPrefs.SetInt ("level", 2);
		PlayerPrefs.SetInt ("lastunlock", 3);
		_GameConstants.time = 40.5f;
		_UiManager ui = Ui ();
		_CompleteCheckPoint finish = Started<_CompleteCheckPoint> ();
		finish.gameObject.SendMessage ("OnTriggerEnter", new Collider ());
		finish.gameObject.SendMessage ("OnTriggerEnter", new Collider ());
		Assert.True (ui.IsCompleted);
		Assert.True (ui.LevelCompletePanel.activeSelf);
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (4, PlayerPrefs.GetInt ("lastunlock"));
		Assert.Equal (40, _GameConstants.TotalCash);

		// Neither past the last level nor back below a later unlock.
		PlayerPrefs.SetInt ("level", 9);
		Ui ().OnLevelComplete ();
		Assert.Equal (10, PlayerPrefs.GetInt ("lastunlock"));
		PlayerPrefs.SetInt ("level", 0);
		Ui ().OnLevelComplete ();
		Assert.Equal (10, PlayerPrefs.GetInt ("lastunlock"));
	}

	[Fact]
	public void LavaFailsButNotAfterCompletion () {
		_UiManager ui = Ui ();
		Started<_Failed> ().gameObject.SendMessage ("OnTriggerEnter", new Collider ());
		Assert.True (ui.LevelFailedPanel.activeSelf);

		ui = Ui ();
		ui.OnLevelComplete ();
		Started<_Failed> ().gameObject.SendMessage ("OnTriggerEnter", new Collider ());
		Assert.False (ui.LevelFailedPanel.activeSelf);
	}

	[Fact]
	public void CashTextShowsTheTotal () {
		_GameConstants.TotalCash = 70;
		GameObject text = Add<Text> ().gameObject;
		text.AddComponent<_Cash> ();
		text.SendMessage ("Start");
		text.SendMessage ("Update");
		Assert.Equal ("70", text.GetComponent<Text> ().text);
	}

	[Fact]
	public void CoinSpinsTwentyDegreesASecond () {
		_Rotation coin = Started<_Rotation> ();
		coin.gameObject.SendMessage ("Update");
		Assert.Equal (5f, coin.transform.rotation.eulerAngles.y);
	}
}
