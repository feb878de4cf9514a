// Does the engine's part: builds each scene, runs its scripts and opens the scenes they load, as a player.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes {

	/// <summary>
	/// Every object made by New since the last Open, in creation order. Find and Send walk this
	/// list, so the order of Add calls sets which component Find returns first.
	/// </summary>
	static List<GameObject> scene = new List<GameObject> ();

	static GameObject New (bool active = true) {
		GameObject made = new GameObject ();
		made.SetActive (active);
		// Nested children and dialogs are listed too, so they also receive every message Send
		// delivers.
		scene.Add (made);
		return made;
	}

	static T Add<T> () where T : Component, new() {
		return New ().AddComponent<T> ();
	}

	// A child per level, each at its own place.
	static GameObject Parent (bool active) {
		GameObject parent = New ();
		// Child i gets x = i * 10, so the child for level 3 sits at x 30.
		for (int i = 0; i < 10; i++) {
			Transform child = New (active).transform;
			child.position.x = i * 10;
			child.SetParent (parent.transform);
		}
		return parent;
	}

	// Builds the named scene, then starts its scripts in the order they were made.
	public static void Open (string name) {
		// Only the object list is dropped. PlayerPrefs, Time.timeScale and the static fields of
		// the scripts carry over into the new scene.
		scene.Clear ();
		if (name == "Menu") {
			Add<_AdmobAds> ();
			Add<_MenuManager> ().ExitDialog = New (false);
		} else if (name == "VehicleSelection") {
			Add<_VehicleSelection> ();
		} else if (name == "LevelSelection") {
			_LevelSelection select = Add<_LevelSelection> ();
			select.LockImages = Enumerable.Range (0, 10).Select (i => New ()).ToArray ();
			select.UnlockDialogue = New (false);
			select.Loading = New (false);
		} else {
			Add<_GameConstants> ();
			_GameManager manager = Add<_GameManager> ();
			manager.v1 = New (false); manager.v2 = New (false); manager.v3 = New (false); manager.v4 = New (false); manager.v5 = New (false);
			manager.Levels = Parent (false);
			manager.StartPositions = Parent (true);
			manager.camera = Add<RCC_Camera> ();
			_UiManager ui = Add<_UiManager> ();
			ui.LevelCompletePanel = New (false);
			ui.LevelFailedPanel = New (false);
			ui.TimeText = Add<Text> ();
			Add<_CompleteCheckPoint> ();
			Add<_Failed> ();
			Add<_Rotation> ();
		}
		// Every scene gets a Text with _Cash on the same object, which is how Say reads cash
		// through Find<_Cash>.
		Add<Text> ().gameObject.AddComponent<_Cash> ();
		Send ("Start");
	}

	public static T Find<T> () {
		// Takes the first object whose component of type T is not null. If no object has one,
		// First throws InvalidOperationException.
		return scene.Select (made => made.GetComponent<T> ()).First (found => found != null);
	}

	static void Send (string message) {
		// Inactive objects are not skipped: hidden panels and cars still get Start and Update.
		foreach (GameObject made in scene)
			made.SendMessage (message);
	}

	public static void Frame () {
		// Every object's Update runs before any LateUpdate.
		Send ("Update");
		Send ("LateUpdate");
	}

	static void Say (string what) {
		Console.WriteLine ("  " + what + ", cash " + Find<_Cash> ().GetComponent<Text> ().text + ", lastunlock " + PlayerPrefs.GetInt ("lastunlock"));
	}

	static void Play (string after) {
		Frame ();
		_GameManager manager = Find<_GameManager> ();
		GameObject[] cars = { manager.v1, manager.v2, manager.v3, manager.v4, manager.v5 };
		// Gives the index of the first active car, 0–4, printed as v1–v5. With no car active it is
		// -1 and cars[car] throws.
		int car = Array.FindIndex (cars, each => each.activeSelf);
		// Instance is set in _UiManager.Start, so this works only after Open has sent Start.
		_UiManager ui = _UiManager.Instance;
		Say (after + ": v" + (car + 1) + " at x " + cars[car].transform.position.x + ", camera on it " + (manager.camera.playerCar == cars[car].transform)
			+ ", time " + ui.TimeText.text + ", coin at " + Find<_Rotation> ().transform.rotation.eulerAngles.y + "°, complete " + ui.LevelCompletePanel.activeSelf + ", failed " + ui.LevelFailedPanel.activeSelf);
	}

	public static void Touch<T> () where T : Component {
		// The message goes to every component on T's object, carrying a new Collider that belongs
		// to no GameObject.
		Find<T> ().gameObject.SendMessage ("OnTriggerEnter", new Collider ());
	}

	static _LevelSelection Select () {
		Open (Application.loadedLevelName);
		// One frame runs Update before the shown locks are counted.
		Frame ();
		_LevelSelection select = Find<_LevelSelection> ();
		Say ("locks shown " + select.LockImages.Count (image => image.activeSelf));
		return select;
	}

	static void Main () {
		Open ("Menu");
		Frame ();
		_MenuManager menu = Find<_MenuManager> ();
		menu.OnMore ();
		menu.OnRateus ();
		menu.OnExit ();
		Say ("exit dialog open " + menu.ExitDialog.activeSelf);
		menu.OnExitNo ();
		Say ("exit dialog open " + menu.ExitDialog.activeSelf);
		menu.onPlay ();

		// onPlay only records the next scene name; Open then builds that scene.
		Open (Application.loadedLevelName);
		Find<_VehicleSelection> ().OnVehicle (1);

		_LevelSelection select = Select ();
		select.OnLevel (1);
		Say ("unlock dialog open " + select.UnlockDialogue.activeSelf);
		select.OnUnlockedOk ();
		Say ("unlock dialog open " + select.UnlockDialogue.activeSelf);
		select.OnLevel (0);

		Open (Application.loadedLevelName);
		// At the default 0.02 s per frame, 150 frames make 3 seconds of play.
		for (int i = 0; i < 150; i++)
			Frame ();
		Touch<_CompleteCheckPoint> ();
		Play ("finish reached");
		Touch<_Failed> ();
		Play ("lava touched");

		// The player goes back to the levels.
		Application.LoadLevel ("LevelSelection");
		// Completing level 0 stored lastunlock 0 + 2 = 2 before level 1 is chosen here.
		Select ().OnLevel (1);
		Open (Application.loadedLevelName);
		// The loop has no other exit: it stops only when the failed panel shows.
		while (!_UiManager.Instance.LevelFailedPanel.activeSelf)
			Frame ();
		Play ("time out");
	}
}
