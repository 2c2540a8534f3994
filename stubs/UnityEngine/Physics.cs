// Stand-in for Unity's physics engine: gravity, axis-aligned box colliders, push-out and contact messages per collider pair.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
		const float kTouch = 0.001f;
		// Contacts of the last step, by collider pair, and whether each is a trigger contact.
		static Dictionary<Tuple<Collider, Collider>, bool> sContacts = new Dictionary<Tuple<Collider, Collider>, bool>();

		internal static void Clear() { sContacts.Clear(); }

		internal static void Step(float dt)
		{
			if (dt <= 0)
				return;
			List<Collider> colliders = Engine.FindAll<Collider>().Where(c => c.enabled).ToList();
			List<Rigidbody> bodies = Engine.FindAll<Rigidbody>().ToList();
			foreach (Rigidbody body in bodies.Where(b => !b.isKinematic))
			{
				body.velocity = body.velocity + gravity * dt;
				body.transform.position = body.transform.position + body.velocity * dt;
				List<Collider> own = colliders.Where(c => c.gameObject == body.gameObject && !c.isTrigger).ToList();
				if (own.Count > 0)
					foreach (Collider other in colliders.Where(c => c.gameObject != body.gameObject && !c.isTrigger))
						PushOut(body, own, other, dt);
			}
			Dictionary<Tuple<Collider, Collider>, bool> contacts = new Dictionary<Tuple<Collider, Collider>, bool>();
			foreach (Rigidbody body in bodies)
				foreach (Collider own in colliders.Where(c => c.gameObject == body.gameObject))
					foreach (Collider other in colliders.Where(c => c.gameObject != body.gameObject))
						if (!contacts.ContainsKey(Tuple.Create(other, own)) && Overlap(own, other, -kTouch))
							contacts[Tuple.Create(own, other)] = own.isTrigger || other.isTrigger;
			Dictionary<Tuple<Collider, Collider>, bool> previous = sContacts;
			sContacts = contacts;
			bool trigger;
			// A contact whose collider was turned off, deactivated or destroyed just ends.
			foreach (KeyValuePair<Tuple<Collider, Collider>, bool> pair in previous)
				if (Alive(pair.Key.Item1) && Alive(pair.Key.Item2) && (!contacts.TryGetValue(pair.Key, out trigger) || trigger != pair.Value))
					Message(pair.Key, pair.Value, "Exit");
			foreach (KeyValuePair<Tuple<Collider, Collider>, bool> pair in contacts)
				if (!previous.TryGetValue(pair.Key, out trigger) || trigger != pair.Value)
					Message(pair.Key, pair.Value, "Enter");
		}

		static bool Alive(Collider c) { return !c.mDestroyed && c.enabled && c.gameObject.activeInHierarchy; }

		static void Message(Tuple<Collider, Collider> pair, bool trigger, string phase)
		{
			if (trigger)
			{
				Engine.SendTo(pair.Item1.gameObject, "OnTrigger" + phase, pair.Item2);
				Engine.SendTo(pair.Item2.gameObject, "OnTrigger" + phase, pair.Item1);
			}
			else
			{
				Engine.SendTo(pair.Item1.gameObject, "OnCollision" + phase, new Collision { collider = pair.Item2 });
				Engine.SendTo(pair.Item2.gameObject, "OnCollision" + phase, new Collision { collider = pair.Item1 });
			}
		}

		// Whether the boxes come closer than margin on every axis; a negative margin is a gap allowed.
		static bool Overlap(Collider a, Collider b, float margin)
		{
			Vector3 ac, ah, bc, bh;
			a.Bounds(out ac, out ah);
			b.Bounds(out bc, out bh);
			for (int i = 0; i < 3; i++)
				if (ah[i] + bh[i] - Math.Abs(ac[i] - bc[i]) <= margin)
					return false;
			return true;
		}

		// Where one of the body's solid colliders overlaps, pushes them out together, as one box,
		// along the axis of least overlap; resting on a surface stops its sideways velocity. Where
		// the box came down on a surface's top within this step, it is put on that surface, also
		// where only the box as a whole overlaps it (feet that come down over a seam of the track).
		static void PushOut(Rigidbody body, List<Collider> own, Collider other, float dt)
		{
			Vector3 ac, ah, bc, bh, min, max;
			own[0].Bounds(out ac, out ah);
			min = ac - ah;
			max = ac + ah;
			foreach (Collider c in own)
			{
				c.Bounds(out ac, out ah);
				for (int i = 0; i < 3; i++)
				{
					min[i] = Math.Min(min[i], ac[i] - ah[i]);
					max[i] = Math.Max(max[i], ac[i] + ah[i]);
				}
			}
			ac = (min + max) / 2;
			ah = (max - min) / 2;
			other.Bounds(out bc, out bh);
			int axis = -1;
			float least = float.MaxValue;
			for (int i = 0; i < 3; i++)
			{
				float overlap = ah[i] + bh[i] - Math.Abs(ac[i] - bc[i]);
				if (overlap <= 0)
					return;
				if (overlap < least)
				{
					least = overlap;
					axis = i;
				}
			}
			float up = ac[1] < bc[1] ? -1 : 1, overlapY = ah[1] + bh[1] - Math.Abs(ac[1] - bc[1]);
			if (up * body.velocity.y < 0 && overlapY <= Math.Abs(body.velocity.y) * dt + kTouch)
			{
				axis = 1;
				least = overlapY;
			}
			else if (!own.Any(c => Overlap(c, other, 0)))
				return;
			float sign = ac[axis] < bc[axis] ? -1 : 1;
			Vector3 position = body.transform.position;
			position[axis] += sign * least;
			body.transform.position = position;
			Vector3 velocity = body.velocity;
			velocity[axis] = 0;
			if (axis == 1 && sign * gravity.y < 0)
				velocity.x = velocity.z = 0;
			body.velocity = velocity;
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool isKinematic;
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;

		internal virtual void Bounds(out Vector3 center, out Vector3 half)
		{
			center = transform.position;
			half = new Vector3(0, 0, 0);
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = new Vector3(1, 1, 1);

		// The box turned by the object's rotation around its position, as a world axis-aligned box.
		internal override void Bounds(out Vector3 worldCenter, out Vector3 half)
		{
			Quaternion r = transform.rotation;
			worldCenter = transform.position + r * center;
			Vector3 ex = r * new Vector3(size.x / 2, 0, 0), ey = r * new Vector3(0, size.y / 2, 0), ez = r * new Vector3(0, 0, size.z / 2);
			half = new Vector3(
				Math.Abs(ex.x) + Math.Abs(ey.x) + Math.Abs(ez.x),
				Math.Abs(ex.y) + Math.Abs(ey.y) + Math.Abs(ez.y),
				Math.Abs(ex.z) + Math.Abs(ey.z) + Math.Abs(ez.z));
		}
	}

	public class Collision
	{
		public Collider collider;
	}
}
