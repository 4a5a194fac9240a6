/*
 * Spawns the player's car when the track scene wakes, choosing CAR1, CAR2 or CAR3 by the
 * selectedPlayerCar value in the BrainScript object.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class RacingTrack : MonoBehaviour
{
    private BrainScript theBrain;
    public Transform CAR1;
    public Transform CAR2;
    public Transform CAR3;
    public float xpos1;
    public float ypos1;
    public float zpos1;

    public virtual void Awake()
    {
        theBrain = (BrainScript)Object.FindObjectOfType(typeof(BrainScript));
        // Any other value spawns no car; the chosen car appears at (xpos1, ypos1, zpos1), turned
        // 180 degrees about Y.
        if (theBrain.selectedPlayerCar == 1)
            Object.Instantiate(CAR1, new Vector3(xpos1, ypos1, zpos1), Quaternion.Euler(0, 180, 0));
        if (theBrain.selectedPlayerCar == 2)
            Object.Instantiate(CAR2, new Vector3(xpos1, ypos1, zpos1), Quaternion.Euler(0, 180, 0));
        if (theBrain.selectedPlayerCar == 3)
            Object.Instantiate(CAR3, new Vector3(xpos1, ypos1, zpos1), Quaternion.Euler(0, 180, 0));
    }
}
