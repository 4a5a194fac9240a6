using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class TimeBonus : MonoBehaviour
{
    private start time;
    public int timeplus;

    public virtual void Awake()
    {
        // A start object must exist when this wakes, or the trigger will fail on the null
        // reference.
        time = (start)Object.FindObjectOfType(typeof(start));
    }


    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "timeplus")
        {
            time.myTimer = time.myTimer + timeplus;
            Object.Destroy(gameObject);
        }
    }
}
