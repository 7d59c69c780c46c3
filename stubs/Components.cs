// Stand-in for Unity's built-in components and assets: audio, animation, physics bodies and
// colliders, renderers, meshes, materials and the camera. The physics engine and the renderer are
// not rebuilt: the host delivers contacts with SendMessage, and Physics.Raycast tests the ray
// against the boxes of active BoxColliders.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class Animator : Behaviour { }

	public class Rigidbody : Component
	{
		public bool useGravity = true, isKinematic, freezeRotation;
		public float mass = 1;
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one, center;
	}

	public class Collision
	{
		public GameObject gameObject { get; }
		public Collision(GameObject other) { gameObject = other; }
	}

	public class Texture : Object { }
	public class Sprite : Object { }

	public class Material : Object
	{
		Dictionary<string, Vector4> vectors = new Dictionary<string, Vector4>();
		Dictionary<string, float> floats = new Dictionary<string, float>();
		public Material(string name) { this.name = name; }
		public Vector4 GetVector(string property) { return vectors.TryGetValue(property, out Vector4 v) ? v : default(Vector4); }
		public void SetVector(string property, Vector4 value) { vectors[property] = value; }
		public float GetFloat(string property) { return floats.TryGetValue(property, out float f) ? f : 0; }
		public void SetFloat(string property, float value) { floats[property] = value; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material[] sharedMaterials = new Material[0];
		public Material sharedMaterial
		{
			get { return sharedMaterials.FirstOrDefault(); }
			set { sharedMaterials = new[] { value }; }
		}
		/// <summary>
		/// In Unity, reading material gives the renderer its own copy of the shared material; this
		/// getter returns the shared one, so changes reach every renderer that uses it.
		/// </summary>
		public Material material { get { return sharedMaterial; } set { sharedMaterial = value; } }
	}

	public class MeshRenderer : Renderer { }

	public class Mesh : Object
	{
		List<int[]> subMeshes = new List<int[]> { new int[0] };
		public Vector3[] vertices = new Vector3[0];
		public int subMeshCount
		{
			get { return subMeshes.Count; }
			set { while (subMeshes.Count < value) subMeshes.Add(new int[0]); subMeshes.RemoveRange(value, subMeshes.Count - value); }
		}
		public int[] GetTriangles(int submesh) { return subMeshes[submesh].ToArray(); }
		public void SetTriangles(int[] triangles, int submesh) { subMeshes[submesh] = triangles.ToArray(); }
	}

	public class MeshFilter : Component
	{
		public Mesh sharedMesh;
		/// <summary>
		/// Unity's mesh getter likewise returns an instanced copy; here it is sharedMesh itself.
		/// </summary>
		public Mesh mesh { get { return sharedMesh; } set { sharedMesh = value; } }
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Transform transform;
		public Collider collider;
		public float distance;
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5, fieldOfView = 60;
		public int pixelWidth = 800, pixelHeight = 600;

		public static Camera main
		{
			get { return GameObject.all.Where(go => go.tag == "MainCamera").Select(go => go.GetComponent<Camera>()).FirstOrDefault(c => c && c.isActiveAndEnabled); }
		}

		/// <summary>A perspective camera's ray from its position through a screen pixel.</summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			// Always treats the camera as perspective and ignores orthographicSize, while Unity
			// casts parallel rays from an orthographic camera.
			float tan = (float)System.Math.Tan(fieldOfView * System.Math.PI / 360);
			float x = (position.x / pixelWidth * 2 - 1) * tan * pixelWidth / pixelHeight;
			float y = (position.y / pixelHeight * 2 - 1) * tan;
			Vector3 direction = transform.TransformDirection(new Vector3(x, y, 1));
			return new Ray(transform.position, direction / direction.magnitude);
		}
	}

	public static class Physics
	{
		/// <summary>The nearest active, enabled BoxCollider that the ray meets.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			// Only BoxColliders are tested, with no distance limit or layer mask. A ray starting
			// inside a box hits it at distance 0, where Unity ignores that collider.
			hitInfo = new RaycastHit { distance = float.MaxValue };
			foreach (GameObject go in GameObject.all.Where(g => g.activeInHierarchy))
				foreach (BoxCollider box in go.components.OfType<BoxCollider>().Where(b => b.enabled))
				{
					Matrix4x4 toLocal = box.transform.worldToLocalMatrix;
					Vector3 o = toLocal.MultiplyPoint(ray.origin);
					Vector3 d = toLocal.MultiplyPoint(ray.origin + ray.direction) - o;
					Vector3 min = box.center - box.size / 2, max = box.center + box.size / 2;
					float near = 0, far = float.MaxValue;
					float[] os = { o.x, o.y, o.z }, ds = { d.x, d.y, d.z }, lo = { min.x, min.y, min.z }, hi = { max.x, max.y, max.z };
					for (int i = 0; i < 3 && near <= far; i++)
					{
						if (System.Math.Abs(ds[i]) < 1e-9f) { if (os[i] < lo[i] || os[i] > hi[i]) far = -1; continue; }
						float t1 = (lo[i] - os[i]) / ds[i], t2 = (hi[i] - os[i]) / ds[i];
						near = System.Math.Max(near, System.Math.Min(t1, t2));
						far = System.Math.Min(far, System.Math.Max(t1, t2));
					}
					// The local ray's parameter is the world distance along the unit direction.
					if (near <= far && near < hitInfo.distance)
						hitInfo = new RaycastHit { transform = box.transform, collider = box, distance = near };
				}
			return hitInfo.collider != null;
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
		public Color color;
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
	}

	public class Slider : Behaviour
	{
		public float value;
	}

	public class Button : Behaviour { }
}
