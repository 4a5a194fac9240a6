/*
 * Marks this component's GameObject to survive scene loads as soon as it wakes.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class dontDestroy : MonoBehaviour
{
    public virtual void Awake()
    {
        Object.DontDestroyOnLoad(this);
    }
}
