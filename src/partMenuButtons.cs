/*
 * Drives the part menu through two marker objects. A click on a category or level button moves the
 * matching marker onto that button. Update then compares marker positions with button positions to
 * decide which of the nine body, engine or wing level panels is visible. The markers' positions
 * are the only state carried between clicks and frames, so moving a button or marker elsewhere
 * changes which panel shows.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

[Serializable]
public class partMenuButtons : MonoBehaviour
{
	public GameObject bodiesButtonObject;

	public GameObject wingsButtonObject;

	public GameObject enginesButtonObject;

	public GameObject miscButtonObject;

	public GameObject level1ButtonObject;

	public GameObject level2ButtonObject;

	public GameObject level3ButtonObject;

	public GameObject bodiesLevel1Object;

	public GameObject bodiesLevel2Object;

	public GameObject bodiesLevel3Object;

	public GameObject enginesLevel1Object;

	public GameObject enginesLevel2Object;

	public GameObject enginesLevel3Object;

	public GameObject wingsLevel1Object;

	public GameObject wingsLevel2Object;

	public GameObject wingsLevel3Object;

	public GameObject buttonIndicatorObject;

	public GameObject levelIndicatorObject;

	public virtual void Update()
	{
		// Position tests use Vector3 ==, which in Unity treats tiny differences as equal, so a
		// marker must sit on a button's spot. When the category marker sits on the misc button,
		// none of the three blocks run and the panels keep their last state.
		if (buttonIndicatorObject.transform.position == bodiesButtonObject.transform.position)
		{
			enginesLevel1Object.SetActive(false);
			enginesLevel2Object.SetActive(false);
			enginesLevel3Object.SetActive(false);
			wingsLevel1Object.SetActive(false);
			wingsLevel2Object.SetActive(false);
			wingsLevel3Object.SetActive(false);
			// Each category block first hides the other two categories' panels, then shows the
			// level panel whose button the level marker sits on. If the level marker sits on none,
			// this category's panels keep their previous state.
			if (levelIndicatorObject.transform.position == level1ButtonObject.transform.position)
			{
				bodiesLevel1Object.SetActive(true);
				bodiesLevel2Object.SetActive(false);
				bodiesLevel3Object.SetActive(false);
			}
			if (levelIndicatorObject.transform.position == level2ButtonObject.transform.position)
			{
				bodiesLevel1Object.SetActive(false);
				bodiesLevel2Object.SetActive(true);
				bodiesLevel3Object.SetActive(false);
			}
			if (levelIndicatorObject.transform.position == level3ButtonObject.transform.position)
			{
				bodiesLevel1Object.SetActive(false);
				bodiesLevel2Object.SetActive(false);
				bodiesLevel3Object.SetActive(true);
			}
		}
		if (buttonIndicatorObject.transform.position == enginesButtonObject.transform.position)
		{
			bodiesLevel1Object.SetActive(false);
			bodiesLevel2Object.SetActive(false);
			bodiesLevel3Object.SetActive(false);
			wingsLevel1Object.SetActive(false);
			wingsLevel2Object.SetActive(false);
			wingsLevel3Object.SetActive(false);
			if (levelIndicatorObject.transform.position == level1ButtonObject.transform.position)
			{
				enginesLevel1Object.SetActive(true);
				enginesLevel2Object.SetActive(false);
				enginesLevel3Object.SetActive(false);
			}
			if (levelIndicatorObject.transform.position == level2ButtonObject.transform.position)
			{
				enginesLevel1Object.SetActive(false);
				enginesLevel2Object.SetActive(true);
				enginesLevel3Object.SetActive(false);
			}
			if (levelIndicatorObject.transform.position == level3ButtonObject.transform.position)
			{
				enginesLevel1Object.SetActive(false);
				enginesLevel2Object.SetActive(false);
				enginesLevel3Object.SetActive(true);
			}
		}
		if (buttonIndicatorObject.transform.position == wingsButtonObject.transform.position)
		{
			enginesLevel1Object.SetActive(false);
			enginesLevel2Object.SetActive(false);
			enginesLevel3Object.SetActive(false);
			bodiesLevel1Object.SetActive(false);
			bodiesLevel2Object.SetActive(false);
			bodiesLevel3Object.SetActive(false);
			if (levelIndicatorObject.transform.position == level1ButtonObject.transform.position)
			{
				wingsLevel1Object.SetActive(true);
				wingsLevel2Object.SetActive(false);
				wingsLevel3Object.SetActive(false);
			}
			if (levelIndicatorObject.transform.position == level2ButtonObject.transform.position)
			{
				wingsLevel1Object.SetActive(false);
				wingsLevel2Object.SetActive(true);
				wingsLevel3Object.SetActive(false);
			}
			if (levelIndicatorObject.transform.position == level3ButtonObject.transform.position)
			{
				wingsLevel1Object.SetActive(false);
				wingsLevel2Object.SetActive(false);
				wingsLevel3Object.SetActive(true);
			}
		}
	}

	public virtual void OnMouseDown()
	{
		// The same script sits on every button, so the clicked object's name decides which marker
		// moves; any other name does nothing.
		if (name == "bodiesButton" || name == "wingsButton" || name == "enginesButton" || name == "miscButton")
		{
			// Update reads this copied position on the next frame to switch panels. For example,
			// clicking wingsButton then level2Button leaves wingsLevel2Object as the only active
			// panel of the nine.
			buttonIndicatorObject.transform.position = transform.position;
		}
		else if (name == "level1Button" || name == "level2Button" || name == "level3Button")
		{
			levelIndicatorObject.transform.position = transform.position;
		}
	}
}
