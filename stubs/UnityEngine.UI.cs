// Stand-in for Unity's UI package (UnityEngine.UI): the widgets' values, with nothing drawn.
namespace UnityEngine.UI
{
	public class Toggle : Component
	{
		public bool isOn { get; set; } = true;
	}

	public class Image : Behaviour
	{
		public Sprite overrideSprite { get; set; }
	}

	public class Text : Behaviour
	{
		public string text { get; set; } = string.Empty;
	}

	public class InputField : Component
	{
		public string text { get; set; } = string.Empty;
	}

	public class Button : Component
	{
	}
}
