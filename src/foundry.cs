/*
 * Reacts to a shipPart-tagged collider entering or leaving this object's trigger. Entry raises the
 * static playerMovement.linearDrag to 1 and shows the foundry menu in place of the locator. Exit
 * restores drag to 0.2, closes the menu, ore menu and store, and shows the locator again. Start
 * also gives the body one spin impulse.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

[Serializable]
public class foundry : MonoBehaviour
{
	public GameObject PlayerObject;

	public GameObject foundryMenuObject;

	public GameObject foundryOreMenuObject;

	public GameObject foundryLocatorObject;

	public GameObject storeObject;

	private playerMovement playerMovementScript;

	private Rigidbody2D PlayerRB;

	private Rigidbody2D RB;

	public virtual void Start()
	{
		RB = (Rigidbody2D)gameObject.GetComponent(typeof(Rigidbody2D));
		playerMovementScript = (playerMovement)this.gameObject.GetComponent(typeof(playerMovement));
		RB.AddTorque(2);
	}

	public virtual void OnTriggerEnter2D(Collider2D other)
	{
		if (other.gameObject.tag == "shipPart")
		{
			playerMovement.linearDrag = 1;
			foundryMenuObject.SetActive(true);
			foundryLocatorObject.SetActive(false);
		}
	}

	public virtual void OnTriggerExit2D(Collider2D other)
	{
		if (other.gameObject.tag == "shipPart")
		{
			playerMovement.linearDrag = 0.2f;
			foundryMenuObject.SetActive(false);
			foundryOreMenuObject.SetActive(false);
			storeObject.SetActive(false);
			foundryLocatorObject.SetActive(true);
		}
	}
}
