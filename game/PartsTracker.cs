/*
 * Looks up the scene's start script when it wakes and keeps it, with the three part counts as
 * public fields.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class PartsTracker : MonoBehaviour
{
    private start time;
    public int partsfinded;
    public int partsneed;
    public int starpart;

    public virtual void Awake()
    {
        time = (start)Object.FindObjectOfType(typeof(start));
    }


    public virtual void OnTriggerEnter(Collider other)
    {
    }
}
