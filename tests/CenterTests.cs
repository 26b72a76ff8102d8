using UnityEngine;
using Xunit;

public class CenterTests : SceneTest {
	[Theory]
	[InlineData(true, 0f)]
	[InlineData(false, 300f)]
	public void ClickCentresItemThroughEnabledCenterOnChild(bool enabled, float x) {
		Transform item = host.Lay<MyCenterOnClick>().transform;
		item.parent.GetComponent<MyCenterOnChild>().enabled = enabled;
		Run("MyCenterOnClick.OnClick", "wait:3");
		// The panel is a root: the item's world position is its place in the view, whose centre is the origin.
		Vector3 seen = item.position;
		Assert.Equal(x, seen.x, 0.5f);
		Assert.Equal(40f, seen.y, 0.01f);
	}
}
