// The engine's own part of the Unity stand-in, not Unity's API: it runs the frames of the scene, takes
// a tap, a key and two objects touching for the next frame, and records what a player would see and
// hear. The scripts' methods are found by name, as Unity does.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Motor
	{
		public const float paso = 0.02f;
		public static string archivoPrefs = "PlayerPrefs.txt";
		public static List<GameObject> objetos = new List<GameObject>();
		// Sounds, vibrations, animations, objects made and destroyed, level loads, quit, Java calls.
		public static List<string> sucesos = new List<string>();
		// The pictures drawn and the buttons shown in the last frame.
		public static List<string> pantalla = new List<string>();
		public static bool salio;
		// Makes a scene by its name.
		public static Func<string, List<GameObject>> niveles;
		internal static string nivelPedido;
		internal static List<KeyCode> teclas = new List<KeyCode>();
		static float[] toque;
		static List<GameObject[]> contactos = new List<GameObject[]>();
		static List<GameObject> creados = new List<GameObject>(), destruidos = new List<GameObject>();

		public static void Registrar(string suceso)
		{
			sucesos.Add(suceso);
		}

		public static void Tocar(float x, float y)
		{
			toque = new float[] { x, y };
		}

		public static void Tecla(KeyCode tecla)
		{
			teclas.Add(tecla);
		}

		public static void Contacto(GameObject a, GameObject b)
		{
			contactos.Add(new GameObject[] { a, b });
		}

		public static void Cuadro()
		{
			List<GameObject> escena = new List<GameObject>(objetos);
			escena.ForEach(o => Llamar(o, "Start"));
			foreach (GameObject[] c in contactos)
			{
				foreach (string metodo in new string[] { "OnTriggerEnter", "OnTriggerStay" })
				{
					Llamar(c[0], metodo, Colisionador(c[1]));
					Llamar(c[1], metodo, Colisionador(c[0]));
				}
			}
			escena.ForEach(o => Llamar(o, "Update"));
			// As in Unity, OnGUI runs once for each GUI event of the frame: the layout, then the repaint,
			// which is what the screen shows.
			foreach (EventType tipo in new EventType[] { EventType.Layout, EventType.Repaint })
			{
				Event.current = new Event { type = tipo };
				pantalla.Clear();
				escena.ForEach(o => Llamar(o, "OnGUI"));
			}
			foreach (GameObject o in destruidos)
			{
				objetos.Remove(o);
				Registrar("destruido " + o.name);
			}
			creados.ForEach(o => Registrar("creado " + o.name));
			destruidos.Clear();
			creados.Clear();
			contactos.Clear();
			teclas.Clear();
			toque = null;
			if (nivelPedido != null)
			{
				objetos = niveles(nivelPedido);
				nivelPedido = null;
			}
		}

		internal static void Crear(GameObject o)
		{
			objetos.Add(o);
			creados.Add(o);
		}

		internal static void Destruir(GameObject o)
		{
			if (!destruidos.Contains(o))
				destruidos.Add(o);
		}

		// A button takes the frame's tap when it falls inside it, through GUI.matrix.
		internal static bool Boton(Rect r, string etiqueta)
		{
			pantalla.Add("boton " + etiqueta);
			Matrix4x4 m = GUI.matrix;
			float x = r.x * m.s.x + m.t.x, y = r.y * m.s.y + m.t.y;
			if (toque == null || toque[0] < x || toque[1] < y || toque[0] > x + r.width * m.s.x || toque[1] > y + r.height * m.s.y)
				return false;
			toque = null;
			return true;
		}

		static Collider Colisionador(GameObject o)
		{
			return o.GetComponent<Collider>() ?? o.AddComponent<Collider>();
		}

		static void Llamar(GameObject o, string metodo, params object[] argumentos)
		{
			foreach (Component c in o.componentes.ToArray())
			{
				if (!o.active)
					return;
				if (metodo == "Start")
				{
					if (c.iniciado)
						continue;
					c.iniciado = true;
				}
				MethodInfo m = c.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (m != null)
					m.Invoke(c, argumentos);
			}
		}
	}
}
