// Stand-in for the Unity engine's scene list and frame loop (UnityEngine.SceneManagement), the host side that the
// example and the tests drive: Scenes maps a build index to the method that builds that scene, Frame runs one frame.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement {

	public static class SceneManager {
		public static readonly Dictionary<int, Action> Scenes = new Dictionary<int, Action>();
		// The objects of the scene that is loaded.
		public static readonly List<GameObject> Objects = new List<GameObject>();
		internal static int pending = -1;
		internal static readonly List<Timer> invokes = new List<Timer>();
		internal static readonly List<Routine> routines = new List<Routine>();
		static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		internal class Timer {
			public MonoBehaviour script;
			public string method;
			public float due;
		}

		internal class Routine {
			public MonoBehaviour script;
			public string method;
			public IEnumerator steps;
			public float resume;

			// Runs to the next yield: WaitForSeconds waits in scaled time, anything else waits one frame.
			public void Step () {
				if (!steps.MoveNext())
					routines.Remove(this);
				else
					resume = Time.time + (steps.Current is WaitForSeconds wait ? wait.seconds : 0);
			}
		}

		// One frame of deltaTime seconds, with key down during it: Start, triggers, Invokes, coroutines, Update,
		// then the scene that LoadLevel asked for.
		public static void Frame (float deltaTime, KeyCode key = KeyCode.None) {
			Time.deltaTime = deltaTime * Time.timeScale;
			Time.time += Time.deltaTime;
			Input.down = key;
			EachScript(s => { if (!s.started) { s.started = true; s.Send("Start"); } });
			Triggers();
			foreach (Timer timer in invokes.FindAll(t => t.due <= Time.time)) {
				invokes.Remove(timer);
				timer.script.Send(timer.method);
			}
			foreach (Routine routine in routines.ToArray())
				if (routines.Contains(routine) && routine.resume <= Time.time)
					routine.Step();
			EachScript(s => { if (s.started) s.Send("Update"); });
			Input.down = KeyCode.None;
			if (pending >= 0) {
				Objects.Clear();
				invokes.Clear();
				routines.Clear();
				touching.Clear();
				int index = pending;
				pending = -1;
				Scenes[index]();
			}
		}

		static void EachScript (Action<MonoBehaviour> call) {
			foreach (GameObject g in Objects.ToArray())
				foreach (Component component in g.components.ToArray())
					if (component is MonoBehaviour script && script.enabled && g.activeInHierarchy)
						call(script);
		}

		// Sends OnTriggerEnter and OnTriggerExit to both objects when two enabled boxes start or stop overlapping.
		static void Triggers () {
			List<Collider> colliders = new List<Collider>();
			foreach (GameObject g in Objects)
				if (g.activeInHierarchy)
					colliders.AddRange(g.components.FindAll(c => c is Collider box && box.enabled).ConvertAll(c => (Collider)c));
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
					if (Overlap(colliders[i], colliders[j]))
						now.Add((colliders[i], colliders[j]));
			foreach ((Collider a, Collider b) in now)
				if (!touching.Contains((a, b)))
					Message("OnTriggerEnter", a, b);
			foreach ((Collider a, Collider b) in touching)
				if (!now.Contains((a, b)))
					Message("OnTriggerExit", a, b);
			touching.Clear();
			touching.UnionWith(now);
		}

		static bool Overlap (Collider a, Collider b) {
			Vector3 d = a.transform.position - b.transform.position;
			return Math.Abs(d.x) * 2 < a.size.x + b.size.x && Math.Abs(d.y) * 2 < a.size.y + b.size.y && Math.Abs(d.z) * 2 < a.size.z + b.size.z;
		}

		static void Message (string method, Collider a, Collider b) {
			a.gameObject.Send(method, b);
			b.gameObject.Send(method, a);
		}
	}
}
