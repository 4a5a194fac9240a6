using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class TimeBonus : MonoBehaviour
{
    private mission time;
    public int timeplus;

    public virtual void Awake()
    {
        // A mission object must exist when this wakes, or the trigger will fail on the null
        // reference.
        time = (mission)Object.FindObjectOfType(typeof(mission));
    }


    public virtual void OnTriggerEnter(Collider BATTARY)
    {
        if (BATTARY.gameObject.name == "timeplus")
        {
            time.myTimer = time.myTimer + timeplus;
            Object.Destroy(gameObject);
        }
    }
}
