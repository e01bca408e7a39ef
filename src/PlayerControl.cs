using UnityEngine;

/// <summary>
/// The runner's player state that the traffic and flame scripts share.
/// </summary>
public class PlayerControl : MonoBehaviour {
	public static bool enemydead;
	public static bool boostCheck;
	public static bool oncesystem;
}
