// Stand-in for the outside car-physics wheel that AntiRollBar reads and drives: it only holds
// the suspension's compression and the extra suspension force put into it. No tyre model.
using UnityEngine;

public class Wheel : MonoBehaviour
{
    public float compression;
    public float suspensionForceInput;
}
