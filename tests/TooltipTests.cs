/*
 * Builds a tooltip item with a Text child and a trigger, then checks pointer and selection events.
 * Pointer events place the tooltip at the pointer plus the offset, and selection places it at the
 * trigger plus the offset. Exit or deselect hides it.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;
using Xunit;

public class TooltipTests
{
	[Fact]
	public void TheReadmeTooltipShowsAtThePointerOrTheTriggerAndHides()
	{
		new Game();
		var item = new GameObject("Tooltip");
		new GameObject("Label", typeof(Text)).transform.parent = item.transform;
		var tooltip = item.AddComponent<BoundTooltipItem>();
		tooltip.ToolTipOffset = new Vector3(0, 40, 0);
		Assert.False(tooltip.IsActive);
		var button = new GameObject("Map2");
		button.transform.position = new Vector3(200, 300, 0);
		var trigger = button.AddComponent<BoundTooltipTrigger>();
		trigger.text = "50000 coins and level 7";

		trigger.OnPointerEnter(new PointerEventData { position = new Vector2(120, 80) });
		Assert.True(tooltip.IsActive);
		Assert.Equal("50000 coins and level 7", item.GetComponentInChildren<Text>().text);
		// Pointer (120, 80) plus offset (0, 40) gives (120, 120).
		Assert.Equal("(120.0, 120.0, 0.0)", item.transform.position.ToString());
		trigger.OnPointerExit(new PointerEventData());
		Assert.False(tooltip.IsActive);
		trigger.OnSelect(new BaseEventData());
		Assert.True(tooltip.IsActive);
		// Trigger position (200, 300) plus offset (0, 40) gives (200, 340).
		Assert.Equal("(200.0, 340.0, 0.0)", item.transform.position.ToString());
		trigger.OnDeselect(new BaseEventData());
		Assert.False(tooltip.IsActive);
	}
}
