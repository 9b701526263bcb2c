/*
 * Only holds a particleDust GameObject reference for the Inspector; its Start and Update do
 * nothing.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

[Serializable]
public class largeDustTrail : MonoBehaviour
{
	public GameObject particleDust;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}
}
