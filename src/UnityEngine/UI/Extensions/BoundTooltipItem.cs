using UnityEngine;
using UnityEngine.UI;

namespace UnityEngine.UI.Extensions
{
	[AddComponentMenu("UI/Extensions/Bound Tooltip/Tooltip Item")]
	public class BoundTooltipItem : MonoBehaviour
	{
		/// <summary>
		/// sets text to use on tooltip item
		/// </summary>
		public Text TooltipText;

		/// <summary>
		/// Offest to use when displaying tooltip
		/// </summary>
		public Vector3 ToolTipOffset;

		/// <summary>
		/// Track if the tooltip is showing or not
		/// </summary>
		public bool IsActive
		{
			get{ return gameObject.activeSelf; }
		}

		/// <summary>
		/// Shared instance, found in the scene on first use
		/// </summary>
		private static BoundTooltipItem instance;
		public static BoundTooltipItem Instance
		{
			get{
				// Searched for only while no instance is cached. This returns null if the scene
				// has none.
				if (instance == null)
				{
					instance = FindObjectOfType<BoundTooltipItem>();
				}
				return instance;
			}
		}
		/// <summary>
		/// Ensure its using the current instance & make sure its lookign for the text
		/// Then hide the tooltip by default
		/// </summary>
		void Awake()
		{
			// Whichever item wakes last replaces the cached instance, so with several items in a
			// scene only the last one is shown.
			instance = this;
			if (!TooltipText)
			{
				TooltipText = GetComponentInChildren<Text>();
			}
			// Hidden until a trigger calls ShowTooltip.
			HideTooltip();
		}
		/// <summary>
		/// Show tooltip and check its content before doing so
		/// As tooltip is bound onscreen only show and position when its in the place its called from
		/// </summary>
		public void ShowTooltip(string text, Vector3 pos)
		{
			// Assigns the text only when it differs, so repeated hovers over the same trigger
			// leave the Text untouched.
			if (TooltipText.text != text)
			{
				TooltipText.text = text;
			}
			// The offset is added to whatever position the trigger passes.
			transform.position = pos + ToolTipOffset;
			gameObject.SetActive(true);
		}
		/// <summary>
		/// Hide the current tooltip
		/// </summary>
		public void HideTooltip()
		{
			gameObject.SetActive(false);
		}
}
}
