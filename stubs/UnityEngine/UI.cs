// Engine stand-in (Unity is not served by any registry): the UI components that the game's
// scripts name, and the namespaces they import. Nothing is drawn; `show` prints them.
namespace UnityEngine.UI
{
	public sealed class Text : Behaviour
	{
		public string text = "";
	}

	public sealed class Image : Behaviour
	{
	}

	public sealed class VerticalLayoutGroup : Behaviour
	{
	}

	public sealed class ContentSizeFitter : Behaviour
	{
	}

	public sealed class ToggleGroup : Behaviour
	{
	}
}

namespace UnityEngine.EventSystems
{
	// Imported by Accordion; none of its members are called.
	static class Namespace
	{
	}
}

namespace UnityEngine.SocialPlatforms
{
	// Imported by MainMenu; none of its members are called.
	static class Namespace
	{
	}
}
