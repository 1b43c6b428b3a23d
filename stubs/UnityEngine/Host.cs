// stand-in for the Unity engine: the host's side, which builds levels, runs frames, places input and reads back what was drawn
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		public class Control
		{
			public string kind, text, style;
			public Rect rect;
		}

		static Dictionary<string, Action> builders = new Dictionary<string, Action>();
		public static List<GameObject> objects = new List<GameObject>();
		public static List<Control> controls = new List<Control>();
		public static List<string> errors = new List<string>();
		internal static string nextLevel, typed;
		static Vector2? click;
		static GameObject pressedObject;

		public static void Register(string level, Action build)
		{
			builders[level] = build;
		}

		//every object but those kept goes, then the level is built and its scripts wake
		public static void LoadLevel(string level)
		{
			foreach(GameObject go in objects.ToArray())
			{
				if(!go.transform.Root().gameObject.kept)
				{
					Remove(go);
				}
			}
			Application.loadedLevelName = level;
			Action build;
			if(builders.TryGetValue(level, out build))
			{
				build();
			}
			foreach(GameObject go in objects.ToArray())
			{
				Wake(go);
			}
		}

		//a clean start: no objects, prefs, input or errors
		public static void Reset()
		{
			foreach(GameObject go in objects.ToArray())
			{
				Remove(go);
			}
			errors.Clear();
			PlayerPrefs.DeleteAll();
			Input.held = false;
			Input.touches.Clear();
			nextLevel = typed = null;
			click = null;
		}

		public static void Frame()
		{
			Time.time += Time.deltaTime;
			Each("Start");
			Each("FixedUpdate");
			Each("Update");
			Each(null);
			Each("LateUpdate");
			controls.Clear();
			Each("OnGUI");
			click = null;
			Input.pressed = Input.released = false;
			if(nextLevel != null)
			{
				string level = nextLevel;
				nextLevel = null;
				LoadLevel(level);
			}
		}

		//presses the mouse on an active object: its scripts get OnMouseDown
		public static bool Press(string name)
		{
			pressedObject = GameObject.Find(name);
			if(pressedObject != null)
			{
				Input.held = Input.pressed = true;
				Send(pressedObject, "OnMouseDown");
			}
			return pressedObject != null;
		}

		public static void Release()
		{
			Input.held = false;
			Input.released = true;
			Send(pressedObject, "OnMouseUp");
		}

		//a click at a GUI point, pixels from the top left, in the next frame
		public static void Click(float x, float y)
		{
			click = new Vector2(x, y);
		}

		//text for the next GUI.TextField
		public static void Type(string text)
		{
			typed = text;
		}

		public static void Mouse(Vector3 position, bool held)
		{
			Input.mousePosition = position;
			Input.pressed = held && !Input.held;
			Input.released = !held && Input.held;
			Input.held = held;
		}

		public static void Touches(params Touch[] touches)
		{
			Input.touches = new List<Touch>(touches);
		}

		internal static bool TakeClick(Rect rect, out Vector2 point)
		{
			point = click ?? new Vector2();
			if(click == null || !rect.Contains(point))
			{
				return false;
			}
			click = null;
			return true;
		}

		internal static void Draw(string kind, Rect rect, string text, GUIStyle style)
		{
			controls.Add(new Control { kind = kind, rect = rect, text = text, style = style == null ? null : style.name });
		}

		internal static void Add(GameObject go)
		{
			objects.Add(go);
			foreach(Transform child in go.transform)
			{
				Add(child.gameObject);
			}
			Wake(go);
		}

		//its scripts get OnDisable as they go
		internal static void Remove(GameObject go)
		{
			if(go.activeInHierarchy && !go.destroyed)
			{
				Send(go, "OnDisable");
			}
			go.destroyed = true;
			objects.Remove(go);
			foreach(Transform child in go.transform)
			{
				Remove(child.gameObject);
			}
			go.transform.parent = null;
		}

		//awake and enable the scripts of an active object and its children
		internal static void Wake(GameObject go)
		{
			if(!go.activeInHierarchy)
			{
				return;
			}
			foreach(Component component in go.components.ToArray())
			{
				MonoBehaviour script = component as MonoBehaviour;
				if(script != null && !script.awoken)
				{
					script.awoken = true;
					Call(script, "Awake");
					Call(script, "OnEnable");
				}
			}
			foreach(Transform child in go.transform)
			{
				Wake(child.gameObject);
			}
		}

		//runs a message on the enabled scripts of active objects; null runs the coroutines
		static void Each(string method)
		{
			foreach(GameObject go in objects.ToArray())
			{
				foreach(Component component in go.components.ToArray())
				{
					MonoBehaviour script = component as MonoBehaviour;
					if(script == null || go.destroyed || !go.activeInHierarchy || !script.enabled || !script.awoken
						|| script.started == (method == "Start"))
					{
						continue;
					}
					if(method == "Start")
					{
						script.started = true;
					}
					if(method != null)
					{
						Call(script, method);
						continue;
					}
					foreach(Coroutine routine in script.routines.ToArray())
					{
						if(Time.time >= routine.wakeTime - 0.001f)
						{
							try
							{
								if(!routine.Step())
								{
									script.routines.Remove(routine);
								}
							}
							catch(Exception e)
							{
								script.routines.Remove(routine);
								Error(script, "coroutine", e);
							}
						}
					}
				}
			}
		}

		static void Send(GameObject go, string method)
		{
			foreach(Component component in go.components.ToArray())
			{
				MonoBehaviour script = component as MonoBehaviour;
				if(script != null && script.enabled && script.awoken)
				{
					Call(script, method);
				}
			}
		}

		//found by name, as Unity does, private or not
		static void Call(MonoBehaviour script, string method)
		{
			MethodInfo info = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
				null, System.Type.EmptyTypes, null);
			if(info == null)
			{
				return;
			}
			try
			{
				info.Invoke(script, null);
			}
			catch(TargetInvocationException e)
			{
				Error(script, method, e.InnerException);
			}
		}

		//one error line, and the frame goes on
		static void Error(MonoBehaviour script, string method, Exception e)
		{
			string line = "error: " + script.GetType().Name + "." + method + ": " + e.GetType().Name + ": " + e.Message;
			errors.Add(line);
			Console.WriteLine(line);
		}
	}
}
