/*
 * Clicking this object's collider reloads the scene at build index 0.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

[Serializable]
public class restartButton : MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		SceneManager.LoadScene(0);
	}
}
