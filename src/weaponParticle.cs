/*
 * Gives a fired weapon its effect trail. Start chooses spread and spawn rates from the clone's
 * name, then InvokeRepeating calls dustSpawn and trailSpawn by their string names. Each call drops
 * an energyDust or energyTrail copy tilted at random within a share of spread.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

[Serializable]
public class weaponParticle : MonoBehaviour
{
	public GameObject energyDust;

	public GameObject energyTrail;

	private int dustTime;

	private int trailTime;

	private UnityEngine.Random rand;

	private int tempRotation;

	private float spread;

	public virtual void Start()
	{
		float dustInterval = 0.1f;
		float trailInterval = 0.2f;
		if (gameObject.name == "singleBlast(Clone)")
		{
			// These methods are found by name, so renaming dustSpawn or trailSpawn stops the calls
			// without a compile error. Objects whose names match no branch get no spawning.
			InvokeRepeating("dustSpawn", 0.2f, 0.2f);
			InvokeRepeating("trailSpawn", 0.05f, 0.05f);
			spread = 20f;
		}
		if (gameObject.name == "dualBlast(Clone)")
		{
			InvokeRepeating("dustSpawn", 0.1f, 0.1f);
			InvokeRepeating("trailSpawn", 0.01f, 0.01f);
			spread = 40f;
		}
		if (gameObject.name == "smallMissile(Clone)")
		{
			spread = 15f;
			initialSpread();
			InvokeRepeating("dustSpawn", 0.05f, 0.05f);
			InvokeRepeating("trailSpawn", 0.1f, 0.1f);
		}
		tempRotation = (int)transform.rotation.z;
		dustTime = (int)dustInterval;
		trailTime = (int)trailInterval;
	}

	public virtual void initialSpread()
	{
		int i = (int)spread;
		Quaternion rotation = transform.rotation;
		for (; i > 0; i--)
		{
			// Resetting rotation after each spawn keeps the offsets from adding up, and the
			// 360-degree term leaves the angle unchanged. smallMissile's spread of 15 yields 15
			// puffs within ±7.5 degrees.
			rotation *= UnityEngine.Quaternion.Euler(0, 0, 360 + UnityEngine.Random.Range(-spread * 0.5f, spread * 0.5f));
			UnityEngine.Object.Instantiate(energyDust, transform.position, rotation);
			rotation = transform.rotation;
		}
	}

	public virtual void dustSpawn()
	{
		Quaternion rotation = transform.rotation;
		// Dust tilts up to 0.65 × spread, for example ±13 degrees for singleBlast's 20; trails use
		// 0.25, or ±5 degrees.
		rotation *= UnityEngine.Quaternion.Euler(0, 0, 360 + UnityEngine.Random.Range(-spread * 0.65f, spread * 0.65f));
		UnityEngine.Object.Instantiate(energyDust, transform.position, rotation);
	}

	public virtual void trailSpawn()
	{
		Quaternion rotation = transform.rotation;
		rotation *= UnityEngine.Quaternion.Euler(0, 0, 360 + UnityEngine.Random.Range(-spread * 0.25f, spread * 0.25f));
		UnityEngine.Object.Instantiate(energyTrail, transform.position, rotation);
	}
}
