// Stand-in for the Unity 4 engine (not Unity's code): objects, components and their transforms, with
// only the members that the game's scripts call.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		// Copies the object with its components; the copy joins the scene.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject modelo = (GameObject)original;
			GameObject copia = new GameObject(modelo.name + "(Clone)") { tag = modelo.tag, active = modelo.active };
			foreach (Component c in modelo.componentes)
				copia.componentes.Add(c.Copiar(copia));
			copia.transform.position = position;
			copia.transform.rotation = rotation;
			Motor.Crear(copia);
			return copia;
		}

		// Takes effect at the end of the frame.
		public static void Destroy(Object obj)
		{
			Motor.Destruir((GameObject)obj);
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool active = true;
		public Transform transform;
		// The engine's part, not Unity's API: the components in the order they were added.
		public List<Component> componentes = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
		}

		public GameObject gameObject { get { return this; } }

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T { gameObject = this };
			componentes.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)componentes.Find(c => c is T);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		internal bool iniciado;

		public Transform transform { get { return gameObject.transform; } }
		public Light light { get { return gameObject.GetComponent<Light>(); } }
		public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }
		public Animation animation { get { return gameObject.GetComponent<Animation>(); } }

		internal Component Copiar(GameObject otro)
		{
			Component c = (Component)MemberwiseClone();
			c.gameObject = otro;
			return c;
		}
	}

	public class MonoBehaviour : Component
	{
	}

	public class Collider : Component
	{
	}

	// Keeps the facing as Euler angles in degrees; Rotate adds to them, which is exact for the turns
	// about one axis that the scripts make.
	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 eulerAngles;

		public Quaternion rotation
		{
			get { return new Quaternion { angulos = eulerAngles }; }
			set { eulerAngles = value.angulos; }
		}

		// Moves in the object's own axes.
		public void Translate(float x, float y, float z)
		{
			Vector3 d = rotation * new Vector3(x, y, z);
			position = new Vector3(position.x + d.x, position.y + d.y, position.z + d.z);
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			eulerAngles = new Vector3(eulerAngles.x + xAngle, eulerAngles.y + yAngle, eulerAngles.z + zAngle);
		}
	}

	public class Light : Component
	{
		public float intensity;
	}

	public class AudioClip : Object
	{
		public AudioClip(string name)
		{
			this.name = name;
		}
	}

	public class AudioSource : Component
	{
		public void PlayOneShot(AudioClip clip)
		{
			Motor.Registrar("sonido " + clip.name);
		}
	}

	public class Animation : Component
	{
		public bool Play(string animation)
		{
			Motor.Registrar("animacion " + animation + " en " + gameObject.name);
			return true;
		}
	}
}
