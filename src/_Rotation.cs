using UnityEngine;

public class _Rotation : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	  // Spins about the Y axis at 20 degrees per second.
	  this.transform.Rotate (new Vector3 (0f, 1f, 0f) * Time.deltaTime * 20f);
	}
}
