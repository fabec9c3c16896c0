// Stand-in for the Unity engine: position in a hierarchy (translation only) and a rotation.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition;
		public Quaternion localRotation;

		/// <summary>
		/// Setting the parent keeps the world position.
		/// </summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
				position = world;
			}
		}

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public void Translate(Vector3 translation)
		{
			position += translation;
		}

		public void Rotate(Vector3 axis, float angle)
		{
			Rotate(axis * angle);
		}

		public void Rotate(Vector3 eulerAngles)
		{
			localRotation = Quaternion.Euler(localRotation.eulerAngles + eulerAngles);
		}
	}
}
