using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

/// <summary>
/// The ship's drag is shared and static, so the station sets it on docking; each frame the ship's
/// own body takes it.
/// </summary>
[Serializable]
public class playerMovement : MonoBehaviour
{
	[NonSerialized]
	public static float linearDrag = 0.2f;

	private Rigidbody2D RB;

	public virtual void Start()
	{
		RB = (Rigidbody2D)gameObject.GetComponent(typeof(Rigidbody2D));
	}

	public virtual void Update()
	{
		RB.drag = linearDrag;
	}
}
