// Small replacement for the car controller kit's RCCCarControllerV2: an empty component, as the
// scripts only name it as a field's type.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
}
