// Stand-in for Unity 4.6's UI and event system types (not the engine itself): only what the
// game's scripts and its UI library call. Nothing is drawn; the host prints what they hold.

namespace UnityEngine.UI
{
	public class Image : MonoBehaviour
	{
		public Sprite sprite;
	}

	public class Text : MonoBehaviour
	{
		public string text;
	}

	public class VerticalLayoutGroup : MonoBehaviour { }

	public class ContentSizeFitter : MonoBehaviour { }

	public class ToggleGroup : MonoBehaviour { }
}

namespace UnityEngine.EventSystems
{
	public class BaseEventData { }

	public class PointerEventData : BaseEventData
	{
		public Vector2 position;
	}

	public interface IPointerEnterHandler
	{
		void OnPointerEnter(PointerEventData eventData);
	}

	public interface IPointerExitHandler
	{
		void OnPointerExit(PointerEventData eventData);
	}

	public interface ISelectHandler
	{
		void OnSelect(BaseEventData eventData);
	}

	public interface IDeselectHandler
	{
		void OnDeselect(BaseEventData eventData);
	}
}
