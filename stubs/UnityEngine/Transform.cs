// Stand-in for the Unity engine: Transform, a hierarchy of local position, rotation and scale.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform _parent;

		public Vector3 localPosition { get; set; }
		public Quaternion localRotation { get; set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = Vector3.one;

		public Transform parent { get { return _parent; } set { SetParent(value); } }
		public Transform root { get { return _parent ? _parent.root : this; } }
		public int childCount { get { return children.Count; } }

		/// <summary>
		/// Keeps the world position and rotation but leaves localScale unchanged, unlike Unity,
		/// which also adjusts the local scale so the world scale stays the same.
		/// </summary>
		public void SetParent(Transform p)
		{
			Vector3 pos = position;
			Quaternion rot = rotation;
			if (_parent) _parent.children.Remove(this);
			_parent = p;
			if (p) p.children.Add(this);
			position = pos;
			rotation = rot;
		}

		public Vector3 position
		{
			get { return _parent ? _parent.TransformPoint(localPosition) : localPosition; }
			set { localPosition = _parent ? _parent.InverseTransformPoint(value) : value; }
		}
		public Quaternion rotation
		{
			get { return _parent ? _parent.rotation * localRotation : localRotation; }
			set { localRotation = _parent ? Quaternion.Inverse(_parent.rotation) * value : value; }
		}
		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public Vector3 TransformPoint(Vector3 p)
		{
			Vector3 local = localPosition + localRotation * Vector3.Scale(localScale, p);
			return _parent ? _parent.TransformPoint(local) : local;
		}
		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 local = (_parent ? _parent.InverseTransformPoint(p) : p) - localPosition;
			local = Quaternion.Inverse(localRotation) * local;
			return new Vector3(local.x / localScale.x, local.y / localScale.y, local.z / localScale.z);
		}

		public Transform GetChild(int index) { return children[index]; }
		public Transform FindChild(string n)
		{
			foreach (Transform c in children)
				if (c.name == n) return c;
			return null;
		}
	}
}
