// Scene 0 as Unity's scene file lays it out: the objects, their scripts and the scripts' fields.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds scene 0 whenever SceneManager.LoadScene(0) runs Build, which Host.Start registers. Each
/// new GameObject joins Engine.scene as it is constructed. Prefabs are taken back out of the scene
/// and kept by name for Host's spawn line.
/// </summary>
public static class MainScene
{
	/// <summary>
	/// Outside the scene until spawned.
	/// </summary>
	public static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

	/// <summary>
	/// Every script added through Add since the last Build, including those on prefabs, so the
	/// field wiring at the end of Build reaches them all.
	/// </summary>
	private static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();

	public static void Build()
	{
		// Build runs again on every LoadScene(0). Prefab entries would be overwritten by name
		// anyway, but without this the script list would keep the previous build's scripts and
		// wire them again.
		prefabs.Clear();
		scripts.Clear();
		GameObject ship = Add("player", "shipPart", null, typeof(player), typeof(playerMovement), typeof(Rigidbody2D), typeof(Collider2D));
		// The station stays at the origin, so the ship starts 10 units straight below it.
		ship.transform.position = new Vector3(0, -10, 0);
		GameObject station = Add("foundry", null, null, typeof(foundry), typeof(Rigidbody2D), typeof(Collider2D));
		Add("foundryRing1", null, station, typeof(foundryRing1), typeof(Rigidbody2D), typeof(Collider2D));
		// Parented to the station, so it is active only while the station is. Transform keeps
		// plain world positions, so this is its place whatever the parent does.
		Add("foundryOreHolder", null, station).transform.position = new Vector3(0, 2, 0);
		GameObject locator = Add("foundryLocator", null, null, typeof(foundryLocator));
		Add("restartButton", null, null, typeof(restartButton));
		// Containers with no scripts of their own; their buttons are parented to them, so
		// deactivating a container hides every button in it from frames, messages and
		// GameObject.Find.
		GameObject menu = Add("foundryMenu", null, null);
		GameObject oreMenu = Add("foundryOreMenu", null, null);
		GameObject store = Add("store", null, null);
		// Unlike the store's other buttons it has no parent, so it is closed on its own with the
		// containers below.
		GameObject storeClose = Add("storeCloseButton", null, null, typeof(foundryMenuButtons));
		Add("storeButton", null, menu, typeof(foundryMenuButtons));
		Add("sellOreButton", null, menu, typeof(foundryMenuButtons));
		foreach (string button in new[] { "sellAllButton", "oreBack", "copperOneButton", "silverOneButton", "goldOneButton", "diamondOneButton", "uraniumOneButton", "siliconOneButton", "crystalOneButton", "magnesiumOneButton", "fluoriteOneButton" })
		{
			Add(button, null, oreMenu, typeof(foundryMenuButtons));
		}
		string[] tabs = { "bodiesButton", "wingsButton", "enginesButton", "miscButton", "level1Button", "level2Button", "level3Button" };
		for (int i = 0; i < tabs.Length; i++)
		{
			// Each tab gets its own x on row y = 5, e.g. wingsButton (index 1) at (1, 5, 0); the
			// indicators below start on bodiesButton at x = 0 and level1Button at x = 4.
			Add(tabs[i], null, store, typeof(partMenuButtons)).transform.position = new Vector3(i, 5, 0);
		}
		foreach (string part in new[] { "bodies", "engines", "wings" })
		{
			for (int level = 1; level <= 3; level++)
			{
				// Nine panels, bodiesLevel1 to wingsLevel3, all under the store.
				Add(part + "Level" + level, null, store);
			}
		}
		Add("buttonIndicator", null, store).transform.position = new Vector3(0, 5, 0);
		Add("levelIndicator", null, store).transform.position = new Vector3(4, 5, 0);
		// Done after every child is added; the children keep activeSelf true and show again once
		// their container is activated.
		foreach (GameObject closed in new[] { menu, oreMenu, store, storeClose })
		{
			closed.SetActive(false);
		}

		// Prefabs get no frames and are never returned by Find, since Prefab takes them out of
		// Engine.scene; only their clones take part.
		GameObject dust = Prefab("dust", "particleDust", typeof(particleMovement), typeof(Rigidbody2D), typeof(Collider2D));
		GameObject ore = Prefab("ore", "Ore", typeof(particleMovement), typeof(Rigidbody2D), typeof(Collider2D));
		GameObject shipFragment = Prefab("shipFragment", "shipParticle", typeof(particleMovement), typeof(Rigidbody2D), typeof(Collider2D));
		// Built smallest first, because each asteroid needs the prefab one size down for its
		// fragment slot; the smallest pieces get null there. The three named asteroids share
		// fragments with the piece of their size but stay Untagged.
		GameObject small = Asteroid("asteroidPieceSmall1", "asteroidParticle", null, dust, ore, shipFragment);
		GameObject medium = Asteroid("asteroidPiece1", "asteroidParticle", small, dust, ore, shipFragment);
		GameObject large = Asteroid("asteroidPieceLarge1", "asteroidParticle", medium, dust, ore, shipFragment);
		Asteroid("smallAsteroid", "Untagged", small, dust, ore, shipFragment);
		Asteroid("mediumAsteroid", "Untagged", medium, dust, ore, shipFragment);
		Asteroid("largeAsteroid", "Untagged", large, dust, ore, shipFragment);
		GameObject energyDust = Prefab("energyDust", "weaponParticle", typeof(particleMovement), typeof(Rigidbody2D));
		GameObject energyTrail = Prefab("energyTrail", "weaponParticle", typeof(particleMovement), typeof(Rigidbody2D));
		foreach (string shot in new[] { "singleBlast", "dualBlast", "smallMissile" })
		{
			// Every weapon gets the same two prefabs; these point outside the weapon, so
			// Instantiate copies them to each clone unchanged.
			weaponParticle weapon = (weaponParticle)Prefab(shot, "Projectile", typeof(weaponParticle), typeof(Rigidbody2D), typeof(Collider2D)).GetComponent(typeof(weaponParticle));
			weapon.energyDust = energyDust;
			weapon.energyTrail = energyTrail;
		}

		// Each field that is named after an object of the scene, with "Object" added, points at it.
		foreach (MonoBehaviour script in scripts)
		{
			// GetFields without flags yields only public fields, and the match ignores case, e.g.
			// a field playerObject gets the object named player. The search runs over
			// Engine.scene, so it yields the first such scene object or null and never a prefab.
			foreach (FieldInfo field in script.GetType().GetFields().Where(f => f.FieldType == typeof(GameObject) && f.Name.EndsWith("Object")))
			{
				field.SetValue(script, Engine.scene.Find(o => string.Equals(o.name + "Object", field.Name, StringComparison.OrdinalIgnoreCase)));
			}
		}
		((foundryLocator)locator.GetComponent(typeof(foundryLocator))).centerObject = station;
	}

	/// <summary>
	/// The constructor adds the object to Engine.scene with its Transform first; the other
	/// components follow in argument order, which is the order GetComponent searches. A null tag
	/// keeps "Untagged".
	/// </summary>
	private static GameObject Add(string name, string tag, GameObject parent, params Type[] components)
	{
		GameObject obj = new GameObject(name);
		obj.tag = tag ?? obj.tag;
		obj.transform.parent = parent?.transform;
		foreach (Type type in components)
		{
			Component part = obj.AddComponent(type);
			// Only behaviours are recorded, as only they are wired by field name.
			if (part is MonoBehaviour script)
			{
				scripts.Add(script);
			}
		}
		return obj;
	}

	/// <summary>
	/// A particle's own body is the one that particleMovement pushes.
	/// </summary>
	private static GameObject Prefab(string name, string tag, params Type[] components)
	{
		GameObject prefab = Add(name, tag, null, components);
		// Taken out without Kill, so the prefab is not marked destroyed, gets no OnDestroy and
		// still compares unequal to null.
		Engine.scene.Remove(prefab);
		prefabs[name] = prefab;
		// The energy prefabs carry particleMovement too, so they get their own body here as well.
		if (prefab.GetComponent(typeof(particleMovement)) is particleMovement movement)
		{
			movement.RB = (Rigidbody2D)prefab.GetComponent(typeof(Rigidbody2D));
		}
		return prefab;
	}

	/// <summary>
	/// Slot 0 is dust, slot 1 the fragments one size down and slot 4 ore; the ship's burst takes
	/// slots 0, 1, 4 and 7.
	/// </summary>
	private static GameObject Asteroid(string name, string tag, GameObject fragment, GameObject dust, GameObject ore, GameObject shipFragment)
	{
		GameObject prefab = Prefab(name, tag, typeof(particleDestroy), typeof(particleMovement), typeof(Rigidbody2D), typeof(Collider2D));
		particleDestroy breaking = (particleDestroy)prefab.GetComponent(typeof(particleDestroy));
		// Only slots 0, 1 and 4 are set here; for the smallest pieces slot 1 is null.
		breaking.objectParticles[0] = dust;
		breaking.objectParticles[1] = fragment;
		breaking.objectParticles[4] = ore;
		foreach (int slot in new[] { 0, 1, 4, 7 })
		{
			breaking.shipParticles[slot] = shipFragment;
		}
		return prefab;
	}
}
