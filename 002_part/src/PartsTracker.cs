using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class PartsTracker : MonoBehaviour
{
    private mission time;
    public int partsfinded;
    public int partsneed;
    public int starpart;

    public virtual void Awake()
    {
        time = (mission)Object.FindObjectOfType(typeof(mission));
    }


    public virtual void OnTriggerEnter(Collider BATTARY)
    {
    }
}
