// Stand-in only, no member of the engine's API: the host's part that Unity plays, for the example and
// the tests. It clears the scene as a scene load does, runs frames at a fixed step (Start before a
// component's first Update, then Update, due Invokes and coroutines) and sets the input for the next frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		public const float Step = 1f / 60f;
		public static string requestedLevel;
		internal static List<(MonoBehaviour owner, string method, float at)> invokes = new List<(MonoBehaviour, string, float)>();
		static List<(MonoBehaviour owner, IEnumerator routine, float wakeAt)> routines = new List<(MonoBehaviour, IEnumerator, float)>();
		static Vector3 nextMouse;
		static bool nextHeld;
		static Touch[] nextTouches = new Touch[0];

		public static void LoadScene()
		{
			foreach (GameObject g in GameObject.scene.ToList())
				Destroy(g);
			invokes.Clear();
			routines.Clear();
		}

		public static void SetMouse(Vector3 position, bool held)
		{
			nextMouse = position;
			nextHeld = held;
		}

		public static void SetTouches(params Touch[] touches) => nextTouches = touches;

		public static void Run(float seconds)
		{
			for (int i = (int)Math.Round(seconds / Step); i > 0; i--)
				Frame();
		}

		public static void Frame()
		{
			// Every frame lasts exactly Step here, unlike Unity, where deltaTime is the measured
			// length of the last frame.
			Time.deltaTime = Step;
			Time.time += Step;
			Time.realtimeSinceStartup += Step;
			Input.wasHeld = Input.held;
			Input.held = nextHeld;
			Input.mousePosition = nextMouse;
			Input.touches = nextTouches;
			nextTouches = new Touch[0];

			List<MonoBehaviour> live = GameObject.scene.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
			foreach (MonoBehaviour b in live)
			{
				if (b.started || b.destroyed) continue;
				b.started = true;
				if (Send(b, "Start") is IEnumerator routine)
					Resume(b, routine);
			}
			foreach (MonoBehaviour b in live)
				if (!b.destroyed) Send(b, "Update");
			foreach (var call in invokes.Where(i => i.at <= Time.time).ToList())
			{
				invokes.Remove(call);
				if (!call.owner.destroyed) Send(call.owner, call.method);
			}
			foreach (var r in routines.Where(r => r.wakeAt <= Time.time).ToList())
			{
				routines.Remove(r);
				if (!r.owner.destroyed) Resume(r.owner, r.routine);
			}
		}

		static void Resume(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext())
				routines.Add((owner, routine, Time.time + (routine.Current is WaitForSeconds w ? w.seconds : 0f)));
		}

		internal static object Send(Component c, string method) =>
			c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null)?.Invoke(c, null);

		/// <summary>
		/// Destroy takes effect at once here and sends only OnDisable, unlike Unity, which delays
		/// destruction until after the current frame's updates and also sends OnDestroy.
		/// </summary>
		internal static void Destroy(Object obj)
		{
			if (obj is GameObject g)
			{
				GameObject.scene.Remove(g);
				foreach (Component c in g.components.ToList())
					Destroy(c);
				g.destroyed = true;
			}
			else if (obj is Component c)
			{
				if (c is MonoBehaviour)
					Send(c, "OnDisable");
				c.gameObject.components.Remove(c);
				c.destroyed = true;
			}
		}
	}
}
