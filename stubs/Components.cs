// Stand-in for the Unity engine's built-in components that the game's scripts use: Transform,
// Animator, the physics components (Collider, BoxCollider, Rigidbody: no physics runs here; the host
// delivers triggers and shots) and UnityEngine.UI.Text. Nothing is animated or drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public class Transform : Component {
		public Vector3 position;
		internal Quaternion rotation = Quaternion.identity;

		public Vector3 eulerAngles {
			get { return rotation.eulerAngles; }
		}

		// Turns forward (+z) toward the point, keeping world up.
		public void LookAt (Vector3 worldPosition) {
			Vector3 d = worldPosition - position;
			if (d == new Vector3 (0, 0, 0))
				return;
			double yaw = Math.Atan2 (d.x, d.z) * 180 / Math.PI;
			double pitch = Math.Atan2 (-d.y, Math.Sqrt (d.x * d.x + d.z * d.z)) * 180 / Math.PI;
			rotation = Quaternion.Euler ((float)pitch, (float)yaw, 0);
		}

		public void LookAt (Transform target) {
			LookAt (target.position);
		}

		// Degrees about the object's own axes.
		public void Rotate (float xAngle, float yAngle, float zAngle) {
			rotation = rotation * Quaternion.Euler (xAngle, yAngle, zAngle);
		}
	}

	public class Animator : Behaviour {
		Dictionary<string, bool> bools = new Dictionary<string, bool> ();
		public float speed = 1;

		public void SetBool (string name, bool value) {
			bools [name] = value;
		}

		public bool GetBool (string name) {
			return bools.TryGetValue (name, out bool value) && value;
		}

		internal override void Cloned () {
			bools = new Dictionary<string, bool> (bools);
		}
	}

	public class Collider : Component {
	}

	public class BoxCollider : Collider {
		public Vector3 size = new Vector3 (1, 1, 1);
	}

	public class Rigidbody : Component {
	}
}

namespace UnityEngine.UI {

	public class Text : Behaviour {
		public string text = "";
	}
}
