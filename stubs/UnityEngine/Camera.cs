// Stand-in for Unity's Camera: an orthographic view (orthographicSize is half its height) looking along its forward axis.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		// The first active camera tagged "MainCamera".
		public static Camera main
		{
			get
			{
				foreach (var go in Engine.objects)
					if (go.tag == "MainCamera" && go.activeInHierarchy && go.GetComponent<Camera>() is Camera cam && cam.enabled) return cam;
				return null;
			}
		}

		float aspect { get { return (float)Screen.width / Screen.height; } }

		// Screen pixels to the camera's plane: x right and y up from its centre, in world units.
		Vector3 Offset(Vector3 screen)
		{
			return new Vector3((screen.x / Screen.width * 2 - 1) * orthographicSize * aspect, (screen.y / Screen.height * 2 - 1) * orthographicSize, 0);
		}

		public Ray ScreenPointToRay(Vector3 screen)
		{
			Quaternion r = transform.rotation;
			return new Ray(transform.position + r * Offset(screen), r * Vector3.forward);
		}
		public Vector3 ViewportToScreenPoint(Vector3 viewport)
		{
			return new Vector3(viewport.x * Screen.width, viewport.y * Screen.height, viewport.z);
		}
		public Vector3 ViewportToWorldPoint(Vector3 viewport)
		{
			Vector3 screen = ViewportToScreenPoint(viewport);
			return transform.position + transform.rotation * (Offset(screen) + new Vector3(0, 0, viewport.z));
		}
		public Vector3 WorldToScreenPoint(Vector3 world)
		{
			Vector3 local = Quaternion.Inverse(transform.rotation) * (world - transform.position);
			return new Vector3((local.x / (orthographicSize * aspect) + 1) / 2 * Screen.width, (local.y / orthographicSize + 1) / 2 * Screen.height, local.z);
		}
		internal bool InView(Vector3 world)
		{
			Vector3 p = WorldToScreenPoint(world);
			return p.x >= 0 && p.x <= Screen.width && p.y >= 0 && p.y <= Screen.height;
		}
	}
}
