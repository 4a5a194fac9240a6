using UnityEngine;

/// <summary>
/// The car controller's handbrake value, read by advancedcontrolls for the handbrake lamp.
/// </summary>
public class MobileCarController : MonoBehaviour
{
	/// <summary>
	/// Above 0 while the handbrake is on; 0 (off) at start.
	/// </summary>
	public static float hands = 0f;
}
