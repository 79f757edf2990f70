// Stand-ins for the Realistic Car Controller package: the fields the scripts set and read, plain, with no driving.
using UnityEngine;

public class RCC_Camera : MonoBehaviour {
	public Transform playerCar;
}

public class RCC_CarControllerV3 : MonoBehaviour {
	public float speed;
}

public class RCC_Settings {
	public static RCC_Settings instance = new RCC_Settings ();
	public bool useSteeringWheelForSteering;
	public bool useAccelerometerForSteering;
}
