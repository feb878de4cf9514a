/*
 * xUnit tests that drive the game scripts through Scenes.Open, Frame, Find and Touch, then check
 * PlayerPrefs, Time.timeScale, the loaded scene name and the UI objects. Everything they touch is
 * static (PlayerPrefs, Time, _GameConstants and the object list in Scenes), so parallel runs are
 * turned off and the constructor, which xUnit runs before each test, puts that state back and
 * opens the menu.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Scenes;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class Tests {

	public Tests () {
		PlayerPrefs.DeleteAll ();
		// A quarter second per frame keeps the countdown easy to trace: one Frame moves the clock
		// by exactly 0.25.
		Time.unscaledDeltaTime = 0.25f;
		_GameConstants.TotalCash = 0;
		// Opening the menu brings Time.timeScale back to 1, as the first test checks, undoing the
		// 0 that an end panel in an earlier test leaves behind.
		Open ("Menu");
	}

	[Fact]
	public void MenuRestoresTimeScalePlaysAndClosesExitDialog () {
		Time.timeScale = 0;
		Open ("Menu");
		Assert.Equal (1, Time.timeScale);
		_MenuManager menu = Find<_MenuManager> ();
		menu.OnExit ();
		Assert.True (menu.ExitDialog.activeSelf);
		menu.OnExitNo ();
		Assert.False (menu.ExitDialog.activeSelf);
		menu.onPlay ();
		Assert.Equal ("VehicleSelection", Application.loadedLevelName);
	}

	[Fact]
	public void LevelSelectionOpensOnlyUnlockedLevels () {
		// A stored level of 7 with no lastunlock saved: the screen still shows only lock 0 hidden.
		PlayerPrefs.SetInt ("level", 7);
		Open ("LevelSelection");
		_LevelSelection select = Find<_LevelSelection> ();
		Assert.False (select.LockImages[0].activeSelf);
		Assert.True (select.LockImages[1].activeSelf);

		// Level 1 is locked here, so choosing it opens the unlock dialog instead of loading a
		// scene.
		select.OnLevel (1);
		Assert.True (select.UnlockDialogue.activeSelf);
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
	public void ChosenVehicleIsDrivenFromTheLevelStart () {
		Open ("VehicleSelection");
		// Buttons count from 0, so vehicle 2 is v3, which the asserts at the end expect.
		Find<_VehicleSelection> ().OnVehicle (2);
		Assert.Equal ("LevelSelection", Application.loadedLevelName);
		PlayerPrefs.SetInt ("level", 3);
		Open ("Gameplay");
		_GameManager manager = Find<_GameManager> ();
		GameObject[] vehicles = { manager.v1, manager.v2, manager.v3, manager.v4, manager.v5 };
		foreach (GameObject vehicle in vehicles)
			Assert.Equal (manager.StartPositions.transform.GetChild (3).position, vehicle.transform.position);
		Assert.True (manager.Levels.transform.GetChild (3).gameObject.activeSelf);
		Assert.Single (vehicles, vehicle => vehicle.activeSelf);
		Assert.True (manager.v3.activeSelf);
		Assert.Same (manager.v3.transform, manager.camera.playerCar);
	}

	[Fact]
	public void FramesCountDownTheLevelsSecondsAndSpinTheCoin () {
		PlayerPrefs.SetInt ("level", 5);
		Open ("Gameplay");
		Assert.Equal (125f, _GameConstants.time);
		Frame ();
		// The 0.25 s frame is what takes the clock from 125 to 124.75.
		Assert.Equal ("02 : 05", _UiManager.Instance.TimeText.text);
		Assert.Equal (124.75f, _GameConstants.time);
		Assert.Equal (5f, Find<_Rotation> ().transform.rotation.eulerAngles.y);
	}

	[Fact]
	public void TimeOutFailsTheLevelOnceAndSoDoesLava () {
		Open ("Gameplay");
		GameObject failed = _UiManager.Instance.LevelFailedPanel;
		// A time below zero makes the next Frame fail the level. Hiding the panel and running
		// another frame checks that the failure is raised only once.
		_GameConstants.time = -1;
		Frame ();
		Assert.True (failed.activeSelf);
		Assert.Equal (0, Time.timeScale);
		failed.SetActive (false);
		Frame ();
		Assert.False (failed.activeSelf);

		Open ("Gameplay");
		Touch<_Failed> ();
		Assert.True (_UiManager.Instance.LevelFailedPanel.activeSelf);
	}

	[Fact]
	public void CheckpointCompletesOnceUnlockingTheNextLevelAndPaying () {
		PlayerPrefs.SetInt ("level", 2);
		PlayerPrefs.SetInt ("lastunlock", 3);
		Open ("Gameplay");
		_GameConstants.time = 40.5f;
		// A second touch must change nothing: cash stays 40, not 80.
		Touch<_CompleteCheckPoint> ();
		Touch<_CompleteCheckPoint> ();
		_UiManager ui = _UiManager.Instance;
		Assert.True (ui.LevelCompletePanel.activeSelf);
		Assert.Equal (0, Time.timeScale);
		// Level 2 gives 2 + 2 = 4, which is above the stored 3, so 4 is kept.
		Assert.Equal (4, PlayerPrefs.GetInt ("lastunlock"));

		// Neither the countdown nor the lava fails a completed level.
		_GameConstants.time = 0;
		Frame ();
		Touch<_Failed> ();
		Assert.False (ui.LevelFailedPanel.activeSelf);
		// Cash is the whole seconds left: floor(40.5) = 40, added to the 0 set in the constructor.
		Assert.Equal ("40", Find<_Cash> ().GetComponent<Text> ().text);

		// Neither past the last level nor back below a later unlock.
		foreach (int level in new[] { 9, 0 }) {
			PlayerPrefs.SetInt ("level", level);
			ui.OnLevelComplete ();
			Assert.Equal (10, PlayerPrefs.GetInt ("lastunlock"));
		}
	}
}
