// Stand-in for Unity's physics and camera: box colliders at their object's world position, raycasts,
// trigger messages between overlapping boxes, and an orthographic camera.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component
	{
		public Collider()
		{
			Engine.colliders.Add(this);
		}

		// The box: BoxCollider.size times the world scale, at the object's world position.
		internal void Bounds(out Vector3 min, out Vector3 max)
		{
			Vector3 size = Vector3.Scale(((BoxCollider)this).size, transform.lossyScale);
			Vector3 half = new Vector3(Math.Abs(size.x), Math.Abs(size.y), Math.Abs(size.z)) / 2f;
			min = transform.position - half;
			max = transform.position + half;
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
	}

	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction.normalized;
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
	}

	public static class Physics
	{
		// Every box that the ray meets within the distance; a box that holds the origin is not met.
		public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float maxDistance)
		{
			Vector3 d = direction.normalized;
			List<RaycastHit> hits = new List<RaycastHit>();
			foreach (Collider collider in Engine.colliders)
			{
				if (!collider.gameObject.inScene)
					continue;
				Vector3 min, max;
				collider.Bounds(out min, out max);
				float near = 0f;
				float far = maxDistance;
				if (Slab(origin.x, d.x, min.x, max.x, ref near, ref far) && Slab(origin.y, d.y, min.y, max.y, ref near, ref far)
					&& Slab(origin.z, d.z, min.z, max.z, ref near, ref far) && (near > 0f || !Inside(origin, min, max)))
					hits.Add(new RaycastHit { collider = collider, distance = near });
			}
			return hits.ToArray();
		}

		// Narrows [near, far] to where the ray is between lo and hi on one axis; false when nothing is left.
		static bool Slab(float origin, float direction, float lo, float hi, ref float near, ref float far)
		{
			if (direction == 0f)
				return origin >= lo && origin <= hi;
			float t1 = (lo - origin) / direction;
			float t2 = (hi - origin) / direction;
			near = Math.Max(near, Math.Min(t1, t2));
			far = Math.Min(far, Math.Max(t1, t2));
			return near <= far;
		}

		static bool Inside(Vector3 point, Vector3 min, Vector3 max)
		{
			return point.x > min.x && point.x < max.x && point.y > min.y && point.y < max.y && point.z > min.z && point.z < max.z;
		}

		// The nearest box that the ray meets within the distance.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default(RaycastHit);
			bool found = false;
			foreach (RaycastHit hit in RaycastAll(origin, direction, maxDistance))
			{
				if (!found || hit.distance < hitInfo.distance)
					hitInfo = hit;
				found = true;
			}
			return found;
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			return Raycast(ray.origin, ray.direction, out hitInfo, maxDistance);
		}

		static bool Overlap(Collider a, Collider b)
		{
			Vector3 aMin, aMax, bMin, bMax;
			a.Bounds(out aMin, out aMax);
			b.Bounds(out bMin, out bMax);
			return aMin.x <= bMax.x && bMin.x <= aMax.x && aMin.y <= bMax.y && bMin.y <= aMax.y && aMin.z <= bMax.z && bMin.z <= aMax.z;
		}

		// Boxes of different roots that overlap: OnTriggerEnter on the first frame, OnTriggerStay after, to both.
		internal static void Triggers(HashSet<(Collider, Collider)> touching)
		{
			// Any two boxes count here, with none of Unity's need for a trigger flag or a
			// rigidbody, and no OnTriggerExit is sent when they part.
			Collider[] colliders = Engine.colliders.FindAll(c => c.gameObject.inScene).ToArray();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Length; i++)
			{
				for (int j = i + 1; j < colliders.Length; j++)
				{
					Collider a = colliders[i];
					Collider b = colliders[j];
					if (a.transform.root == b.transform.root || !Overlap(a, b))
						continue;
					now.Add((a, b));
					string message = touching.Contains((a, b)) ? "OnTriggerStay" : "OnTriggerEnter";
					Engine.Send(a.gameObject, message, b);
					Engine.Send(b.gameObject, message, a);
				}
			}
			touching.Clear();
			touching.UnionWith(now);
		}
	}

	// Orthographic, looking along +z.
	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;

		public static Camera main
		{
			get
			{
				GameObject camera = GameObject.FindWithTag("MainCamera");
				return camera is null ? null : camera.GetComponent<Camera>();
			}
		}

		Vector3 HalfView()
		{
			return new Vector3(orthographicSize * Screen.width / Screen.height, orthographicSize, 0f);
		}

		public Vector3 WorldToViewportPoint(Vector3 position)
		{
			Vector3 half = HalfView();
			// The camera's rotation is ignored here, whereas Unity projects through the camera's
			// orientation.
			Vector3 local = position - transform.position;
			return new Vector3((local.x + half.x) / (2f * half.x), (local.y + half.y) / (2f * half.y), local.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 viewport = WorldToViewportPoint(position);
			return new Vector3(viewport.x * Screen.width, viewport.y * Screen.height, viewport.z);
		}

		public Vector3 ScreenToViewportPoint(Vector3 position)
		{
			return new Vector3(position.x / Screen.width, position.y / Screen.height, position.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Vector3 half = HalfView();
			Vector3 viewport = ScreenToViewportPoint(position);
			return transform.position + new Vector3((viewport.x * 2f - 1f) * half.x, (viewport.y * 2f - 1f) * half.y, position.z);
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(ScreenToWorldPoint(new Vector3(position.x, position.y, 0f)), Vector3.forward);
		}
	}
}
