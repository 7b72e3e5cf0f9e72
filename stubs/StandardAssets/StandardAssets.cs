// Stand-ins for Unity's Standard Assets on the "Main Camera", which no registry serves: the
// first-person controls (nothing moves them here) and SmoothLookAt, which turns its object to the target.
using UnityEngine;

public class FPSInputController : MonoBehaviour { }

public class CharacterMotor : MonoBehaviour { }

public class MouseLook : MonoBehaviour
{
    // The game's own addition to MouseLook.
    public bool ruotovisuale;
}

public class SmoothLookAt : MonoBehaviour
{
    public Transform target;

    public virtual void LateUpdate()
    {
        if (target)
            transform.LookAt(target);
    }
}
