// Stand-in for the Unity engine's UI (UnityEngine.UI), not the engine itself: an Image and a Text
// that hold what the scripts set; nothing is drawn.
namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		float fill = 1;

		// Held within 0..1, as Unity does.
		public float fillAmount { get { return fill; } set { fill = Mathf.Clamp01(value); } }
	}

	public class Text : Behaviour
	{
		public string text;
		public Color color;
	}
}
