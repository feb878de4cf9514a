/*
 * Builds the gameplay scene from saved choices: all five vehicles are moved to the chosen level's
 * start point, that level's object and the chosen vehicle are enabled, and the camera follows that
 * vehicle. Each frame it watches the shared countdown and reports a failure once it runs out,
 * unless the level is already complete.
 */
using UnityEngine;

public class _GameManager : MonoBehaviour {

	int LevelNo;
	int VehicleNo;

	public GameObject v1;
	public GameObject v2;
	public GameObject v3;
	public GameObject v4;
	public GameObject v5;

	public GameObject Levels;

	public GameObject StartPositions;

	public RCC_Camera camera;

	bool once;
		// Use this for initialization
		void Start () {

		LevelNo = PlayerPrefs.GetInt ("level");
		Debug.Log ("Level No is " + LevelNo);

		VehicleNo = PlayerPrefs.GetInt ("vehicle");
		once = true;

		// The children of StartPositions and Levels are indexed by level number, so each needs a
		// child at that index or GetChild throws.
		v1.transform.position = StartPositions.transform.GetChild (LevelNo).position;
		v1.transform.rotation = StartPositions.transform.GetChild (LevelNo).rotation;

		v2.transform.position = StartPositions.transform.GetChild (LevelNo).position;
		v2.transform.rotation = StartPositions.transform.GetChild (LevelNo).rotation;

		v3.transform.position = StartPositions.transform.GetChild (LevelNo).position;
		v3.transform.rotation = StartPositions.transform.GetChild (LevelNo).rotation;

		v4.transform.position = StartPositions.transform.GetChild (LevelNo).position;
		v4.transform.rotation = StartPositions.transform.GetChild (LevelNo).rotation;

		v5.transform.position = StartPositions.transform.GetChild (LevelNo).position;
		v5.transform.rotation = StartPositions.transform.GetChild (LevelNo).rotation;


		Levels.transform.GetChild (LevelNo).gameObject.SetActive (true);

		// A vehicle number outside 0 to 4 enables no car and leaves the camera target unchanged.
		if (VehicleNo == 0) {
			v1.SetActive (true);
			camera.playerCar = v1.transform;
		} else if (VehicleNo == 1) {
			v2.SetActive (true);
			camera.playerCar = v2.transform;
		} else if (VehicleNo == 2) {
			v3.SetActive (true);
			camera.playerCar = v3.transform;
		} else if (VehicleNo == 3) {
			v4.SetActive (true);
			camera.playerCar = v4.transform;
		} else if (VehicleNo == 4) {
			v5.SetActive (true);
			camera.playerCar = v5.transform;
		}
		}
	
	void Update () {

		if (_GameConstants.time <= 0 && once) {
			// Clearing once limits the failure check to a single firing, because LateUpdate keeps
			// lowering time after it reaches zero.
			once = false;
			_GameConstants.time=0;
			if (!_UiManager.Instance.IsCompleted) {
							_UiManager.Instance.OnLevelFailed ();
			}

		}

		}
	}
