using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's part of the engine: loads the first scene, then turns typed commands, one a line,
/// into button presses, driving and frames.
/// </summary>
public static class Program {
	public static void Main () {
		Scenes.Register ();
		Engine.Load (0);
		string line;
		while ((line = Console.ReadLine ()) != null && Execute (line)) {
		}
	}

	/// <summary>Runs one command; false once the player or the game quits.</summary>
	public static bool Execute (string line) {
		var words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		switch (words.FirstOrDefault ()) {
		case "click" when words.Length > 1:
			Click (words [1], words.ElementAtOrDefault (2));
			break;
		case "drive" when words.Length > 1:
			Drive (words [1]);
			break;
		case "wait" when words.Length > 1:
			Engine.Run (float.Parse (words [1], CultureInfo.InvariantCulture));
			break;
		case "show":
			Show ();
			break;
		case "quit":
			return false;
		case null:
			break;
		default:
			Console.WriteLine ("commands: click Type.Method [Object], drive Object, wait Seconds, show, quit");
			break;
		}
		return !Engine.QuitRequested;
	}

	/// <summary>Presses a button: calls the method on the scene's component of that type, then plays the frame.</summary>
	static void Click (string button, string argument) {
		var parts = button.Split ('.');
		var type = typeof (MainMenu).Assembly.GetType (parts [0]);
		var component = type == null ? null : UnityEngine.Object.FindObjectOfType (type);
		var method = component == null || parts.Length < 2 ? null : type.GetMethod (parts [1]);
		if (method == null) {
			Console.WriteLine ("no button " + button + " here");
			return;
		}
		var args = method.GetParameters ().Length == 0 ? null : new object [] { Engine.Objects.FirstOrDefault (g => g.name == argument) };
		try {
			method.Invoke (component, args);
		} catch (TargetInvocationException e) {
			Console.Error.WriteLine (e.InnerException);
		}
		Engine.Frame ();
	}

	/// <summary>Steers the "Player" bike onto the object, unless its controller is off, then plays the frame.</summary>
	static void Drive (string name) {
		var bike = GameObject.FindWithTag ("Player");
		var target = GameObject.Find (name);
		if (bike == null || target == null) {
			Console.WriteLine ("no " + name + " to drive to");
			return;
		}
		if (bike.GetComponent<RCC_CarControllerV3> ().enabled) bike.transform.position = target.transform.position;
		Engine.Frame ();
	}

	static void Show () {
		Console.WriteLine ("scene " + Engine.SceneName + ", timeScale " + Time.timeScale + ", sound paused " + AudioListener.pause + ", ads: " + string.Join (", ", AdsManager.Instance.Showing));
		foreach (var root in Engine.Objects.Where (g => g.transform.parent == null)) Show (root.transform, "");
	}

	/// <summary>Each active object, indented under its parent, with its Text or fill amount.</summary>
	static void Show (Transform t, string indent) {
		if (!t.gameObject.activeSelf) return;
		var text = t.GetComponent<Text> ();
		var image = t.GetComponent<Image> ();
		Console.WriteLine (indent + t.gameObject.name + (text == null ? "" : " \"" + text.text + "\"") + (image == null ? "" : " fill " + image.fillAmount.ToString ("0.00")));
		foreach (Transform child in t) Show (child, indent + "  ");
	}
}
