using UnityEngine;

// Centres the clipped scroll list on a clicked item (called by MyCenterOnClick).
public class MyCenterOnChild : MonoBehaviour {

	public void CenterOn(Transform target){
		UIPanel panel = NGUITools.FindInParents<UIPanel>(gameObject);
		UIScrollView view = panel.GetComponent<UIScrollView>();

		// The same offset MyCenterOnClick springs to: the target at the panel's centre, with the
		// current position kept on an axis the view cannot scroll along.
		Vector3 offset = -panel.cachedTransform.InverseTransformPoint(target.position);
		if (!view.canMoveHorizontally) offset.x = panel.cachedTransform.localPosition.x;
		if (!view.canMoveVertically) offset.y = panel.cachedTransform.localPosition.y;

		SpringPanel.Begin(panel.cachedGameObject, offset, 6f);
	}
}
