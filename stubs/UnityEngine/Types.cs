// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.SceneManagement): not
// the engine, only the members that the game's scripts, the start and the tests call. There is no
// renderer, physics or browser here: animations, links and scene loads are printed.
using System;
using System.Globalization;
using System.Linq;

namespace UnityEngine
{
	/// <summary>A point in the world or on the screen.</summary>
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z){
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public override string ToString(){
			return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}

	/// <summary>The pointer, placed by the host.</summary>
	public static class Input
	{
		public static Vector3 mousePosition;
	}

	/// <summary>The console.</summary>
	public static class Debug
	{
		public static void Log(object message){
			Console.WriteLine(message);
		}
	}

	/// <summary>The player's system.</summary>
	public static class Application
	{
		public static void OpenURL(string url){
			Console.WriteLine("OpenURL " + url);
		}
	}

	/// <summary>A camera; a screen point maps to the world as the camera's position plus the point.</summary>
	public class Camera : Component
	{
		/// <summary>The first active camera tagged "MainCamera".</summary>
		public static Camera main {
			get { return Engine.objects.Where(o => o.tag == "MainCamera" && o.activeInHierarchy).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
		}

		public Vector3 ScreenToWorldPoint(Vector3 position){
			return transform.TransformPoint(position.x, position.y, position.z);
		}
	}

	public class Collider2D : Component
	{
	}

	public class BoxCollider2D : Collider2D
	{
	}

	public class PolygonCollider2D : Collider2D
	{
	}

	/// <summary>Plays nothing: each trigger is printed with its object's name.</summary>
	public class Animator : Component
	{
		public void SetTrigger(string name){
			Console.WriteLine(gameObject.name + ": trigger " + name);
		}
	}

	public class Animation : Component
	{
	}

	/// <summary>What a coroutine yields to wait.</summary>
	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds){
			this.seconds = seconds;
		}
	}

	public abstract class PropertyAttribute : Attribute
	{
	}

	public sealed class TooltipAttribute : PropertyAttribute
	{
		public TooltipAttribute(string tooltip){
		}
	}

	public sealed class ExecuteInEditMode : Attribute
	{
	}

	public sealed class DisallowMultipleComponent : Attribute
	{
	}

	public sealed class RequireComponent : Attribute
	{
		public RequireComponent(Type requiredComponent){
		}
	}
}

namespace UnityEngine.UI
{
	/// <summary>A text on screen.</summary>
	public class Text : Component
	{
		public string text = "";
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
	}

	/// <summary>Scenes are not written, so a loaded scene brings no objects: it destroys those not kept.</summary>
	public static class SceneManager
	{
		internal static string activeScene = "";

		public static Scene GetActiveScene(){
			return new Scene { name = activeScene };
		}

		public static void LoadScene(string sceneName){
			foreach (var go in Engine.objects.ToArray()) {
				if (go.transform.parent == null && !go.kept) {
					Object.Destroy(go);
				}
			}
			activeScene = sceneName;
			Console.WriteLine("Scene loaded: " + sceneName);
		}
	}
}
