// Stand-in for Unity's built-in components and assets (Camera, Renderer, Material, Mesh,
// AudioSource, Animation, ParticleEmitter, Collider, Physics). Not Unity's code: written from the
// game's calls. They hold the values set on them and draw or play nothing; the orthographic camera
// and the box raycast compute for real.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		/// <summary>
		/// A new camera is orthographic in this stub, unlike Unity, where a new camera is
		/// perspective.
		/// </summary>
		public bool orthographic = true;
		public float orthographicSize = 5f;
		public Rect rect = new Rect(0f, 0f, 1f, 1f);
		float explicitAspect;

		/// <summary>The first enabled camera tagged "MainCamera" in the scene.</summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject go in Scene.objects)
				{
					if (go.tag != "MainCamera" || !go.InScene || !go.activeInHierarchy) continue;
					Camera c = go.GetComponent<Camera>();
					if (c != null && c.enabled) return c;
				}
				return null;
			}
		}

		public float aspect
		{
			get { return explicitAspect > 0f ? explicitAspect : (rect.width * Screen.width) / (rect.height * Screen.height); }
			set { explicitAspect = value; }
		}

		// The view is orthographic along the camera's forward axis; scale is ignored, as Unity does.
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			float w = rect.width * Screen.width, h = rect.height * Screen.height;
			float nx = (position.x - rect.x * Screen.width) / w * 2f - 1f;
			float ny = (position.y - rect.y * Screen.height) / h * 2f - 1f;
			Vector3 local = new Vector3(nx * orthographicSize * aspect, ny * orthographicSize, position.z);
			return transform.position + transform.rotation * local;
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			float w = rect.width * Screen.width, h = rect.height * Screen.height;
			Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			return new Vector3(
				(local.x / (orthographicSize * aspect) + 1f) / 2f * w + rect.x * Screen.width,
				(local.y / orthographicSize + 1f) / 2f * h + rect.y * Screen.height,
				local.z);
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(ScreenToWorldPoint(new Vector3(position.x, position.y, 0f)), transform.forward);
		}
	}

	public class Material : Object
	{
		public Dictionary<string, Color> colors = new Dictionary<string, Color>();
		public Dictionary<string, float> floats = new Dictionary<string, float>();

		public Material() { name = "Material"; }

		public Material(Material source)
		{
			name = source.name;
			colors = new Dictionary<string, Color>(source.colors);
			floats = new Dictionary<string, float>(source.floats);
		}

		public Color color
		{
			get { Color c; return colors.TryGetValue("_Color", out c) ? c : Color.white; }
			set { colors["_Color"] = value; }
		}

		public void SetColor(string propertyName, Color color) { colors[propertyName] = color; }
		public void SetFloat(string propertyName, float value) { floats[propertyName] = value; }
	}

	public class Renderer : Behaviour
	{
		public Material[] sharedMaterials = new Material[0];
		[NonSerialized] internal bool instanced;

		public Material sharedMaterial
		{
			get { return sharedMaterials.Length > 0 ? sharedMaterials[0] : null; }
			set { sharedMaterials = new[] { value }; instanced = false; }
		}

		/// <summary>The renderer's own copy of its first material, made on first use, as Unity does.</summary>
		public Material material
		{
			get
			{
				if (!instanced)
				{
					Material source = sharedMaterial;
					Material copy = source != null ? new Material(source) : new Material();
					copy.name = (source != null ? source.name : "Default") + " (Instance)";
					sharedMaterials = sharedMaterials.Length > 0 ? (Material[])sharedMaterials.Clone() : new Material[1];
					sharedMaterials[0] = copy;
					instanced = true;
				}
				return sharedMaterials[0];
			}
			set { sharedMaterial = value; instanced = true; }
		}
	}

	public class MeshRenderer : Renderer { }

	public class Mesh : Object
	{
		public Vector3[] vertices = new Vector3[0];
		public Vector3[] normals = new Vector3[0];
		public Vector2[] uv = new Vector2[0];
		public int[] triangles = new int[0];
		public Color[] colors = new Color[0];
	}

	public class MeshFilter : Component
	{
		public Mesh sharedMesh;
	}

	public class AudioClip : Object
	{
		public float length;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public float volume = 1f;
		public float dopplerLevel = 1f;
		public float minDistance = 1f;
		public float maxDistance = 500f;
		bool playing;

		/// <summary>
		/// Stays true until Stop is called, even after a clip that does not loop would have ended;
		/// in Unity it turns false when the clip finishes.
		/// </summary>
		public bool isPlaying { get { return playing; } }
		public void Play() { playing = true; }
		public void Stop() { playing = false; }
		/// <summary>
		/// Plays nothing in this stub, while Unity plays the clip once on top of whatever the
		/// source is playing.
		/// </summary>
		public void PlayOneShot(AudioClip clip) { }
		public void PlayOneShot(AudioClip clip, float volumeScale) { }
	}

	public class AnimationState
	{
		public float speed = 1f;
	}

	public class Animation : Behaviour
	{
		public bool isPlaying;
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationState this[string name]
		{
			get
			{
				AnimationState s;
				// A name with no clip gets a fresh state here, unlike Unity, which returns null
				// for it.
				if (!states.TryGetValue(name, out s)) states[name] = s = new AnimationState();
				return s;
			}
		}

		/// <summary>
		/// Returns true and marks the animation as playing even when there is no clip, unlike
		/// Unity, which returns false when there is no default clip to play.
		/// </summary>
		public bool Play() { isPlaying = true; return true; }
		public void Stop() { isPlaying = false; }
	}

	public class ParticleEmitter : Component
	{
		public bool emit = true;
	}

	public class Collider : Behaviour { }

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
		public Vector3 point { get; internal set; }
		public float distance { get; internal set; }
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray, out hitInfo, float.PositiveInfinity); }
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance) { return Raycast(new Ray(origin, direction), out hitInfo, distance); }

		/// <summary>Nearest enabled BoxCollider of an active object on the ray.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit();
			bool hit = false;
			foreach (GameObject go in Scene.objects.ToArray())
			{
				if (!go.InScene || !go.activeInHierarchy) continue;
				foreach (Component c in go.components)
				{
					// Only box colliders can be hit in this stub, while Unity tests every collider
					// type.
					BoxCollider box = c as BoxCollider;
					if (box == null || box.destroyed || !box.enabled) continue;
					float t;
					if (HitBox(ray, box, out t) && t <= distance && (!hit || t < hitInfo.distance))
					{
						hit = true;
						hitInfo = new RaycastHit { collider = box, point = ray.GetPoint(t), distance = t };
					}
				}
			}
			return hit;
		}

		// Slab test in the box's own space; the ray parameter is the same there as in the world.
		static bool HitBox(Ray ray, BoxCollider box, out float t)
		{
			Transform tr = box.transform;
			Quaternion inv = Quaternion.Inverse(tr.rotation);
			Vector3 s = tr.lossyScale;
			Vector3 o = inv * (ray.origin - tr.position), d = inv * ray.direction;
			float[] oo = { o.x / s.x, o.y / s.y, o.z / s.z }, dd = { d.x / s.x, d.y / s.y, d.z / s.z };
			float[] c = { box.center.x, box.center.y, box.center.z }, h = { box.size.x / 2f, box.size.y / 2f, box.size.z / 2f };
			// Because near starts at 0, a ray that begins inside a box hits it at distance 0,
			// unlike Unity, which does not report a collider that the ray starts inside.
			float near = 0f, far = float.PositiveInfinity;
			t = 0f;
			for (int i = 0; i < 3; i++)
			{
				float lo = c[i] - h[i], hi = c[i] + h[i];
				if (Math.Abs(dd[i]) < 1e-9f)
				{
					if (oo[i] < lo || oo[i] > hi) return false;
					continue;
				}
				float t1 = (lo - oo[i]) / dd[i], t2 = (hi - oo[i]) / dd[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
				if (near > far) return false;
			}
			t = near;
			return true;
		}
	}
}
