/*
 * Keeps the player's ore counts, Kascade balance and ship stats in static fields, so scripts such
 * as foundryMenuButtons read and write them through the class name rather than an instance. OnGUI
 * draws the balance and the nine ore counts on each GUI pass. OnDestroy zeroes the balance and
 * ores, while Shield, Hull, Health and the other stats keep their values.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

[Serializable]
public class player : MonoBehaviour
{
	/// <summary>
	/// Static fields belong to the type, not to this component, so they persist across scene loads
	/// until OnDestroy resets the ore ones. Unity does not serialize statics, so NonSerialized only
	/// states that explicitly.
	/// </summary>
	[NonSerialized]
	public static int Copper;

	[NonSerialized]
	public static int Silver;

	[NonSerialized]
	public static int Gold;

	[NonSerialized]
	public static int Diamond;

	[NonSerialized]
	public static int Uranium;

	[NonSerialized]
	public static int Silicon;

	[NonSerialized]
	public static int Crystal;

	[NonSerialized]
	public static int Magnesium;

	[NonSerialized]
	public static int Fluorite;

	[NonSerialized]
	public static int Shield = 2;

	[NonSerialized]
	public static int Hull = 1;

	[NonSerialized]
	public static int Health = 120;

	[NonSerialized]
	public static int Kascade;

	[NonSerialized]
	public static int Speed = 1;

	[NonSerialized]
	public static int Attack = 1;

	[NonSerialized]
	public static int Mobility = 3;

	[NonSerialized]
	public static int Cargo = 7;

	[NonSerialized]
	public static int FireRate = 1;

	private Rigidbody2D RB;

	[NonSerialized]
	public static int despawn;

	[NonSerialized]
	public static float playerDirection;

	[NonSerialized]
	public static Vector2 speedVector;

	[NonSerialized]
	public static Vector2 spawnRangeX;

	[NonSerialized]
	public static Vector2 spawnRangeY;

	public virtual void Start()
	{
		RB = (Rigidbody2D)gameObject.GetComponent(typeof(Rigidbody2D));
	}

	/// <summary>
	/// despawn is overwritten with 0 in every Update of this player, so a value written to it lasts
	/// at most until the next frame.
	/// </summary>
	public virtual void Update()
	{
		despawn = 0;
	}

	public virtual void OnDestroy()
	{
		Kascade = 0;
		Copper = 0;
		Silver = 0;
		Gold = 0;
		Diamond = 0;
		Uranium = 0;
		Silicon = 0;
		Crystal = 0;
		Magnesium = 0;
		Fluorite = 0;
	}

	public virtual void OnGUI()
	{
		// The balance label moves 7 pixels left per extra digit so its right edge stays in place:
		// 5 draws at x 185, 42 at 178 and 1234 at 164. Values of 10,000,000 and up match no branch
		// and draw nothing; negative values take the first branch.
		if (Kascade < 10)
		{
			// Rect takes x, y, width and height, so the width and height here repeat the position
			// values and give the label a large box. op_Addition joins the empty string and the
			// number into the label text.
			UnityEngine.GUI.Label(new Rect(185f, 575f, 185, 575), RuntimeServices.op_Addition(string.Empty, Kascade));
		}
		if (Kascade >= 10 && Kascade < 100)
		{
			UnityEngine.GUI.Label(new Rect(178f, 575f, 178, 575), RuntimeServices.op_Addition(string.Empty, Kascade));
		}
		if (Kascade >= 100 && Kascade < 1000)
		{
			UnityEngine.GUI.Label(new Rect(171f, 575f, 171, 575), RuntimeServices.op_Addition(string.Empty, Kascade));
		}
		if (Kascade >= 1000 && Kascade < 10000)
		{
			UnityEngine.GUI.Label(new Rect(164f, 575f, 164, 575), RuntimeServices.op_Addition(string.Empty, Kascade));
		}
		if (Kascade >= 10000 && Kascade < 100000)
		{
			UnityEngine.GUI.Label(new Rect(157f, 575f, 157, 575), RuntimeServices.op_Addition(string.Empty, Kascade));
		}
		if (Kascade >= 100000 && Kascade < 1000000)
		{
			UnityEngine.GUI.Label(new Rect(150f, 575f, 150, 575), RuntimeServices.op_Addition(string.Empty, Kascade));
		}
		if (Kascade >= 1000000 && Kascade < 10000000)
		{
			UnityEngine.GUI.Label(new Rect(143f, 575f, 143, 575), RuntimeServices.op_Addition(string.Empty, Kascade));
		}
		// Ore counts under 10 get a leading zero, so 7 shows as 07 and each label stays two digits
		// up to 99.
		if (Copper < 10)
		{
			UnityEngine.GUI.Label(new Rect(468f, 534f, 468, 534), RuntimeServices.op_Addition("0", Copper));
		}
		if (Copper >= 10)
		{
			UnityEngine.GUI.Label(new Rect(468f, 534f, 468, 534), RuntimeServices.op_Addition(string.Empty, Copper));
		}
		if (Silver < 10)
		{
			UnityEngine.GUI.Label(new Rect(468f, 547f, 468, 547), RuntimeServices.op_Addition("0", Silver));
		}
		if (Silver >= 10)
		{
			UnityEngine.GUI.Label(new Rect(468f, 547f, 468, 547), RuntimeServices.op_Addition(string.Empty, Silver));
		}
		if (Gold < 10)
		{
			UnityEngine.GUI.Label(new Rect(468f, 560f, 468, 560), RuntimeServices.op_Addition("0", Gold));
		}
		if (Gold >= 10)
		{
			UnityEngine.GUI.Label(new Rect(468f, 560f, 468, 560), RuntimeServices.op_Addition(string.Empty, Gold));
		}
		if (Diamond < 10)
		{
			UnityEngine.GUI.Label(new Rect(468f, 573f, 468, 573), RuntimeServices.op_Addition("0", Diamond));
		}
		if (Diamond >= 10)
		{
			UnityEngine.GUI.Label(new Rect(468f, 573f, 468, 573), RuntimeServices.op_Addition(string.Empty, Diamond));
		}
		// The second column at x 560 starts one row higher, at y 521, and steps down 13 pixels per
		// ore like the first column at x 468.
		if (Uranium < 10)
		{
			UnityEngine.GUI.Label(new Rect(560f, 521f, 560, 521), RuntimeServices.op_Addition("0", Uranium));
		}
		if (Uranium >= 10)
		{
			UnityEngine.GUI.Label(new Rect(560f, 521f, 560, 521), RuntimeServices.op_Addition(string.Empty, Uranium));
		}
		if (Silicon < 10)
		{
			UnityEngine.GUI.Label(new Rect(560f, 534f, 560, 534), RuntimeServices.op_Addition("0", Silicon));
		}
		if (Silicon >= 10)
		{
			UnityEngine.GUI.Label(new Rect(560f, 534f, 560, 534), RuntimeServices.op_Addition(string.Empty, Silicon));
		}
		if (Crystal < 10)
		{
			UnityEngine.GUI.Label(new Rect(560f, 547f, 560, 534), RuntimeServices.op_Addition("0", Crystal));
		}
		if (Crystal >= 10)
		{
			UnityEngine.GUI.Label(new Rect(560f, 547f, 560, 534), RuntimeServices.op_Addition(string.Empty, Crystal));
		}
		if (Magnesium < 10)
		{
			UnityEngine.GUI.Label(new Rect(560f, 560f, 560, 560), RuntimeServices.op_Addition("0", Magnesium));
		}
		if (Magnesium >= 10)
		{
			UnityEngine.GUI.Label(new Rect(560f, 560f, 560, 560), RuntimeServices.op_Addition(string.Empty, Magnesium));
		}
		if (Fluorite < 10)
		{
			UnityEngine.GUI.Label(new Rect(560f, 573f, 560, 573), RuntimeServices.op_Addition("0", Fluorite));
		}
		if (Fluorite >= 10)
		{
			UnityEngine.GUI.Label(new Rect(560f, 573f, 560, 573), RuntimeServices.op_Addition(string.Empty, Fluorite));
		}
	}
}
