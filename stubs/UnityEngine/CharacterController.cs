// Stand-in for the Unity engine: a character's box moved by Move, landing on solid colliders and
// entering and leaving triggers.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class CharacterController : Collider
	{
		List<Collider> touching = new List<Collider>();

		public bool isGrounded { get; private set; }

		public void Move(Vector3 motion)
		{
			float lastBottom = bounds.min.y;
			transform.position += motion;
			isGrounded = false;
			Collider[] others = GameObject.all.Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<Collider>()).Where(c => c.enabled && c != this).ToArray();

			Bounds box = bounds;
			Collider floor = null;
			// Solids only stop downward motion here; Unity's Move also blocks sideways and upward
			// movement.
			if (motion.y <= 0)
			{
				foreach (Collider solid in others.Where(c => !c.isTrigger))
				{
					Bounds b = solid.bounds;
					bool above = box.max.x > b.min.x && box.min.x < b.max.x && lastBottom >= b.max.y - 0.01f && box.min.y <= b.max.y;
					if (above && (floor == null || b.max.y > floor.bounds.max.y))
						floor = solid;
				}
			}
			if (floor != null)
			{
				transform.position += new Vector3(0, floor.bounds.max.y - box.min.y, 0);
				isGrounded = true;
				gameObject.SendMessage("OnControllerColliderHit", new ControllerColliderHit { collider = floor });
			}

			box = bounds;
			List<Collider> now = others.Where(c => c.isTrigger && c.bounds.Intersects(box)).ToList();
			foreach (Collider left in touching.Except(now).ToArray())
				gameObject.SendMessage("OnTriggerExit", left);
			foreach (Collider entered in now.Except(touching).ToArray())
				gameObject.SendMessage("OnTriggerEnter", entered);
			touching = now;
		}
	}
}
