/*
 * Gives each newly spawned particle one push along its up axis and a random spin, with strengths
 * picked by its tag. It also schedules the particle's destruction after a whole number of seconds.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

[Serializable]
public class particleMovement : MonoBehaviour
{
	/// <summary>
	/// RB is not fetched in Start, so it must be assigned in the Inspector.
	/// </summary>
	public Rigidbody2D RB;

	private UnityEngine.Random rand;

	public virtual void Start()
	{
		int despawn = 0;
		if (tag == "asteroidParticle")
		{
			RB.AddForce(transform.up * UnityEngine.Random.Range(20f, 40f));
			RB.AddTorque(UnityEngine.Random.Range(-200f, 200f));
		}
		if (tag == "shipParticle")
		{
			RB.AddForce(transform.up * UnityEngine.Random.Range(30f, 60f));
			RB.AddTorque(UnityEngine.Random.Range(-50f, 50f));
			// The float Range result is cast to int, which truncates it: here 1 to 4 seconds, with
			// 5 only when Range returns its max exactly.
			despawn = (int)UnityEngine.Random.Range(1f, 5f);
		}
		if (tag == "weaponParticle")
		{
			RB.AddForce(transform.up * UnityEngine.Random.Range(10f, 50f));
			// Truncating a value from 1..1.5 always yields 1 second.
			despawn = (int)UnityEngine.Random.Range(1f, 1.5f);
		}
		if (tag == "particleDust")
		{
			RB.AddForce(transform.up * UnityEngine.Random.Range(10f, 50f));
			RB.AddTorque(UnityEngine.Random.Range(-300f, 300f));
			despawn = (int)UnityEngine.Random.Range(2f, 5f);
		}
		if (tag == "particleDustLarge")
		{
			RB.AddForce(transform.up * UnityEngine.Random.Range(10f, 50f));
			RB.AddTorque(UnityEngine.Random.Range(-300f, 300f));
			despawn = (int)UnityEngine.Random.Range(2f, 3f);
		}
		if (tag == "Ore")
		{
			RB.AddForce(transform.up * UnityEngine.Random.Range(5f, 20f));
			RB.AddTorque(UnityEngine.Random.Range(-3f, 3f));
		}
		// asteroidParticle and Ore leave despawn at 0, so they are not timed out here.
		if (despawn > 0)
		{
			UnityEngine.Object.Destroy(this.gameObject, despawn);
		}
	}
}
