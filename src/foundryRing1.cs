/*
 * Spins this body once at Start with a torque of -3, opposite in sign to the foundry's +2.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

[Serializable]
public class foundryRing1 : MonoBehaviour
{
	private Rigidbody2D RB;

	public virtual void Start()
	{
		RB = (Rigidbody2D)gameObject.GetComponent(typeof(Rigidbody2D));
		RB.AddTorque(-3);
	}
}
