// Stand-in for Unity's UI package (namespace UnityEngine.UI); not Unity's code. Only what the
// game's scripts use: a button's onClick is played by the host with SendMessage.
namespace UnityEngine.UI {

	public class Text : Behaviour {
		public string text = "";
	}

	public class Button : Behaviour { }

	public class Image : Behaviour {
		public Sprite sprite;
	}
}
