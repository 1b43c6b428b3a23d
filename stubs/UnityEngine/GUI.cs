// stand-in for the Unity engine: the immediate-mode GUI, which records each control drawn for the host
using System.Collections.Generic;

namespace UnityEngine
{
	public static class GUI
	{
		public static Color contentColor = Color.white;

		public static void Box(Rect position, string text)
		{
			Box(position, text, null);
		}

		public static void Box(Rect position, string text, GUIStyle style)
		{
			Host.Draw("box", position, text, style);
		}

		public static bool Button(Rect position, string text)
		{
			return Button(position, text, null);
		}

		//true once for the first button drawn where the host clicked
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Host.Draw("button", position, text, style);
			Vector2 point;
			return Host.TakeClick(position, out point);
		}

		//the value at the click, min at the left edge and max at the right
		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue, GUIStyle slider, GUIStyle thumb)
		{
			Vector2 point;
			if(Host.TakeClick(position, out point))
			{
				value = leftValue + (point.x - position.x) / position.width * (rightValue - leftValue);
			}
			Host.Draw("slider", position, value.ToString("F0"), slider);
			return value;
		}

		//the text that the host typed, else its own
		public static string TextField(Rect position, string text, GUIStyle style)
		{
			if(Host.typed != null)
			{
				text = Host.typed;
				Host.typed = null;
			}
			Host.Draw("textfield", position, text, style);
			return text;
		}
	}

	public class GUISkin : Object
	{
		Dictionary<string, GUIStyle> styles = new Dictionary<string, GUIStyle>();

		//a style per name, made on first use
		public GUIStyle GetStyle(string styleName)
		{
			GUIStyle style;
			if(!styles.TryGetValue(styleName, out style))
			{
				style = styles[styleName] = new GUIStyle { name = styleName };
			}
			return style;
		}
	}

	public class GUIStyle
	{
		public string name;
		public int fontSize;
	}

	public enum EventType { Repaint }

	//the stand-in's one OnGUI pass a frame is a repaint
	public class Event
	{
		public static Event current = new Event();
		public EventType type = EventType.Repaint;
	}

	public static class Graphics
	{
		//draws nothing
		public static void DrawTexture(Rect screenRect, Texture texture, Rect sourceRect, int leftBorder, int rightBorder, int topBorder, int bottomBorder, Material mat)
		{
		}
	}
}
