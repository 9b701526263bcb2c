// Plays Unity's part: builds scene 0, passes each line's event, runs the frames and tells the scene.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Host
{
	/// <summary>
	/// Hands the scene code to the engine, loads scene 0 and runs its first frame.
	/// </summary>
	public static string Start()
	{
		SceneManager.sceneBuilders = new Action[] { MainScene.Build };
		SceneManager.LoadScene(0);
		Engine.Frame();
		return Scene();
	}

	/// <summary>
	/// One line: click NAME, enter NAME OTHER, exit NAME OTHER, spawn PREFAB, move NAME X Y,
	/// wait SECONDS or show NAME. A line that names no active object changes nothing.
	/// </summary>
	public static string Step(string line)
	{
		string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (word.Length < 2)
		{
			return "? " + line + "\n";
		}
		GameObject one = GameObject.Find(word[1]);
		GameObject other = word.Length > 2 ? GameObject.Find(word[2]) : null;
		int frames = 1;
		string shown = "";
		if (word[0] == "spawn")
		{
			if (!MainScene.prefabs.TryGetValue(word[1], out GameObject prefab))
			{
				return "no prefab " + word[1] + "\n";
			}
			UnityEngine.Object.Instantiate(prefab, new Vector3(), Quaternion.identity);
		}
		else if (word[0] == "wait")
		{
			frames = (int)Math.Round(Number(word[1]) / Engine.frameLength);
		}
		else if (one == null || (word[0] == "enter" || word[0] == "exit") && other == null)
		{
			return "no active object " + (one == null ? word[1] : word[2]) + "\n";
		}
		else if (word[0] == "click")
		{
			one.SendMessage("OnMouseDown");
		}
		else if (word[0] == "enter" || word[0] == "exit")
		{
			string message = word[0] == "enter" ? "OnTriggerEnter2D" : "OnTriggerExit2D";
			one.SendMessage(message, other.GetComponent(typeof(Collider2D)));
			other.SendMessage(message, one.GetComponent(typeof(Collider2D)));
		}
		else if (word[0] == "move")
		{
			one.transform.position = new Vector3(Number(word[2]), Number(word[3]), 0);
		}
		else if (word[0] == "show")
		{
			Rigidbody2D body = (Rigidbody2D)one.GetComponent(typeof(Rigidbody2D));
			shown = one.name + ": position " + one.transform.position + " up " + one.transform.up
				+ (body == null ? "" : " velocity " + body.velocity + " angular " + body.angularVelocity + " drag " + body.drag) + "\n";
		}
		else
		{
			return "? " + line + "\n";
		}
		for (int i = 0; i < frames; i++)
		{
			Engine.Frame();
		}
		return shown + Scene();
	}

	/// <summary>
	/// The active objects by name, a repeated name once with its count, then the HUD's labels.
	/// </summary>
	public static string Scene()
	{
		StringBuilder text = new StringBuilder("scene:");
		foreach (IGrouping<string, GameObject> named in Engine.scene.Where(o => o.activeInHierarchy).GroupBy(o => o.name))
		{
			text.Append(" " + named.Key + (named.Count() > 1 ? " x" + named.Count() : ""));
		}
		text.Append("\nhud:");
		foreach ((Rect position, string label) in GUI.labels)
		{
			text.Append(" " + label + "@" + position.x + "," + position.y);
		}
		return text.Append("\n").ToString();
	}

	private static float Number(string word)
	{
		return float.Parse(word, CultureInfo.InvariantCulture);
	}
}
