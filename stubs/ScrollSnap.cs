// Stand-in for the UI extensions' ScrollSnap, written from its callers: the page that its content
// (its first child, whose children are the pages) is scrolled to. The host's drag moves the content.
namespace UnityEngine.UI.Extensions
{
	public class ScrollSnap : MonoBehaviour
	{
		public int CurrentPage()
		{
			var content = (RectTransform)transform.GetChild(0);
			float pageWidth = ((RectTransform)content.GetChild(0)).rect.width;
			int page = (int)System.Math.Round(-content.offsetMin.x / pageWidth);
			return System.Math.Max(0, System.Math.Min(content.childCount - 1, page));
		}
	}
}
