// Stand-in for Unity's UI components: they keep what the scripts set; nothing is drawn.
namespace UnityEngine.UI
{
	public class Graphic : Behaviour { public Color color = Color.white; }
	public class Text : Graphic { public string text = ""; }
	public class Image : Graphic { public Sprite sprite; }

	public struct ColorBlock
	{
		public Color normalColor;
		public Color highlightedColor;
	}

	public class Button : Behaviour
	{
		public ColorBlock colors = new ColorBlock { normalColor = Color.white, highlightedColor = Color.white };
		public Image image { get { return GetComponent<Image>(); } }
		public void Select() { }
	}

	/// <summary>Like Unity's slider, its value stays between 0 and 1.</summary>
	public class Slider : Behaviour
	{
		private float valor;
		public float value { get { return valor; } set { valor = value < 0f ? 0f : value > 1f ? 1f : value; } }
	}
	public class Toggle : Behaviour { public bool isOn; }
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager { }
}
