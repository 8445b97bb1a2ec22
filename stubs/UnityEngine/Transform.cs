// Stand-in for the Unity engine: the transform tree (position, rotation and scale relative to the parent).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Transform : Component, IEnumerable
	{
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;
		Transform parentT;
		readonly List<Transform> children = new List<Transform>();

		public Transform parent
		{
			get { return parentT; }
			// Keeps localPosition, localRotation and localScale, so the world pose moves with the
			// new parent; Unity's parent setter keeps the world pose and changes the local values
			// instead.
			set
			{
				if (parentT != null) parentT.children.Remove(this);
				parentT = value;
				if (value != null) value.children.Add(this);
			}
		}

		public IEnumerator GetEnumerator() { return children.GetEnumerator(); }

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.TransformPoint(localPosition); }
			set { localPosition = parent == null ? value : parent.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}

		public Vector3 localEulerAngles
		{
			get { return localRotation.eulerAngles; }
			set { localRotation = Quaternion.Euler(value); }
		}

		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 up { get { return rotation * Vector3.up; } }

		public Vector3 TransformPoint(Vector3 p)
		{
			Vector3 local = localPosition + localRotation * Vector3.Scale(localScale, p);
			return parent == null ? local : parent.TransformPoint(local);
		}

		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 local = (parent == null ? p : parent.InverseTransformPoint(p)) - localPosition;
			local = Quaternion.Inverse(localRotation) * local;
			return new Vector3(local.x / localScale.x, local.y / localScale.y, local.z / localScale.z);
		}

		// A direct child by name, active or not.
		public Transform Find(string name)
		{
			// A name with '/' finds nothing here, unlike Unity's Find, which follows such paths.
			foreach (Transform c in children) if (c.name == name && !c.destroyed) return c;
			return null;
		}
	}
}
