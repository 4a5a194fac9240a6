/*
 * Serializable pair of 2D corner points, a minimum and a maximum.
 */
using UnityEngine;

[System.Serializable]
public class Boundary
{
	public Vector2 min;
	public Vector2 max;
}
