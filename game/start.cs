/*
 * Counts myTimer down by frame time from one second and loads scene 1 once it reaches zero; while
 * window is 0, a full-screen box in style is drawn.
 */
using System;
using UnityEngine;

[Serializable]
public class start : MonoBehaviour
{
    public int window;
    public GUIStyle style;
    public float myTimer;

    public start()
    {
        myTimer = 1f;
    }


    public virtual void Update()
    {
        if (myTimer > 0)
            myTimer -= Time.deltaTime;
        if (myTimer <= 0)
            Application.LoadLevel(1);
    }


    public virtual void OnGUI()
    {
        if (window == 0)
            GUI.Box(new Rect(0, 0, Screen.width, Screen.height), string.Empty, style);
    }
}
