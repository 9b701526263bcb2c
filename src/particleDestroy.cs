/*
 * Breaks this object apart when something enters its trigger. Asteroids and asteroid pieces, told
 * apart by clone name, spawn debris and dust and are then destroyed. A shipPart hit also adds a
 * burst from shipParticles. Each destruction or DustSpawn call reads direction, spread and
 * particleCount, which are set just before it.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

[Serializable]
public class particleDestroy : MonoBehaviour
{
	public GameObject[] objectParticles;

	public GameObject[] shipParticles;

	private GameObject[] particles;

	private UnityEngine.Random rand;

	private Transform direction;

	private int spawn;

	private int spread;

	private int particleCount;

	/// <summary>
	/// Inspector values replace these arrays; slots up to 4 of objectParticles and up to 7 of
	/// shipParticles are read.
	/// </summary>
	public particleDestroy()
	{
		objectParticles = new GameObject[10];
		shipParticles = new GameObject[10];
	}

	public virtual void OnTriggerEnter2D(Collider2D other)
	{
		direction = other.transform;
		particles = objectParticles;
		// Destroy takes effect at the end of the frame, so the checks below still run after
		// hitting foundryRing1.
		if (other.gameObject.name == "foundryRing1")
		{
			UnityEngine.Object.Destroy(this.gameObject);
		}
		if (other.gameObject.tag == "Projectile" || other.gameObject.tag == "shipPart")
		{
			if (name == "smallAsteroid(Clone)")
			{
				// Int Range excludes its max, giving 2..7, and destruction spawns one more, so 3
				// to 8 pieces at random angles.
				particleCount = UnityEngine.Random.Range(2, 8);
				spread = 0;
				destruction(1);
				UnityEngine.Object.Destroy(this.gameObject);
			}
			if (name == "mediumAsteroid(Clone)")
			{
				particleCount = UnityEngine.Random.Range(2, 8);
				spread = 7;
				destruction(1);
				particleCount = UnityEngine.Random.Range(1, 6);
				spread = 0;
				destruction(0);
				UnityEngine.Object.Destroy(this.gameObject);
			}
			if (name == "largeAsteroid(Clone)")
			{
				particleCount = UnityEngine.Random.Range(2, 8);
				spread = 16;
				destruction(1);
				particleCount = UnityEngine.Random.Range(1, 6);
				spread = 12;
				destruction(4);
				particleCount = UnityEngine.Random.Range(1, 3);
				spread = 0;
				destruction(0);
				UnityEngine.Object.Destroy(this.gameObject);
			}
			if (tag == "asteroidParticle")
			{
				if (name == "asteroidPieceSmall1(Clone)" || name == "asteroidPieceSmall2(Clone)" || name == "asteroidPieceSmall3(Clone)")
				{
					DustSpawn(15);
					UnityEngine.Object.Destroy(this.gameObject);
				}
				if (name == "asteroidPiece1(Clone)" || name == "asteroidPiece2(Clone)" || name == "asteroidPiece3(Clone)")
				{
					spread = 2;
					// Range(0, 3) gives 0..2, so one to three pieces, each within -2..1 degrees of
					// the collider's angle. Spread stays 2 for the second call on large pieces.
					particleCount = UnityEngine.Random.Range(0, 3);
					destruction(1);
					UnityEngine.Object.Destroy(this.gameObject);
				}
				if (name == "asteroidPieceLarge1(Clone)" || name == "asteroidPieceLarge2(Clone)" || name == "asteroidPieceLarge3(Clone)")
				{
					spread = 2;
					particleCount = UnityEngine.Random.Range(0, 3);
					destruction(1);
					particleCount = UnityEngine.Random.Range(0, 2);
					destruction(4);
					UnityEngine.Object.Destroy(this.gameObject);
				}
			}
			if (other.gameObject.tag == "shipPart")
			{
				// Ship part hits fire 51 to 150 pieces from each of shipParticles slots 1, 4 and 7
				// at random angles. They then add 201 copies of slot 0, as the loop runs from 200
				// down to 0.
				particles = shipParticles;
				particleCount = UnityEngine.Random.Range(50, 150);
				spread = 0;
				destruction(1);
				particleCount = UnityEngine.Random.Range(50, 150);
				destruction(4);
				particleCount = UnityEngine.Random.Range(50, 150);
				destruction(7);
				for (int i = 200; i >= 0; i--)
				{
					UnityEngine.Object.Instantiate(particles[0], transform.position, UnityEngine.Quaternion.Euler(0, 0, UnityEngine.Random.Range(0f, 360f)));
				}
			}
			// The projectile or ship part itself is removed on every Projectile or shipPart hit,
			// whether or not this object matched a name above.
			UnityEngine.Object.Destroy(other.gameObject);
		}
	}

	/// <summary>
	/// Spawns particleCount + 1 copies of particles[arrayLocation], then 51 dust. With spread 0 the
	/// angles are fully random; otherwise they fall within ±spread degrees of the collider's angle.
	/// </summary>
	public virtual void destruction(int arrayLocation)
	{
		// particleCount ends at -1, so callers set it again before each call, while spread carries
		// over.
		if (spread == 0)
		{
			while (particleCount >= 0)
			{
				particleCount--;
				UnityEngine.Object.Instantiate(particles[arrayLocation], transform.position, UnityEngine.Quaternion.Euler(0, 0, UnityEngine.Random.Range(0f, 360f)));
			}
		}
		else
		{
			while (particleCount >= 0)
			{
				particleCount--;
				UnityEngine.Object.Instantiate(particles[arrayLocation], transform.position, UnityEngine.Quaternion.Euler(0, 0, direction.rotation.eulerAngles.z + UnityEngine.Random.Range(-spread, spread)));
			}
		}
		DustSpawn(50);
	}

	/// <summary>
	/// Spawns dustCount + 1 copies of particles[0] around the collider's z angle. The random window
	/// narrows as the count falls, from about ±49 degrees on the first of 51 spawns toward 0.
	/// </summary>
	public virtual void DustSpawn(int dustCount)
	{
		int i = 0;
		while (dustCount >= 0)
		{
			dustCount--;
			i = UnityEngine.Random.Range(1, 2);
			if (i == 1)
			{
				UnityEngine.Object.Instantiate(particles[0], transform.position, UnityEngine.Quaternion.Euler(0, 0, direction.rotation.eulerAngles.z + UnityEngine.Random.Range(-dustCount, dustCount)));
			}
			if (i == 2)
			{
				UnityEngine.Object.Instantiate(particles[0], transform.position, UnityEngine.Quaternion.Euler(0, 0, direction.rotation.eulerAngles.z - UnityEngine.Random.Range(-dustCount, dustCount)));
			}
		}
	}
}
