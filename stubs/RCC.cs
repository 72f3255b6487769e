// Stand-ins for the Realistic Car Controller asset's car controller and chase camera: they hold what the game sets;
// the car's driving and the camera's following are not rebuilt.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
    public bool steeringWheelControl;
    public bool useAccelerometerForSteer;
}

public class RCCCarCamera : MonoBehaviour
{
    public Transform playerCar;
    public float distance;
    public float height;
}
