/*
 * Handles clicks for the foundry menu buttons, with a copy of the script on each button and the
 * GameObject's own name picking the action. Buttons open or close the store and the ore submenu,
 * or trade ore for Kascade by changing the static counters on player, so player's OnGUI shows the
 * sale on its next draw.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

[Serializable]
public class foundryMenuButtons : MonoBehaviour
{
	public GameObject PlayerObject;

	public GameObject foundryOreMenuObject;

	public GameObject storeObject;

	public GameObject storeCloseButtonObject;

	private player playerScript;

	public virtual void Start()
	{
		// PlayerObject must be assigned in the Inspector, because it is dereferenced here.
		playerScript = (player)PlayerObject.GetComponent(typeof(player));
	}

	public virtual void OnMouseDown()
	{
		if (name == "storeButton")
		{
			storeObject.SetActive(true);
			storeCloseButtonObject.SetActive(true);
		}
		if (name == "storeCloseButton")
		{
			storeObject.SetActive(false);
			storeCloseButtonObject.SetActive(false);
		}
		if (name == "sellOreButton")
		{
			foundryOreMenuObject.SetActive(true);
		}
		if (name == "oreBack")
		{
			foundryOreMenuObject.SetActive(false);
		}
		// Sells every unit of each ore in turn, one per loop pass, at the same prices as the
		// single-unit buttons below. For example, 3 Gold and 2 Diamond give 3×10 + 2×35 = 100
		// Kascade. Counts at zero or below are left as they are.
		if (name == "sellAllButton")
		{
			while (player.Copper > 0)
			{
				player.Copper--;
				player.Kascade++;
			}
			while (player.Silver > 0)
			{
				player.Silver--;
				player.Kascade += 5;
			}
			while (player.Gold > 0)
			{
				player.Gold--;
				player.Kascade += 10;
			}
			while (player.Diamond > 0)
			{
				player.Diamond--;
				player.Kascade += 35;
			}
			while (player.Uranium > 0)
			{
				player.Uranium--;
				player.Kascade += 50;
			}
			while (player.Silicon > 0)
			{
				player.Silicon--;
				player.Kascade += 75;
			}
			while (player.Crystal > 0)
			{
				player.Crystal--;
				player.Kascade += 100;
			}
			while (player.Magnesium > 0)
			{
				player.Magnesium--;
				player.Kascade += 200;
			}
			while (player.Fluorite > 0)
			{
				player.Fluorite--;
				player.Kascade += 500;
			}
		}
		// Each single-unit button sells one ore only when its count is above zero, so repeated
		// clicks stop at 0.
		if (name == "copperOneButton")
		{
			if (player.Copper > 0)
			{
				player.Copper--;
				player.Kascade++;
			}
		}
		if (name == "silverOneButton")
		{
			if (player.Silver > 0)
			{
				player.Silver--;
				player.Kascade += 5;
			}
		}
		if (name == "goldOneButton")
		{
			if (player.Gold > 0)
			{
				player.Gold--;
				player.Kascade += 10;
			}
		}
		if (name == "diamondOneButton")
		{
			if (player.Diamond > 0)
			{
				player.Diamond--;
				player.Kascade += 35;
			}
		}
		if (name == "uraniumOneButton")
		{
			if (player.Uranium > 0)
			{
				player.Uranium--;
				player.Kascade += 50;
			}
		}
		if (name == "siliconOneButton")
		{
			if (player.Silicon > 0)
			{
				player.Silicon--;
				player.Kascade += 75;
			}
		}
		if (name == "crystalOneButton")
		{
			if (player.Crystal > 0)
			{
				player.Crystal--;
				player.Kascade += 100;
			}
		}
		if (name == "magnesiumOneButton")
		{
			if (player.Magnesium > 0)
			{
				player.Magnesium--;
				player.Kascade += 200;
			}
		}
		if (name == "fluoriteOneButton")
		{
			if (player.Fluorite > 0)
			{
				player.Fluorite--;
				player.Kascade += 500;
			}
		}
	}
}
