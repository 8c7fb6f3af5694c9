// Stand-in for the Unity engine (UnityEngine): not the engine, only the members that the
// game's scripts, the start and the tests call. The frame loop, for the host alone.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	/// <summary>
	/// What the engine does between the scripts' calls: frames of 20 ms that run Starts, due
	/// Invokes in time order, coroutines and end-of-frame destroys. Only the host calls it.
	/// </summary>
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<(MonoBehaviour script, string method, long due)> invokes = new List<(MonoBehaviour, string, long)>();
		internal static readonly List<(MonoBehaviour script, IEnumerator routine, long due)> coroutines = new List<(MonoBehaviour, IEnumerator, long)>();
		internal static readonly List<GameObject> toDestroy = new List<GameObject>();
		internal static long now;
		const long FrameMilliseconds = 20;

		internal static long Milliseconds(float seconds){
			return (long)Math.Round(seconds * 1000);
		}

		/// <summary>Lets seconds of frames pass, one frame at least, calling afterEachFrame after each.</summary>
		public static void Run(float seconds, Action afterEachFrame = null){
			for (long frames = Math.Max(1, Milliseconds(seconds) / FrameMilliseconds); frames > 0; frames--) {
				Frame();
				afterEachFrame?.Invoke();
			}
		}

		/// <summary>Destroys every object, kept ones too, and sets the clock back to zero.</summary>
		public static void Reset(){
			foreach (var go in objects.ToArray()) {
				Kill(go);
			}
			invokes.Clear();
			coroutines.Clear();
			toDestroy.Clear();
			now = 0;
			SceneManager.activeScene = "";
		}

		static void Frame(){
			now += FrameMilliseconds;
			for (bool any = true; any; ) {
				any = false;
				foreach (var script in behaviours.ToArray()) {
					if (!script.started && !script.destroyed && script.gameObject.activeInHierarchy) {
						script.started = any = true;
						script.Call("Start");
					}
				}
			}
			while (true) {
				var due = invokes.Where(i => i.due <= now).OrderBy(i => i.due).FirstOrDefault();
				if (due.script is null) {
					break;
				}
				invokes.Remove(due);
				if (!due.script.destroyed && !due.script.Call(due.method)) {
					Debug.Log("Trying to Invoke method: " + due.script.GetType().Name + "." + due.method + " couldn't be called.");
				}
			}
			foreach (var coroutine in coroutines.ToArray()) {
				if (coroutine.script.destroyed || !coroutine.script.gameObject.activeInHierarchy) {
					coroutines.Remove(coroutine);
				} else if (coroutine.due <= now) {
					coroutines.Remove(coroutine);
					Step(coroutine.script, coroutine.routine);
				}
			}
			foreach (var go in toDestroy.ToArray()) {
				Kill(go);
			}
			toDestroy.Clear();
		}

		internal static void Enable(GameObject go){
			foreach (var script in go.GetComponents<MonoBehaviour>()) {
				script.Wake();
			}
			foreach (var child in go.transform.children.ToArray()) {
				if (child.gameObject.activeSelf) {
					Enable(child.gameObject);
				}
			}
		}

		internal static void Step(MonoBehaviour script, IEnumerator routine){
			bool more = false;
			Catch(() => more = routine.MoveNext());
			if (more) {
				coroutines.Add((script, routine, now + (routine.Current is WaitForSeconds wait ? Milliseconds(wait.seconds) : 0)));
			}
		}

		/// <summary>What a script throws is logged and the game goes on, as in Unity.</summary>
		internal static void Catch(Action action){
			try {
				action();
			} catch (Exception e) {
				var thrown = e is TargetInvocationException ? e.InnerException : e;
				Debug.Log(thrown.GetType().Name + ": " + thrown.Message);
			}
		}

		static void Kill(GameObject go){
			foreach (var child in go.transform.children.ToArray()) {
				Kill(child.gameObject);
			}
			go.destroyed = go.transform.destroyed = true;
			foreach (var component in go.GetComponents<Component>()) {
				if (component is MonoBehaviour script && script.awoken) {
					script.Call("OnDestroy");
				}
				component.destroyed = true;
				behaviours.Remove(component as MonoBehaviour);
			}
			go.transform.parent = null;
			objects.Remove(go);
		}
	}
}
