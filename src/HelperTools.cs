/*
 * Two helpers: one sets a tag and a layer on an object and, recursively, on all of its children;
 * the other gives the signed horizontal angle between two directions.
 */
using UnityEngine;

public static class HelperTools {

	//物体和所有子物体都设置tag和layer
	public static void ChangeChildTagAndLayer(GameObject go, string tag, string layerName)
	{
		go.tag = tag;
		go.layer = LayerMask.NameToLayer(layerName);
		for (int i = 0; i < go.transform.childCount; i++)
			ChangeChildTagAndLayer(go.transform.GetChild(i).gameObject, tag, layerName);
	}

	//两个方向在水平面上的夹角，绕up轴，向右为正
	public static float GetAngle(Vector3 from, Vector3 to)
	{
		// Only x and z are used: from (0,0,1) to (1,0,0) gives cross 1 and dot 0, so 90 degrees,
		// while to (-1,0,0) gives -90.
		float cross = from.z * to.x - from.x * to.z;
		float dot = from.x * to.x + from.z * to.z;
		return Mathf.Atan2(cross, dot) * Mathf.Rad2Deg;
	}
}
