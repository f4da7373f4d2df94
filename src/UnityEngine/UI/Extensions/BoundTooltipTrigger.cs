/*
 * Turns pointer and selection events on this object into showing or hiding the shared
 * BoundTooltipItem with this trigger's text. When the pointer enters, the tooltip goes to the
 * pointer's screen position; on selection it goes to this object's own position. Pointer exit or
 * deselection hides it.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UnityEngine.UI.Extensions
{
	[AddComponentMenu("UI/Extensions/Bound Tooltip/Tooltip Trigger")]
	public class BoundTooltipTrigger : MonoBehaviour, IPointerExitHandler, IDeselectHandler, IPointerEnterHandler, ISelectHandler
	{
		/// <summary>
		/// Sets the text for the trigger to use
		/// </summary>
		public string text;

		public void OnPointerEnter(PointerEventData eventData)
		{
			StartHover(new Vector3(eventData.position.x, eventData.position.y, 0));
		}

		public void OnSelect(BaseEventData eventData)
		{
			StartHover(transform.position);
		}

		public void OnPointerExit(PointerEventData eventData)
		{
			StopHover();
		}

		public void OnDeselect(BaseEventData eventData)
		{
			StopHover();
		}
		
		void StartHover(Vector3 position)
		{
			BoundTooltipItem.Instance.ShowTooltip(text, position);
		}
		
		void StopHover()
		{
			BoundTooltipItem.Instance.HideTooltip();
		}
	}
}
