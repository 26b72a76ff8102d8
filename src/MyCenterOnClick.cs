using UnityEngine;


[AddComponentMenu("Scripts/EnterSystem/Center Scroll View on Click")]


public class MyCenterOnClick : MonoBehaviour
{
	/// <summary>
	/// NGUI sends OnClick here; a MyCenterOnChild in the parents takes priority, and the manual
	/// spring below runs only when none exists.
	/// </summary>
	void OnClick ()
	{
		MyCenterOnChild cent= NGUITools.FindInParents<MyCenterOnChild>(gameObject);
		UIPanel panel = NGUITools.FindInParents<UIPanel>(gameObject);

		if ( cent!= null)
		{
			// A disabled MyCenterOnChild stops the click from moving the list at all, with no fall
			// back to the manual spring.
			if (cent.enabled)
			{
				  cent.CenterOn (transform);
			}
		}
		else if (panel != null && panel.clipping != UIPanel.Clipping.None)
		{
			// Figure out the difference between the chosen child and the panel's center in local coordinates

			UIScrollView view = panel.GetComponent<UIScrollView>();
				Vector3 offset = -panel.cachedTransform.InverseTransformPoint(transform.position);
                
			// On an axis the view cannot scroll, the panel's current position is kept so that axis
			// does not jump.
			if (!view.canMoveHorizontally) offset.x = panel.cachedTransform.localPosition.x;
			if (!view.canMoveVertically) offset.y = panel.cachedTransform.localPosition.y;

			// Spring the panel to this calculated position
			SpringPanel.Begin(panel.cachedGameObject, offset, 6f);
			
		}
		

	}
}
