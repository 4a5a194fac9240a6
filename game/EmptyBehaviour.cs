/*
 * A component whose Start and Update are empty, so it does nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class EmptyBehaviour : MonoBehaviour
{
    public virtual void Start()
    {
    }


    public virtual void Update()
    {
    }
}
