using UnityEngine;

public class _VehicleSelection : MonoBehaviour {

	// Handler of the vehicle buttons, 0–4 for v1–v5.
	public void OnVehicle (int vehicle) {
		PlayerPrefs.SetInt ("vehicle", vehicle);
		Application.LoadLevel ("LevelSelection");
	}
}
