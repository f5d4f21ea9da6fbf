// Stand-in for Unity's UI (UnityEngine.UI, UnityEngine.Events): images, texts and buttons that keep what they
// show, only as far as the project's code calls them. Nothing is drawn; a tap comes from the start (example/).
using System.Collections.Generic;

namespace UnityEngine.Events {
	public delegate void UnityAction();
	
	public class UnityEvent {
		private readonly List<UnityAction> listeners = new List<UnityAction>();
		
		public void AddListener(UnityAction call) {
			listeners.Add(call);
		}
		
		public void Invoke() {
			foreach (UnityAction call in listeners.ToArray()) {
				call();
			}
		}
	}
}

namespace UnityEngine.UI {
	public class Graphic : Behaviour {
		public Color color = Color.white;
		public readonly CanvasRenderer canvasRenderer = new CanvasRenderer();
		
		public RectTransform rectTransform { get { return (RectTransform)transform; } }
	}
	
	public sealed class Image : Graphic {
		public Sprite sprite;
		public Sprite overrideSprite;	// shown instead of sprite while set
		
		public void SetNativeSize() {
			if (sprite != null) {
				rectTransform.sizeDelta = sprite.rect.size;
			}
		}
	}
	
	public sealed class Text : Graphic {
		public Font font;
		public string text = "";
		public TextAnchor alignment;
		public int fontSize = 14;
	}
	
	public sealed class Outline : Behaviour {
		public Color effectColor;
	}
	
	public sealed class RectMask2D : Behaviour {
	}
	
	public struct SpriteState {
		public Sprite pressedSprite;
	}
	
	public class Selectable : Behaviour {
		public enum Transition {None, ColorTint, SpriteSwap}
		
		public Image image;
		public bool interactable = true;
		public Transition transition = Transition.ColorTint;
		public SpriteState spriteState;
	}
	
	public sealed class Button : Selectable {
		public class ButtonClickedEvent : Events.UnityEvent {
		}
		
		public readonly ButtonClickedEvent onClick = new ButtonClickedEvent();
	}
}
