/*
 * Spawns copies of a prefab at randomly chosen spawn points, one Spawn call at a time, until
 * spavned reaches spwnedmax. Update adds frame time to timer and calls Spawn once timer reaches
 * 0.01 seconds. Spawn resets timer, draws one of 43 spawn transforms and counts the spawn. It then
 * instantiates prefab2 for four of the points and prefab for the rest.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

[Serializable]
public class NewBehaviourScript : MonoBehaviour
{
    /// <summary>
    /// Seconds since the last Spawn; each Spawn resets it to 0.
    /// </summary>
    public float timer;
    /// <summary>
    /// True only while Spawn runs; Update skips the timer while it is set.
    /// </summary>
    public bool spawning;
    /// <summary>
    /// prefab2 is used at spawn points 7, 20, 32 and 35, and prefab at every other point.
    /// </summary>
    public Transform prefab;
    public Transform prefab2;
    public Transform spawn1;
    public Transform spawn2;
    public Transform spawn3;
    public Transform spawn4;
    public Transform spawn5;
    public Transform spawn6;
    public Transform spawn7;
    public Transform spawn8;
    public Transform spawn9;
    public Transform spawn10;
    public Transform spawn11;
    public Transform spawn12;
    public Transform spawn13;
    public Transform spawn14;
    public Transform spawn15;
    public Transform spawn16;
    public Transform spawn17;
    public Transform spawn18;
    public Transform spawn19;
    public Transform spawn20;
    public Transform spawn21;
    public Transform spawn22;
    public Transform spawn23;
    public Transform spawn24;
    public Transform spawn25;
    public Transform spawn26;
    public Transform spawn27;
    public Transform spawn28;
    public Transform spawn29;
    public Transform spawn30;
    public Transform spawn31;
    public Transform spawn32;
    public Transform spawn33;
    public Transform spawn34;
    public Transform spawn35;
    public Transform spawn36;
    public Transform spawn37;
    public Transform spawn38;
    public Transform spawn39;
    public Transform spawn40;
    public Transform spawn41;
    public Transform spawn42;
    public Transform spawn43;
    /// <summary>
    /// Count of spawns so far, raised by exactly one on each Spawn; spawning stops when it equals
    /// spwnedmax, which is ten by default.
    /// </summary>
    public int spavned;
    public int spwnedmax;

    public NewBehaviourScript()
    {
        spwnedmax = 10;
    }


    /// <summary>
    /// The timer is added to and checked in the same frame. Since 0.01 s is shorter than a frame at
    /// 60 fps (about 0.0167 s), a spawn usually happens every frame, so ten spawns take about ten
    /// frames. At 200 fps, with 0.005 s per frame, each spawn takes two frames.
    /// </summary>
    public virtual void Update()
    {
        if (!spawning)
            timer += Time.deltaTime;
        if ((timer >= 0.01f) && (spavned != spwnedmax))
            Spawn();
    }


    /// <summary>
    /// Runs in full within one call, so spawning is back to false before Update next checks it. If
    /// a missing spawn field or Instantiate throws, spawning stays true and timer stays at 0, so no
    /// later spawns happen.
    /// </summary>
    public virtual void Spawn()
    {
        spawning = true;
        timer = 0;
        // The integer Random.Range excludes its upper bound, so choice is 1 to 43 and one branch
        // below always matches; Abs changes nothing for these positive values.
        var choice = Mathf.Abs(Random.Range(1, 44));
        // Points are drawn with replacement, so one point can be chosen again on a later call.
        Transform spawnPoint = null;
        // Every spawn field from spawn1 to spawn43 must be assigned, since any of them can be
        // drawn and its position is read without a check.
        if (choice == 1)
        {
            spawnPoint = spawn1;
            spavned++;
            Debug.Log("Chose pos 1");
        }
        else if (choice == 2)
        {
            spawnPoint = spawn2;
            spavned++;
            Debug.Log("Chose pos 2");
        }
        else if (choice == 3)
        {
            spawnPoint = spawn3;
            spavned++;
            Debug.Log("Chose pos 3");
        }
        else if (choice == 4)
        {
            spawnPoint = spawn4;
            spavned++;
            // Choices 3 to 20 all log this same text, and choices 21 to 43 log nothing.
            Debug.Log("Chose pos 3");
        }
        else if (choice == 5)
        {
            spawnPoint = spawn5;
            spavned++;
            Debug.Log("Chose pos 3");
        }
        else if (choice == 6)
        {
            spawnPoint = spawn6;
            spavned++;
            Debug.Log("Chose pos 3");
        }
        else if (choice == 7)
        {
            spawnPoint = spawn7;
            spavned++;
            Debug.Log("Chose pos 3");
        }
        else if (choice == 8)
        {
            spawnPoint = spawn8;
            spavned++;
            Debug.Log("Chose pos 3");
        }
        else if (choice == 9)
        {
            spawnPoint = spawn9;
            spavned++;
            Debug.Log("Chose pos 3");
        }
        else if (choice == 10)
        {
            spawnPoint = spawn10;
            spavned++;
            Debug.Log("Chose pos 3");
        }
        else if (choice == 11)
        {
            spawnPoint = spawn11;
            spavned++;
            Debug.Log("Chose pos 3");
        }
        else if (choice == 12)
        {
            spawnPoint = spawn12;
            spavned++;
            Debug.Log("Chose pos 3");
        }
        else if (choice == 13)
        {
            spawnPoint = spawn13;
            spavned++;
            Debug.Log("Chose pos 3");
        }
        else if (choice == 14)
        {
            spawnPoint = spawn14;
            spavned++;
            Debug.Log("Chose pos 3");
        }
        else if (choice == 15)
        {
            spawnPoint = spawn15;
            spavned++;
            Debug.Log("Chose pos 3");
        }
        else if (choice == 16)
        {
            spawnPoint = spawn16;
            spavned++;
            Debug.Log("Chose pos 3");
        }
        else if (choice == 17)
        {
            spawnPoint = spawn17;
            spavned++;
            Debug.Log("Chose pos 3");
        }
        else if (choice == 18)
        {
            spawnPoint = spawn18;
            spavned++;
            Debug.Log("Chose pos 3");
        }
        else if (choice == 19)
        {
            spawnPoint = spawn19;
            spavned++;
            Debug.Log("Chose pos 3");
        }
        else if (choice == 20)
        {
            spawnPoint = spawn20;
            spavned++;
            Debug.Log("Chose pos 3");
        }
        else if (choice == 21)
        {
            spawnPoint = spawn21;
            spavned++;
        }
        else if (choice == 22)
        {
            spawnPoint = spawn22;
            spavned++;
        }
        else if (choice == 23)
        {
            spawnPoint = spawn23;
            spavned++;
        }
        else if (choice == 24)
        {
            spawnPoint = spawn24;
            spavned++;
        }
        else if (choice == 25)
        {
            spawnPoint = spawn25;
            spavned++;
        }
        else if (choice == 26)
        {
            spawnPoint = spawn26;
            spavned++;
        }
        else if (choice == 27)
        {
            spawnPoint = spawn27;
            spavned++;
        }
        else if (choice == 28)
        {
            spawnPoint = spawn28;
            spavned++;
        }
        else if (choice == 29)
        {
            spawnPoint = spawn29;
            spavned++;
        }
        else if (choice == 30)
        {
            spawnPoint = spawn30;
            spavned++;
        }
        else if (choice == 31)
        {
            spawnPoint = spawn31;
            spavned++;
        }
        else if (choice == 32)
        {
            spawnPoint = spawn32;
            spavned++;
        }
        else if (choice == 33)
        {
            spawnPoint = spawn33;
            spavned++;
        }
        else if (choice == 34)
        {
            spawnPoint = spawn34;
            spavned++;
        }
        else if (choice == 35)
        {
            spawnPoint = spawn35;
            spavned++;
        }
        else if (choice == 36)
        {
            spawnPoint = spawn36;
            spavned++;
        }
        else if (choice == 37)
        {
            spawnPoint = spawn37;
            spavned++;
        }
        else if (choice == 38)
        {
            spawnPoint = spawn38;
            spavned++;
        }
        else if (choice == 39)
        {
            spawnPoint = spawn39;
            spavned++;
        }
        else if (choice == 40)
        {
            spawnPoint = spawn40;
            spavned++;
        }
        else if (choice == 41)
        {
            spawnPoint = spawn41;
            spavned++;
        }
        else if (choice == 42)
        {
            spawnPoint = spawn42;
            spavned++;
        }
        else if (choice == 43)
        {
            spawnPoint = spawn43;
            spavned++;
        }
        // The prefab is picked by choice, not by which spawn field was used; for example, choice
        // 20 puts prefab2 at spawn20 and choice 21 puts prefab at spawn21.
        switch (choice)
        {
            case 35:
            case 32:
            case 20:
            case 7:
                Instantiate(prefab2, spawnPoint.position, spawnPoint.rotation);
                break;
            default:
                Instantiate(prefab, spawnPoint.position, spawnPoint.rotation);
                break;
        }
        spawning = false;
    }
}
