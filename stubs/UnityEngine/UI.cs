// Stand-in for Unity's UI package (UnityEngine.UI): the image, text and button state the game's
// scripts set and read. Nothing is drawn.
namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Sprite sprite { get; set; }
	}

	public class Text : Behaviour
	{
		public string text { get; set; } = "";

		public Color color { get; set; }
	}

	public class Button : Behaviour
	{
		public bool interactable { get; set; } = true;

		public bool IsInteractable()
		{
			return interactable && enabled;
		}
	}
}
