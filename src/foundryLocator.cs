/*
 * Each frame, this points the object's up axis from the player toward centerObject. Once
 * PlayerObject is null, including when it has been destroyed under Unity's null check, the object
 * parks on foundryOreHolderObject instead.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

[Serializable]
public class foundryLocator : MonoBehaviour
{
	public GameObject PlayerObject;

	public GameObject centerObject;

	public GameObject foundryOreHolderObject;

	public virtual void Update()
	{
		if (PlayerObject != null)
		{
			transform.up = centerObject.transform.position - PlayerObject.transform.position;
		}
		else
		{
			transform.position = foundryOreHolderObject.transform.position;
		}
	}
}
