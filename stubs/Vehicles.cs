// Stand-ins for the car-physics package (RCC_CarControllerV3, RCC_DashboardInputs) and the
// cross-platform input package that src/ names: only the members the scripts read.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour
{
    /// <summary>km/h, from the Rigidbody's velocity.</summary>
    public float speed
    {
        get
        {
            Rigidbody body = GetComponent<Rigidbody>();
            return body ? body.velocity.magnitude * 3.6f : 0f;
        }
    }
}

public class RCC_DashboardInputs : MonoBehaviour
{
    /// <summary>The speed of the car tagged "Player".</summary>
    public float KMH
    {
        get
        {
            GameObject player = GameObject.FindWithTag("Player");
            RCC_CarControllerV3 car = player ? player.GetComponent<RCC_CarControllerV3>() : null;
            return car ? car.speed : 0f;
        }
    }
}

namespace UnityStandardAssets.CrossPlatformInput
{
    /// <summary>Declaration only: src/ names the namespace and calls nothing in it.</summary>
    public static class CrossPlatformInputManager { }
}
