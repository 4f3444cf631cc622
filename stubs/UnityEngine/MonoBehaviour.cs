// Stand-in for the Unity engine: MonoBehaviour, coroutines, Invoke and messages called by name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Gives scripts coroutines, delayed calls and messages called by name, all scheduled through
	/// Engine. A Coroutine keeps a stack of enumerators. Step advances the top one, pushes any
	/// IEnumerator it yields, pops finished ones, and stops at any other yielded value. Ready then
	/// checks that value each frame: a time, another coroutine, a load, a download, or just the
	/// next frame. Msg finds methods by reflection, caches them by type, name and arity, and fills
	/// a missing value-type argument with its default.
	/// </summary>
	public class MonoBehaviour : Behaviour
	{
		[NonSerialized] internal bool awoken, started, on;

		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartRoutine(this, routine, null); }
		public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
		public Coroutine StartCoroutine(string methodName, object value)
		{
			MethodInfo m = Msg.Find(GetType(), methodName, value);
			if (m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType))
			{
				Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
				return null;
			}
			var e = (IEnumerator)Msg.Invoke(this, m, value);
			return e == null ? null : Engine.StartRoutine(this, e, methodName);
		}
		public void StopCoroutine(string methodName) { Engine.StopRoutines(c => c.owner == this && c.name == methodName); }

		public void Invoke(string methodName, float time) { InvokeRepeating(methodName, time, -1f); }
		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.invokes.Add(new Engine.Invoker { owner = this, name = methodName, at = Engine.time + time, rate = repeatRate });
		}
		public void CancelInvoke(string methodName) { Engine.invokes.RemoveAll(i => i.owner == this && i.name == methodName); }

		public static void print(object message) { Debug.Log(message); }
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class AsyncOperation : YieldInstruction
	{
		public bool isDone { get; internal set; }
	}

	// A running coroutine: a stack of enumerators (a yielded IEnumerator runs nested) and what it waits for.
	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal string name;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal bool done;
		internal object wait;
		internal int frame;
		internal double until;

		internal bool Ready()
		{
			if (wait is WaitForSeconds) return Time.frameCount > frame && Engine.time + 1e-6 >= until;
			if (wait is Coroutine c) return c.done;
			if (wait is AsyncOperation a) return a.isDone;
			if (wait is WWW w) return w.isDone;
			return Time.frameCount > frame;
		}

		internal void Step()
		{
			while (!done)
			{
				IEnumerator top = stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e) { Msg.Report(e); done = true; return; }
				if (done) return;
				if (!more)
				{
					stack.Pop();
					if (stack.Count == 0) done = true;
					continue;
				}
				object y = top.Current;
				if (y is IEnumerator nested) { stack.Push(nested); continue; }
				wait = y;
				frame = Time.frameCount;
				if (y is WaitForSeconds ws) until = Engine.time + ws.seconds;
				return;
			}
		}
	}

	// Unity messages found by name on any visibility, inherited ones too.
	internal static class Msg
	{
		static readonly Dictionary<(Type, string, int), MethodInfo> cache = new Dictionary<(Type, string, int), MethodInfo>();
		const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		// arity -1: one parameter if such a method exists, else none.
		internal static MethodInfo Find(Type type, string name, int arity)
		{
			var key = (type, name, arity);
			if (cache.TryGetValue(key, out MethodInfo found)) return found;
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
			{
				MethodInfo[] ms = t.GetMethods(All).Where(m => m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length <= 1).ToArray();
				found = arity >= 0 ? ms.FirstOrDefault(m => m.GetParameters().Length == arity)
					: ms.FirstOrDefault(m => m.GetParameters().Length == 1) ?? ms.FirstOrDefault();
			}
			return cache[key] = found;
		}
		internal static MethodInfo Find(Type type, string name, object value) { return Find(type, name, -1); }

		internal static object Invoke(MonoBehaviour b, MethodInfo m, object value)
		{
			try
			{
				ParameterInfo[] ps = m.GetParameters();
				object[] args = ps.Length == 0 ? null : new[] { value ?? (ps[0].ParameterType.IsValueType ? Activator.CreateInstance(ps[0].ParameterType) : null) };
				return m.Invoke(b, args);
			}
			catch (Exception e) { Report(e); return null; }
		}

		// Calls a lifecycle message; a coroutine result (IEnumerator Start) is started.
		internal static void Call(MonoBehaviour b, string name, params object[] args)
		{
			MethodInfo m = Find(b.GetType(), name, args.Length);
			if (m == null) return;
			object r = Invoke(b, m, args.Length == 0 ? null : args[0]);
			if (r is IEnumerator e) Engine.StartRoutine(b, e, name);
		}

		// SendMessage: any arity up to one; an IEnumerator result runs as a coroutine.
		internal static bool Send(MonoBehaviour b, string name, object value)
		{
			MethodInfo m = Find(b.GetType(), name, value);
			if (m == null) return false;
			if (m.GetParameters().Length == 1 && value != null && !m.GetParameters()[0].ParameterType.IsInstanceOfType(value))
				m = Find(b.GetType(), name, 0) ?? m;
			object r = Invoke(b, m, value);
			if (r is IEnumerator e) Engine.StartRoutine(b, e, name);
			return true;
		}

		internal static void Report(Exception e)
		{
			while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
			// the game's frames only, as Unity's console shows them
			var lines = (e.StackTrace ?? "").Split('\n').Select(l => l.TrimEnd()).Where(l => !l.Contains(" System.Reflection.") && !l.Contains(" UnityEngine.") && !l.Contains(" InvokeStub_") && l.Length > 0);
			Engine.Log("Exception: " + e.GetType().Name + ": " + e.Message + string.Concat(lines.Select(l => "\n" + l)));
		}
	}
}
