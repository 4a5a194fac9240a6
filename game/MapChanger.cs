/*
 * Draws a level-select screen from a 480 by 320 layout scaled to the real screen, with ten map
 * buttons in two rows of five and a back button. Each map's button style is one of four variants,
 * picked by that map's star count in the BrainScript object found in Awake. Pressing a map button
 * stores the map number in that object's selectedrace and then loads the map's scene. The window
 * field switches between the button grid (0) and a loading box (4).
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class MapChanger : MonoBehaviour
{
    /// <summary>
    /// Found once in Awake, and every OnGUI pass reads starr1 to starr10 through it, so a
    /// BrainScript must exist in the scene when this object wakes.
    /// </summary>
    private BrainScript theBrain;
    /// <summary>
    /// 0 shows the map grid and 4 the loading box; any other value draws only the full-screen
    /// background.
    /// </summary>
    public int window;
    public GUISkin style;
    /// <summary>
    /// Each style named mapNstK is the button look for map N when that map's starrN equals K, for K
    /// from 0 to 3; a starrN outside that range draws no button for map N.
    /// </summary>
    public GUIStyle map1st0;
    public GUIStyle map1st1;
    public GUIStyle map1st2;
    public GUIStyle map1st3;
    public GUIStyle map2st0;
    public GUIStyle map2st1;
    public GUIStyle map2st2;
    public GUIStyle map2st3;
    public GUIStyle map3st0;
    public GUIStyle map3st1;
    public GUIStyle map3st2;
    public GUIStyle map3st3;
    public GUIStyle map4st0;
    public GUIStyle map4st1;
    public GUIStyle map4st2;
    public GUIStyle map4st3;
    public GUIStyle map5st0;
    public GUIStyle map5st1;
    public GUIStyle map5st2;
    public GUIStyle map5st3;
    public GUIStyle map6st0;
    public GUIStyle map6st1;
    public GUIStyle map6st2;
    public GUIStyle map6st3;
    public GUIStyle map7st0;
    public GUIStyle map7st1;
    public GUIStyle map7st2;
    public GUIStyle map7st3;
    public GUIStyle map8st0;
    public GUIStyle map8st1;
    public GUIStyle map8st2;
    public GUIStyle map8st3;
    public GUIStyle map9st0;
    public GUIStyle map9st1;
    public GUIStyle map9st2;
    public GUIStyle map9st3;
    public GUIStyle map10st0;
    public GUIStyle map10st1;
    public GUIStyle map10st2;
    public GUIStyle map10st3;
    /// <summary>
    /// back styles the button that returns to scene 3, load styles the loading box, and boxstyle
    /// styles the full-screen background drawn first in each pass.
    /// </summary>
    public GUIStyle back;
    public GUIStyle load;
    public GUIStyle boxstyle;

    public virtual void Awake()
    {
        // Awake runs before OnGUI, so theBrain is set before the first draw.
        theBrain = (BrainScript)Object.FindObjectOfType(typeof(BrainScript));
    }


    public virtual void OnGUI()
    {
        // The skin is set first so every GUI call below in this pass uses it.
        GUI.skin = style;
        // This background is drawn before AutoResize scales GUI.matrix below.
        GUI.Box(new Rect(0, 0, Screen.width, Screen.height), string.Empty, boxstyle);
        if (window == 0)
        {
            // From here on, rects are given in the 480 by 320 layout, not in screen pixels.
            AutoResize(480, 320);
            // The first row has five 90 by 104 slots at x 13, 103, 192, 281 and 370 with top at y
            // 49. For each map, the four tests compare the same starrN, so at most one holds and
            // one button is drawn in the slot; the && means GUI.Button is only called for that
            // one.
            if (theBrain.starr1 == 0 && GUI.Button(new Rect(13, 49, 90, 104), string.Empty, map1st0))
            {
                // Map N always sets selectedrace to N and loads scene N plus 4, so map 1 loads
                // scene 5 and map 10 loads scene 14.
                theBrain.selectedrace = 1;
                Application.LoadLevel(5);
                // Only maps 1 and 2 set window to 4 after the load call, which makes later passes
                // draw the loading box instead of the grid; maps 3 to 10 leave window at 0.
                window = 4;
            }
            if (theBrain.starr1 == 1 && GUI.Button(new Rect(13, 49, 90, 104), string.Empty, map1st1))
            {
                theBrain.selectedrace = 1;
                Application.LoadLevel(5);
                window = 4;
            }
            if (theBrain.starr1 == 2 && GUI.Button(new Rect(13, 49, 90, 104), string.Empty, map1st2))
            {
                theBrain.selectedrace = 1;
                Application.LoadLevel(5);
                window = 4;
            }
            if (theBrain.starr1 == 3 && GUI.Button(new Rect(13, 49, 90, 104), string.Empty, map1st3))
            {
                theBrain.selectedrace = 1;
                Application.LoadLevel(5);
                window = 4;
            }
            if (theBrain.starr2 == 0 && GUI.Button(new Rect(103, 49, 90, 104), string.Empty, map2st0))
            {
                theBrain.selectedrace = 2;
                Application.LoadLevel(6);
                window = 4;
            }
            if (theBrain.starr2 == 1 && GUI.Button(new Rect(103, 49, 90, 104), string.Empty, map2st1))
            {
                theBrain.selectedrace = 2;
                Application.LoadLevel(6);
                window = 4;
            }
            if (theBrain.starr2 == 2 && GUI.Button(new Rect(103, 49, 90, 104), string.Empty, map2st2))
            {
                theBrain.selectedrace = 2;
                Application.LoadLevel(6);
                window = 4;
            }
            if (theBrain.starr2 == 3 && GUI.Button(new Rect(103, 49, 90, 104), string.Empty, map2st3))
            {
                theBrain.selectedrace = 2;
                Application.LoadLevel(6);
                window = 4;
            }
            if (theBrain.starr3 == 0 && GUI.Button(new Rect(192, 49, 90, 104), string.Empty, map3st0))
            {
                theBrain.selectedrace = 3;
                Application.LoadLevel(7);
            }
            if (theBrain.starr3 == 1 && GUI.Button(new Rect(192, 49, 90, 104), string.Empty, map3st1))
            {
                theBrain.selectedrace = 3;
                Application.LoadLevel(7);
            }
            if (theBrain.starr3 == 2 && GUI.Button(new Rect(192, 49, 90, 104), string.Empty, map3st2))
            {
                theBrain.selectedrace = 3;
                Application.LoadLevel(7);
            }
            if (theBrain.starr3 == 3 && GUI.Button(new Rect(192, 49, 90, 104), string.Empty, map3st3))
            {
                theBrain.selectedrace = 3;
                Application.LoadLevel(7);
            }
            if (theBrain.starr4 == 0 && GUI.Button(new Rect(281, 49, 90, 104), string.Empty, map4st0))
            {
                theBrain.selectedrace = 4;
                Application.LoadLevel(8);
            }
            if (theBrain.starr4 == 1 && GUI.Button(new Rect(281, 49, 90, 104), string.Empty, map4st1))
            {
                theBrain.selectedrace = 4;
                Application.LoadLevel(8);
            }
            if (theBrain.starr4 == 2 && GUI.Button(new Rect(281, 49, 90, 104), string.Empty, map4st2))
            {
                theBrain.selectedrace = 4;
                Application.LoadLevel(8);
            }
            if (theBrain.starr4 == 3 && GUI.Button(new Rect(281, 49, 90, 104), string.Empty, map4st3))
            {
                theBrain.selectedrace = 4;
                Application.LoadLevel(8);
            }
            if (theBrain.starr5 == 0 && GUI.Button(new Rect(370, 49, 90, 104), string.Empty, map5st0))
            {
                theBrain.selectedrace = 5;
                Application.LoadLevel(9);
            }
            if (theBrain.starr5 == 1 && GUI.Button(new Rect(370, 49, 90, 104), string.Empty, map5st1))
            {
                theBrain.selectedrace = 5;
                Application.LoadLevel(9);
            }
            if (theBrain.starr5 == 2 && GUI.Button(new Rect(370, 49, 90, 104), string.Empty, map5st2))
            {
                theBrain.selectedrace = 5;
                Application.LoadLevel(9);
            }
            if (theBrain.starr5 == 3 && GUI.Button(new Rect(370, 49, 90, 104), string.Empty, map5st3))
            {
                theBrain.selectedrace = 5;
                Application.LoadLevel(9);
            }
            // The second row starts here: maps 6 to 10 reuse the first row's x positions with top
            // at y 152.
            if (theBrain.starr6 == 0 && GUI.Button(new Rect(13, 152, 90, 104), string.Empty, map6st0))
            {
                theBrain.selectedrace = 6;
                Application.LoadLevel(10);
            }
            if (theBrain.starr6 == 1 && GUI.Button(new Rect(13, 152, 90, 104), string.Empty, map6st1))
            {
                theBrain.selectedrace = 6;
                Application.LoadLevel(10);
            }
            if (theBrain.starr6 == 2 && GUI.Button(new Rect(13, 152, 90, 104), string.Empty, map6st2))
            {
                theBrain.selectedrace = 6;
                Application.LoadLevel(10);
            }
            if (theBrain.starr6 == 3 && GUI.Button(new Rect(13, 152, 90, 104), string.Empty, map6st3))
            {
                theBrain.selectedrace = 6;
                Application.LoadLevel(10);
            }
            if (theBrain.starr7 == 0 && GUI.Button(new Rect(103, 152, 90, 104), string.Empty, map7st0))
            {
                theBrain.selectedrace = 7;
                Application.LoadLevel(11);
            }
            if (theBrain.starr7 == 1 && GUI.Button(new Rect(103, 152, 90, 104), string.Empty, map7st1))
            {
                theBrain.selectedrace = 7;
                Application.LoadLevel(11);
            }
            if (theBrain.starr7 == 2 && GUI.Button(new Rect(103, 152, 90, 104), string.Empty, map7st2))
            {
                theBrain.selectedrace = 7;
                Application.LoadLevel(11);
            }
            if (theBrain.starr7 == 3 && GUI.Button(new Rect(103, 152, 90, 104), string.Empty, map7st3))
            {
                theBrain.selectedrace = 7;
                Application.LoadLevel(11);
            }
            if (theBrain.starr8 == 0 && GUI.Button(new Rect(192, 152, 90, 104), string.Empty, map8st0))
            {
                theBrain.selectedrace = 8;
                Application.LoadLevel(12);
            }
            if (theBrain.starr8 == 1 && GUI.Button(new Rect(192, 152, 90, 104), string.Empty, map8st1))
            {
                theBrain.selectedrace = 8;
                Application.LoadLevel(12);
            }
            if (theBrain.starr8 == 2 && GUI.Button(new Rect(192, 152, 90, 104), string.Empty, map8st2))
            {
                theBrain.selectedrace = 8;
                Application.LoadLevel(12);
            }
            if (theBrain.starr8 == 3 && GUI.Button(new Rect(192, 152, 90, 104), string.Empty, map8st3))
            {
                theBrain.selectedrace = 8;
                Application.LoadLevel(12);
            }
            if (theBrain.starr9 == 0 && GUI.Button(new Rect(281, 152, 90, 104), string.Empty, map9st0))
            {
                theBrain.selectedrace = 9;
                Application.LoadLevel(13);
            }
            if (theBrain.starr9 == 1 && GUI.Button(new Rect(281, 152, 90, 104), string.Empty, map9st1))
            {
                theBrain.selectedrace = 9;
                Application.LoadLevel(13);
            }
            if (theBrain.starr9 == 2 && GUI.Button(new Rect(281, 152, 90, 104), string.Empty, map9st2))
            {
                theBrain.selectedrace = 9;
                Application.LoadLevel(13);
            }
            if (theBrain.starr9 == 3 && GUI.Button(new Rect(281, 152, 90, 104), string.Empty, map9st3))
            {
                theBrain.selectedrace = 9;
                Application.LoadLevel(13);
            }
            if (theBrain.starr10 == 0 && GUI.Button(new Rect(370, 152, 90, 104), string.Empty, map10st0))
            {
                theBrain.selectedrace = 10;
                Application.LoadLevel(14);
            }
            if (theBrain.starr10 == 1 && GUI.Button(new Rect(370, 152, 90, 104), string.Empty, map10st1))
            {
                theBrain.selectedrace = 10;
                Application.LoadLevel(14);
            }
            if (theBrain.starr10 == 2 && GUI.Button(new Rect(370, 152, 90, 104), string.Empty, map10st2))
            {
                theBrain.selectedrace = 10;
                Application.LoadLevel(14);
            }
            if (theBrain.starr10 == 3 && GUI.Button(new Rect(370, 152, 90, 104), string.Empty, map10st3))
            {
                theBrain.selectedrace = 10;
                Application.LoadLevel(14);
            }
            // The back button sits below the grid at (15, 289), 72 by 18, and loads scene 3
            // without changing selectedrace or window.
            if (GUI.Button(new Rect(15, 289, 72, 18), string.Empty, back))
                Application.LoadLevel(3);
        }
        // This is an if rather than an else if, so when a map 1 or 2 press sets window to 4, the
        // loading box is drawn in the same pass over the grid.
        if (window == 4)
        {
            // When this is reached in the same pass as a map press, AutoResize has already run, so
            // this screen-sized rect is scaled by the resize ratio as well.
            GUI.Box(new Rect(0, 0, Screen.width, Screen.height), string.Empty, boxstyle);
            AutoResize(480, 320);
            // The loading box fills the whole 480 by 320 layout, so after scaling it covers the
            // screen.
            GUI.Box(new Rect(0, 0, 480, 320), "Loading", load);
        }
    }


    /// <summary>
    /// Scales the GUI so a layout designed at screenWidth by screenHeight fills the actual screen;
    /// x and y are scaled separately, so the aspect ratio is not kept. For example, a 480 by 320
    /// layout on a 1280 by 720 screen gives a scale of 2.667 by 2.25, which puts the rect (13, 49,
    /// 90, 104) at about (34.7, 110.3, 240, 234). It sets the global GUI.matrix, so it affects
    /// every later GUI call in the same pass.
    /// </summary>
    public static void AutoResize(int screenWidth, int screenHeight)
    {
        // The float cast keeps the division from truncating; with integer division, a 700-pixel
        // width over 480 would give 1 instead of about 1.46.
        Vector2 screenRatio = new Vector2(Screen.width / (float)screenWidth, Screen.height / (float)screenHeight);
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(screenRatio.x, screenRatio.y, 1f));
    }
}
