// Stand-in for the Unity 4 engine (not Unity's code): GUI, time, input, the application, PlayerPrefs,
// and the phone's parts. The vibrator and the Android ad bridge are devices and services that are not
// rebuilt: their calls are only recorded.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class Texture : Object
	{
		public int width, height;

		public Texture(string name, int width, int height)
		{
			this.name = name;
			this.width = width;
			this.height = height;
		}
	}

	public class GUISkin
	{
	}

	public class GUIStyle
	{
		public static GUIStyle none = new GUIStyle();
	}

	public enum ScaleMode { ScaleToFit }

	public enum EventType { Layout, Repaint }

	public class Event
	{
		public static Event current;
		public EventType type;
	}

	public static class GUI
	{
		public static Matrix4x4 matrix;
		public static GUISkin skin;

		public static bool Button(Rect position, string text)
		{
			return Motor.Boton(position, text);
		}

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			return Motor.Boton(position, text);
		}

		public static bool Button(Rect position, Texture image, GUIStyle style)
		{
			return Motor.Boton(position, "[" + image.name + "]");
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			Motor.pantalla.Add("imagen " + image.name);
		}

		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode)
		{
			DrawTexture(position, image);
		}
	}

	// Areas only group the layout; they neither move nor clip what is drawn here.
	public static class GUILayout
	{
		public static void BeginArea(Rect screenRect)
		{
		}

		public static void EndArea()
		{
		}
	}

	public static class Screen
	{
		public static int width { get { return 800; } }
		public static int height { get { return 480; } }
	}

	public static class Time
	{
		public static float deltaTime { get { return Motor.paso; } }
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key)
		{
			return Motor.teclas.Contains(key);
		}
	}

	public static class Application
	{
		public static void Quit()
		{
			Motor.Registrar("salir");
			Motor.salio = true;
		}

		// The named scene is made anew at the end of the frame.
		public static void LoadLevel(string name)
		{
			Motor.Registrar("nivel " + name);
			Motor.nivelPedido = name;
		}
	}

	// A real store, kept in the plain file Motor.archivoPrefs, one key=value a line.
	public static class PlayerPrefs
	{
		static Dictionary<string, int> Leer()
		{
			if (!File.Exists(Motor.archivoPrefs))
				return new Dictionary<string, int>();
			return File.ReadAllLines(Motor.archivoPrefs).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]));
		}

		public static int GetInt(string key)
		{
			int valor;
			Leer().TryGetValue(key, out valor);
			return valor;
		}

		public static void SetInt(string key, int value)
		{
			Dictionary<string, int> datos = Leer();
			datos[key] = value;
			File.WriteAllLines(Motor.archivoPrefs, datos.Select(p => p.Key + "=" + p.Value));
		}
	}

	public static class Handheld
	{
		public static void Vibrate()
		{
			Motor.Registrar("vibra");
		}
	}

	public class AndroidJavaObject
	{
		protected string clase;

		public void CallStatic(string methodName, params object[] args)
		{
			Motor.Registrar("java " + clase + "." + methodName);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className)
		{
			clase = className;
		}
	}
}
