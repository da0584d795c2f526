// The start: plays the engine's part for the game's scripts. It builds the scenes (Scenes.cs), runs
// the frames and hands on the player's taps, NGUI's clicks and drags and the ball's contacts, one
// command a line from standard input.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		Start(args.Length > 0 ? args[0] : Path.Combine(Directory.GetCurrentDirectory(), "save"));
		string line;
		while ((line = Console.ReadLine()) != null && Run(line)) { }
		return 0;
	}

	/// <summary>Registers the scenes and prefabs, then loads the title with its save folder.</summary>
	public static void Start(string saveFolder)
	{
		Directory.CreateDirectory(saveFolder);
		Application.persistentDataPath = saveFolder;
		Scenes.Register();
		Application.LoadLevel("TitleScene");
		Engine.Frame();
	}

	/// <summary>Carries out one command; false once the game has quit.</summary>
	public static bool Run(string line)
	{
		string[] w = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return true;
		GameObject target = w.Length > 1 ? GameObject.Find(w[1]) : null;
		if (target == null && w.Length > 1 && w[0] != "wait" && w[0] != "load" && w[0] != "screen")
		{
			Console.WriteLine("no object " + w[1]);
			return true;
		}
		switch (w[0])
		{
		case "wait":
			for (int i = Mathf.RoundToInt(Number(w[1]) / 0.02f); i > 0; i--) Engine.Frame();
			return true;
		case "tap":
			Camera camera = Engine.Live<Camera>().FirstOrDefault();
			Engine.Tap(target != null && camera != null ? camera.WorldToScreenPoint(target.transform.position) : new Vector3(Screen.width / 2, Screen.height / 2, 0));
			if (UICamera.fallThrough != null) UICamera.fallThrough.SendMessage("OnClick");
			break;
		case "send":
			target.SendMessage(w[2], w.Length < 4 ? null : w[3] == "true" || w[3] == "false" ? (object)(w[3] == "true") : Number(w[3]));
			break;
		case "drag":
			UICamera.currentTouchID = -1;
			UICamera.currentTouch = new UICamera.MouseOrTouch { current = target };
			target.SendMessage("OnDrag", new Vector2(Number(w[2]), Number(w[3])));
			break;
		case "contact":
		case "leave":
			Touch(GameObject.Find("Ball"), target, w[0] == "contact");
			break;
		case "load":
			Application.LoadLevel(w[1]);
			break;
		case "screen":
			Screen.width = (int)Number(w[1]);
			Screen.height = (int)Number(w[2]);
			break;
		case "show":
			Console.WriteLine("scene: " + Application.loadedLevelName);
			foreach (UILabel label in Engine.Live<UILabel>().Where(l => l.enabled)) Console.WriteLine(label.name + ": " + label.text);
			return true;
		case "quit":
			foreach (GameObject g in Engine.Live<Transform>().Select(t => t.gameObject)) g.SendMessage("OnApplicationQuit");
			return false;
		default:
			Console.WriteLine("unknown command " + w[0]);
			return true;
		}
		Engine.Frame();
		return true;
	}

	static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	/// <summary>
	/// Reports the ball touching or leaving another object to both: a trigger when either collider is
	/// one, else a collision whose contact normal points from the other toward the receiver.
	/// </summary>
	static void Touch(GameObject ball, GameObject other, bool enter)
	{
		Collider a = Engine.Live<Collider>().FirstOrDefault(c => c.enabled && c.gameObject == ball);
		Collider b = Engine.Live<Collider>().FirstOrDefault(c => c.enabled && c.gameObject == other);
		if (a == null || b == null) return;
		if (a.isTrigger || b.isTrigger)
		{
			string message = enter ? "OnTriggerEnter" : "OnTriggerExit";
			other.SendMessage(message, a);
			ball.SendMessage(message, b);
			return;
		}
		string collision = enter ? "OnCollisionEnter" : "OnCollisionExit";
		Vector3 normal = (other.transform.position - ball.transform.position).normalized;
		other.SendMessage(collision, new Collision(a, normal));
		ball.SendMessage(collision, new Collision(b, -normal));
	}
}
