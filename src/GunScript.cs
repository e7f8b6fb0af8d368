using UnityEngine;

/// <summary>
/// Holds the drone flags: isDroneActive while the drone strike is armed, isDroneView while its
/// camera is the one in use.
/// </summary>
[System.Serializable]
public class GunScript : MonoBehaviour {
	[System.NonSerialized]
	public static bool isDroneActive;
	[System.NonSerialized]
	public static bool isDroneView;
}
