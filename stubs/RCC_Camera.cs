// Stand-in for the car-controller asset's camera: it only holds the car it follows.
using UnityEngine;

public class RCC_Camera : MonoBehaviour {
	public Transform playerCar;
}
