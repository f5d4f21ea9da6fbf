// The start: the host's part of the Unity player and no more. It builds the scene as Unity would load it (a root
// "Canvas" carrying Game and GoogleMobileAdsScript, the views GameView, FreeView, InfoView and BannerView, and
// Game's serialized fields), activates it and runs its frames; it shows the screen as text and taps its buttons.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public sealed class Host {
	private const string UNNAMED = "New Game Object";
	
	public readonly GameObject canvas;
	public readonly Game game;
	
	public Host() {
		PlayerLoop.Reset();
		canvas = new GameObject("Canvas");
		canvas.SetActive(false);
		game = canvas.AddComponent<Game>();
		canvas.AddComponent<GoogleMobileAdsScript>();
		deserialize(game);
		foreach (string view in new[] {"GameView", "FreeView", "InfoView", "BannerView"}) {
			new GameObject(view).transform.SetParent(canvas.transform, false);
		}
		canvas.SetActive(true);
		PlayerLoop.Frame();
	}
	
	// what the scene file holds for Game: blank sound clips and the Unity Ads game id
	private static void deserialize(Game game) {
		foreach (FieldInfo field in typeof(Game).GetFields(BindingFlags.Instance | BindingFlags.Public)) {
			if (field.FieldType == typeof(AudioClip)) {
				field.SetValue(game, new AudioClip {name = field.Name});
			}
		}
		game.reelSound = new[] {new AudioClip {name = "reelSound0"}, new AudioClip {name = "reelSound1"}};
		typeof(Game).GetField("androidGameId", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(game, "1486551");
	}
	
	public void Run(float seconds) {
		for (int frame = 0; frame < Math.Round(seconds / PlayerLoop.FRAME); frame++) {
			PlayerLoop.Frame();
		}
	}
	
	// one typed line but wait and quit, which the player's clock takes
	public string Command(string line) {
		string[] words = line.Trim().Split(' ', 2);
		switch (words[0]) {
			case "screen":
				return Screen();
			case "tap":
				return Tap(words.Length > 1 ? words[1] : "");
			case "pause":
			case "resume":
				PlayerLoop.Pause(words[0] == "pause");
				return "";
			case "":
				return "";
			default:
				return "commands: screen, tap NAME, wait SECONDS, pause, resume, quit\n";
		}
	}
	
	#region - screen
	// each view that shows something, then its buttons as [name], its texts, and its pictures by sprite
	public string Screen() {
		StringBuilder screen = new StringBuilder();
		for (int i = 0; i < canvas.transform.childCount; i++) {
			Transform view = canvas.transform.GetChild(i);
			StringBuilder lines = new StringBuilder();
			describe(view, lines);
			if (lines.Length > 0) {
				screen.Append(view.gameObject.name).Append(":\n").Append(lines);
			}
		}
		return screen.ToString();
	}
	
	private static void describe(Transform parent, StringBuilder lines) {
		List<string> leaves = new List<string>();
		foreach (Transform child in children(parent).Where(shown)) {
			Button button = child.GetComponent<Button>();
			if (button != null) {
				string sprite = button.image.sprite.name;
				lines.Append("  [").Append(key(button)).Append(sprite == key(button) || sprite == "" ? "" : " " + sprite).Append("]");
				foreach (string label in labels(button)) {
					lines.Append(" ").Append(label);
				}
				Sprite showing = button.image.overrideSprite;
				lines.Append(showing != null ? " showing " + showing.name : "").Append(button.interactable ? "" : " (off)").Append("\n");
			}
			if (child.childCount > 0) {
				describe(child, lines);
			} else if (button == null && (parent.GetComponent<Button>() == null || child.GetComponent<Text>() == null)) {
				string look = picture(child);
				if (look != null) leaves.Add(look);
			}
		}
		if (leaves.Count > 0) {
			lines.Append("  ").Append(parent.gameObject.name == UNNAMED ? "" : parent.gameObject.name + ": ").Append(string.Join("  ", leaves)).Append("\n");
		}
	}
	
	private static string picture(Transform leaf) {
		Text text = leaf.GetComponent<Text>();
		if (text != null) {
			return text.enabled && text.color.a > 0.5f && text.text.Length > 0 ? text.text.Replace('\n', ' ') : null;	// dim digits are the display's background
		}
		Image image = leaf.GetComponent<Image>();
		Sprite sprite = image == null || !image.enabled ? null : image.overrideSprite ?? image.sprite;
		return sprite == null ? null : sprite.name;
	}
	
	private static string key(Button button) {
		return button.gameObject.name != UNNAMED ? button.gameObject.name : button.image.sprite.name;
	}
	
	private static IEnumerable<string> labels(Button button) {
		return children(button.transform).Where(child => child.GetComponent<Text>() != null).Select(picture).Where(label => label != null);
	}
	
	private static IEnumerable<Transform> children(Transform parent) {
		return Enumerable.Range(0, parent.childCount).Select(parent.GetChild).ToArray();
	}
	
	// active, not shrunk to nothing, and its centre inside the screen
	private static bool shown(Transform t) {
		float width = 1136f * UnityEngine.Screen.width / UnityEngine.Screen.height;
		Vector3 position = t.position;
		return t.gameObject.activeInHierarchy && t.lossyScale.x != 0f && Math.Abs(position.x) <= width / 2f && Math.Abs(position.y) <= 568f;
	}
	#endregion
	
	#region - tap
	// the topmost on-screen button so named; the tap lands on whatever is drawn on top at its centre
	public string Tap(string name) {
		List<Graphic> drawn = new List<Graphic>();
		draw(canvas.transform, drawn);
		Button button = drawn.Select(graphic => graphic.GetComponent<Button>()).LastOrDefault(b => b != null && (key(b) == name || b.image.sprite?.name == name || labels(b).Contains(name)));
		if (button == null) return "no button " + name + " on the screen\n";
		
		Vector3 point = button.transform.position;
		Graphic top = drawn.Last(graphic => contains(graphic, point));
		if (top.GetComponentInParent<Button>() != button) return name + " is covered by " + describeCover(top) + "\n";
		if (!button.interactable) return name + " is off\n";
		button.onClick.Invoke();
		return "";
	}
	
	private static void draw(Transform parent, List<Graphic> drawn) {
		foreach (Transform child in children(parent).Where(shown)) {
			drawn.AddRange(child.gameObject.GetComponents<Graphic>().Where(graphic => graphic.enabled));
			draw(child, drawn);
		}
	}
	
	private static bool contains(Graphic graphic, Vector3 point) {
		Vector3 centre = graphic.transform.position;
		Vector3 scale = graphic.transform.lossyScale;
		Vector2 size = graphic.rectTransform.sizeDelta;
		return Math.Abs(point.x - centre.x) <= Math.Abs(size.x * scale.x) / 2f && Math.Abs(point.y - centre.y) <= Math.Abs(size.y * scale.y) / 2f;
	}
	
	private static string describeCover(Graphic top) {
		Transform view = top.transform;
		while (view.parent != null && view.parent.parent != null) {
			view = view.parent;
		}
		return view.gameObject.name;
	}
	#endregion
}
