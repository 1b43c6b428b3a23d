// stand-in for the Unity engine: renderers, materials, textures, cameras, colliders and GUI elements
namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled = true;
		public Material[] sharedMaterials = new Material[0];

		//reading gives this renderer its own copy of a shared material
		public Material material
		{
			get { return Own(0); }
			set { sharedMaterials[0] = value; }
		}

		public Material[] materials
		{
			get
			{
				for(int i = 0; i < sharedMaterials.Length; i++)
				{
					Own(i);
				}
				return (Material[])sharedMaterials.Clone();
			}
			set { sharedMaterials = (Material[])value.Clone(); }
		}

		Material Own(int i)
		{
			if(sharedMaterials[i].owner != this)
			{
				sharedMaterials[i] = new Material(sharedMaterials[i]) { owner = this };
			}
			return sharedMaterials[i];
		}

		internal override Component Copy()
		{
			Renderer copy = (Renderer)base.Copy();
			copy.sharedMaterials = (Material[])sharedMaterials.Clone();
			return copy;
		}
	}

	public class Material : Object
	{
		internal Renderer owner;
		public Color color = Color.white;
		public Texture mainTexture;
		public Vector2 mainTextureOffset;
		public Vector2 mainTextureScale = new Vector2(1f, 1f);

		public Material(string name)
		{
			this.name = name;
		}

		public Material(Material source)
		{
			name = source.name;
			color = source.color;
			mainTexture = source.mainTexture;
			mainTextureOffset = source.mainTextureOffset;
			mainTextureScale = source.mainTextureScale;
		}
	}

	//blank placeholders
	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
		/// <summary>
		/// The width and height are ignored here, while Unity's Texture2D keeps them as its size.
		/// </summary>
		public Texture2D(int width, int height)
		{
		}
	}

	//orthographic, looking along +z from its object's position, centred on the screen
	public class Camera : Behaviour
	{
		public const float pixelsPerUnit = 80f;

		public Ray ScreenPointToRay(Vector3 point)
		{
			Vector3 origin = transform.position;
			// Only the camera position and a fixed 80 pixels per unit are used, whereas Unity
			// derives the ray from the camera's rotation and projection settings.
			return new Ray(new Vector3(origin.x + (point.x - Screen.width / 2f) / pixelsPerUnit,
				origin.y + (point.y - Screen.height / 2f) / pixelsPerUnit, origin.z), new Vector3(0f, 0f, 1f));
		}

		public Vector3 WorldToScreenPoint(Vector3 point)
		{
			Vector3 origin = transform.position;
			return new Vector3((point.x - origin.x) * pixelsPerUnit + Screen.width / 2f,
				(point.y - origin.y) * pixelsPerUnit + Screen.height / 2f, point.z - origin.z);
		}
	}

	//a sphere round its object's position
	public class Collider : Component
	{
		public float radius = 0.5f;
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
	}

	public static class Physics
	{
		//the nearest collider that the ray passes through
		public static bool Raycast(Ray ray, out RaycastHit hit, float distance)
		{
			hit = new RaycastHit();
			float nearest = distance;
			foreach(GameObject go in Host.objects)
			{
				Collider collider = go.GetComponent<Collider>();
				if(collider == null || !go.activeInHierarchy)
				{
					continue;
				}
				Vector3 centre = go.transform.position;
				float dx = centre.x - ray.origin.x, dy = centre.y - ray.origin.y, dz = centre.z - ray.origin.z;
				if(dx * dx + dy * dy <= collider.radius * collider.radius && dz >= 0f && dz <= nearest)
				{
					nearest = dz;
					hit.collider = collider;
					// The hit point is at the collider centre's depth and the ray direction is
					// never read. Unity reports the point where the ray meets the collider's
					// surface.
					hit.point = new Vector3(ray.origin.x, ray.origin.y, centre.z);
				}
			}
			return hit.collider != null;
		}
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public int fontSize;
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
	}
}
