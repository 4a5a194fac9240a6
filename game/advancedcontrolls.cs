/*
 * Draws an on-screen car control panel with Unity's immediate-mode GUI: turn signals, hazards,
 * headlights, camera switch, exit and restart. OnGUI reads the flags rtg, ltg and avar to pick
 * which buttons to draw. A click flips a flag and starts or stops a blink coroutine by its string
 * name. The coroutines switch lamp objects on and off and write the alpha byte t, which OnGUI uses
 * to fade the lit icons in step with the lamps. Update copies static values from
 * MobileCarController and DashBoard into the handbrake and low-fuel lamps. Start sets the starting
 * object states and caches material arrays.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof(AudioSource))]
public class advancedcontrolls : MonoBehaviour
{
	/// <summary>
	/// Alpha of the lit signal icons, switched between 255 and 0 by the blink coroutines so the GUI
	/// icon blinks with the lamp object.
	/// </summary>
	public byte t = 1;
	/// <summary>
	/// Headlight mode: 0 off, 1 low beam, 2 high beam. Each press of the button at (900,250) moves
	/// it one step and wraps from 2 back to 0.
	/// </summary>
	public int light =  0;
	/// <summary>
	/// Set to 2 or -2 by Whipers.
	/// </summary>
	public float i;
	public Transform cam1;
	public Transform cam2;
	/// <summary>
	/// Active camera index: 0 selects cam1, 1 selects cam2.
	/// </summary>
	public int cameras = 0;
	public Transform light1;
	public Transform light2;
	public Transform wipl;
	public Transform wipr;
	public Transform fuel;
	public Transform rigtturn;
	public Transform leftturn;
	public Transform hand;
	public Transform Hb;
	public Transform Lb;
	public Transform Dash;
	public Texture Hbb;
	public Texture Hbl;
	public Texture Lbb;
	public Texture Lbl;
	public Texture Dashb;
	public Texture Dashl;
	public bool rtg;
	public GUIStyle rtgg;
	public GUIStyle rtgw;
	public GUIStyle avn;
	public GUIStyle avr;
	public GUIStyle lone;
	public GUIStyle ltwo;
	public GUIStyle loff;
	public GUIStyle camera;
	public GUIStyle exit;
	public GUIStyle restart;
	public bool ltg;
	public GUIStyle ltgg;
	public GUIStyle ltgw;
	public bool avar;
	public bool wp;
	Material[] lowbeammaterial;
	Material[] highbeammaterial;
	Material[] dashmaterial;
	public AudioSource mySource;
	public AudioSource mySource2;
	public AudioClip turnsound;
	public AudioClip horn;

	void Start()
	{
		cam1.gameObject.SetActive(true);
		cam2.gameObject.SetActive(false);
		hand.gameObject.SetActive(false);
		rigtturn.gameObject.SetActive(false);
		leftturn.gameObject.SetActive(false);
		fuel.gameObject.SetActive(false);
		light1.gameObject.SetActive(false);
		light2.gameObject.SetActive(false);

		// Cached once here; OnGUI changes textures through renderer.material instead.
		lowbeammaterial = Lb.renderer.materials;
		highbeammaterial = Hb.renderer.materials;
		dashmaterial = Dash.renderer.materials;
	}

	/// <summary>
	/// Blinks the right lamp on a 1 s cycle (0.5 s on, 0.5 s off). The flag is checked only once
	/// per cycle, so clearing rtg alone ends the loop at the next cycle boundary; the buttons that
	/// clear it also stop the loop by name, at once.
	/// </summary>
	IEnumerator Right()
	{
		while (rtg)
		{
			Debug.Log("RTG IE True");
			rigtturn.gameObject.SetActive(true);
			t = 255;
			yield return new WaitForSeconds(0.5f);
			rigtturn.gameObject.SetActive(false);
			t = 0;
			yield return new WaitForSeconds(0.5f);
			t = 255;
			rigtturn.gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// Same cycle as Right, for the left lamp.
	/// </summary>
	IEnumerator Left()
	{
		while (ltg)
		{
			Debug.Log("LTG IE True");
			leftturn.gameObject.SetActive(true);
			t = 255;
			yield return new WaitForSeconds(0.5f);
			t = 0;
			leftturn.gameObject.SetActive(false);
			yield return new WaitForSeconds(0.5f);
			t = 255;
			leftturn.gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// Blinks both lamps together on the same 0.5 s cycle. OnGUI clears rtg and ltg and stops both
	/// single-signal loops before starting this one.
	/// </summary>
	IEnumerator Avariyka()
	{
		while (avar)
		{
			Debug.Log("AVAR IE True");
			leftturn.gameObject.SetActive(true);
			rigtturn.gameObject.SetActive(true);
			t = 255;
			yield return new WaitForSeconds(0.5f);
			leftturn.gameObject.SetActive(false);
			rigtturn.gameObject.SetActive(false);
			t = 0;
			yield return new WaitForSeconds(0.5f);
			leftturn.gameObject.SetActive(true);
			rigtturn.gameObject.SetActive(true);
			t = 255;		
		}
	}

	/// <summary>
	/// Holds i at 2 for 0.8 s, then at -2 for 0.8 s, repeating while wp is set.
	/// </summary>
	IEnumerator Whipers()
	{
		while (wp)
		{
			Debug.Log("Wp IE True");
			i = 2f;
			yield return new WaitForSeconds(0.8f);
			i = -2f;
			yield return new WaitForSeconds(0.8f);
		}
	}

	void Update()
	{
		if (MobileCarController.hands > 0.0f)
		{
			hand.gameObject.SetActive(true);
		}
		else if (MobileCarController.hands <= 0.0f)
		{
			hand.gameObject.SetActive(false);
		}
		// Low-fuel lamp shows at 15 or below: 15.0 lights it, 15.1 hides it.
		if (DashBoard.fuels <= 15.0f)
		{
			fuel.gameObject.SetActive(true);
		}
		else if (DashBoard.fuels > 15.0f)
		{
			fuel.gameObject.SetActive(false);
		}
	}
	void OnGUI()
	{
		// Every Rect below is in a 1024x860 reference layout that is scaled to the real screen.
		AutoResize(1024,860);
		// Прав
		if (!rtg && !avar)
		{
			rigtturn.gameObject.SetActive(false);
			GUI.color = new Color32(255, 255, 255, 255);
			if (GUI.Button(new Rect(950, 320, 40, 50), string.Empty, rtgw))
			{
				// Starting one signal clears the other's flag and stops its blink loop.
				ltg = false;
				rtg = true;
				StopCoroutine("Left");
				StartCoroutine("Right");
				mySource.clip = turnsound;
				audio.loop = true;
				mySource.Play();
			}
		}
		else if (rtg)
		{
			// Active state: the idle style is drawn as a background, and the lit style is drawn
			// over it with alpha t so it blinks. Clicking the lit button ends the signal.
			GUI.Box(new Rect(950, 320, 40, 50), string.Empty, rtgw);
			GUI.color = new Color32(255, 255, 255, t);
			if (GUI.Button(new Rect(950, 320, 40, 50), string.Empty, rtgg))
			{
				StopCoroutine("Right");
				rtg = false;
				audio.loop = false; 
				audio.Stop();
			}
			// Restores full alpha so the controls drawn after this one are not faded.
			GUI.color = new Color32(255, 255, 255, 255);
		}

		// Лефт
		if (!ltg && !avar)
		{
			leftturn.gameObject.SetActive(false);
			if (GUI.Button(new Rect(900, 320, 40, 50), string.Empty, ltgw))
			{
				rtg = false;
				ltg = true;
				StopCoroutine("Right");
				StartCoroutine("Left");
				mySource.clip = turnsound;
				audio.loop = true;
				mySource.Play();
			}
		}
		else if (ltg)
		{
			GUI.Box(new Rect(900, 320, 40, 50), string.Empty, ltgw);
			GUI.color = new Color32(255, 255, 255, t);
			if (GUI.Button(new Rect(900, 320, 40, 50), string.Empty, ltgg))
			{
				StopCoroutine("Left");
				ltg = false;
				audio.loop = false;
				audio.Stop();
			}
			GUI.color = new Color32(255, 255, 255, 255);
		}

		// Аварийка
		if (!avar)
		{
			if (GUI.Button(new Rect(950, 250, 40, 50), string.Empty, avn))
			{
				rtg = false;
				ltg = false;
				avar = true;
				StopCoroutine("Right");
				StopCoroutine("Left");
				StartCoroutine("Avariyka");
				mySource.clip = turnsound;
				audio.loop = true;
				mySource.Play();
			}
		}
		else if (avar)
		{
			// While the hazards run, both arrows are drawn as boxes that cannot be clicked,
			// blinking with t. A single signal can only be started after the hazards are switched
			// off.
			GUI.Box(new Rect(950, 250, 40, 50), string.Empty, avn);
			GUI.Box(new Rect(950, 320, 40, 50), string.Empty, rtgw);
			GUI.Box(new Rect(900, 320, 40, 50), string.Empty, ltgw);
			GUI.color = new Color32(255, 255, 255, t);
			GUI.Box(new Rect(900, 320, 40, 50), string.Empty, ltgg);
			GUI.Box(new Rect(950, 320, 40, 50), string.Empty, rtgg);
			GUI.color = new Color32(255, 255, 255, 255);
			if (GUI.Button(new Rect(950, 250, 40, 50), string.Empty, avr))
			{
				StopCoroutine("Avariyka");
				avar = false;
				audio.loop = false;
				audio.Stop();
			}
		}

		// Фарки
		if (light == 0)
		{
			if (GUI.Button(new Rect(900, 250, 40, 50), string.Empty, loff))
			{
				// Off to low: the low-beam and dash textures change to their lit versions and
				// light1 is enabled.
				Lb.renderer.material.SetTexture("_MainTex", Lbl);
				Dash.renderer.material.SetTexture("_MainTex", Dashl);
				light1.gameObject.SetActive(true);
				light = 1;
			}
		}
		else if (light == 1)
		{
			if (GUI.Button(new Rect(900, 250, 40, 50), string.Empty, lone))
			{
				// Low to high: the high-beam texture is lit and light2 replaces light1. The
				// low-beam texture stays lit.
				Hb.renderer.material.SetTexture("_MainTex", Hbl);
				light1.gameObject.SetActive(false);
				light2.gameObject.SetActive(true);
				light = 2;
			}
		}
		else if (light == 2)
		{
			if (GUI.Button(new Rect(900, 250, 40, 50), string.Empty, ltwo))
			{
				// High to off: all three base textures are restored and both lights are disabled.
				Lb.renderer.material.SetTexture("_MainTex", Lbb);
				Hb.renderer.material.SetTexture("_MainTex", Hbb);
				Dash.renderer.material.SetTexture("_MainTex", Dashb);
				light1.gameObject.SetActive(false);
				light2.gameObject.SetActive(false);
				light = 0;
			}
		}

		// Выбор камера
		if (GUI.Button(new Rect(900, 180, 40, 50), string.Empty, camera))
		{
			// Wraps 0 to 1 to 0.
			cameras = cameras + 1;
			if (cameras > 1)
			{
				cameras = 0;
			}
		}

		// Работа камер
		if (cameras == 0)
		{
			cam1.gameObject.SetActive(true);
			cam2.gameObject.SetActive(false);
		}
		else if (cameras == 1)
		{
			cam1.gameObject.SetActive(false);
			cam2.gameObject.SetActive(true);
		}

		// Выйти
		if (GUI.Button(new Rect(950, 110, 40, 50), string.Empty, exit))
		{
			// Loads scene index 1; restart loads index 2.
			Application.LoadLevel(1);
		}

		// перезапустить
		if (GUI.Button(new Rect(950, 180, 40, 50), string.Empty,restart))
		{
			Application.LoadLevel(2);
		}
	}
	public static void AutoResize(int screenWidth, int screenHeight)
	{
		// Ratio of the actual screen size to the reference size. A 2048x1720 screen gives (2,2),
		// which doubles every GUI rect. If the aspect ratio differs from the reference, the two
		// axes are scaled unevenly.
		Vector2 resizeRatio = new Vector2(Screen.width / (float)screenWidth, Screen.height / (float)screenHeight);
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(resizeRatio.x, resizeRatio.y, 1.0f));
	}
}
