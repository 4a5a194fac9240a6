using UnityEngine;

/// <summary>
/// The dashboard's fuel level, read by advancedcontrolls for the low-fuel lamp.
/// </summary>
public class DashBoard : MonoBehaviour
{
	/// <summary>
	/// A full 100 at start; the lamp lights at 15 or below.
	/// </summary>
	public static float fuels = 100f;
}
