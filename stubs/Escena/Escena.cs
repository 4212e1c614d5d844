// The player stand-in, not Unity's: it makes the game's scenes as the editor would have saved them
// (pictures and sounds are blank placeholders with a name and a size), runs their frames on the
// engine stand-in and plays them from commands typed one a line:
//   wait SECONDS, tap X Y (on the 800x480 screen), key escape, touch A B, set OBJECT FIELD VALUE.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;
using UnityEngine;

public static class Escena
{
	static int contados;

	public static void Main(string[] args)
	{
		Iniciar(args.Length > 0 ? args[0] : "LEVEL0");
		Console.Write(Informe());
		string linea;
		while (!Motor.salio && (linea = Console.ReadLine()) != null)
		{
			try
			{
				Console.Write(Ejecutar(linea));
			}
			catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
			{
				Console.WriteLine("no entiendo: " + linea);
			}
		}
	}

	// Starts the game on the named scene and runs its first frame.
	public static void Iniciar(string nivel)
	{
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Motor.niveles = Nivel;
		Motor.sucesos.Clear();
		Motor.salio = false;
		contados = 0;
		Motor.objetos = Nivel(nivel);
		Motor.Cuadro();
	}

	public static string Ejecutar(string linea)
	{
		string[] p = linea.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (p.Length == 0)
			return "";
		GameObject a = p.Length > 1 ? Buscar(p[1]) : null, b = p.Length > 2 ? Buscar(p[2]) : null;
		switch (p[0])
		{
			case "wait":
				for (int i = (int)Math.Round(float.Parse(p[1]) / Motor.paso); i > 0 && !Motor.salio; i--)
					Motor.Cuadro();
				break;
			case "tap":
				Motor.Tocar(float.Parse(p[1]), float.Parse(p[2]));
				Motor.Cuadro();
				break;
			case "key":
				if (p[1] != "escape")
					return "no conozco la tecla " + p[1] + "\n";
				Motor.Tecla(KeyCode.Escape);
				Motor.Cuadro();
				break;
			case "touch":
				if (a == null || b == null)
					return "no hay " + (a == null ? p[1] : p[2]) + "\n";
				Motor.Contacto(a, b);
				Motor.Cuadro();
				break;
			case "set":
				FieldInfo campo = null;
				Component script = a == null ? null : a.componentes.Find(c => (campo = c.GetType().GetField(p[2])) != null);
				if (script == null)
					return "no hay " + p[1] + " " + p[2] + "\n";
				campo.SetValue(script, Convert.ChangeType(p[3], campo.FieldType));
				break;
			default:
				return "no conozco " + p[0] + "\n";
		}
		return Informe();
	}

	static GameObject Buscar(string nombre)
	{
		return Motor.objetos.Find(o => o.name == nombre);
	}

	// What changed since the last report, and what the player sees now.
	static string Informe()
	{
		StringBuilder s = new StringBuilder();
		for (; contados < Motor.sucesos.Count; contados++)
			s.AppendLine(Motor.sucesos[contados]);
		GameObject heroe = Buscar("heroe"), sol = Buscar("sol");
		if (heroe != null)
			s.AppendLine("heroe " + heroe.transform.position + " mira " + heroe.transform.eulerAngles.y + ", camara " + Buscar("camara").transform.position);
		if (sol != null)
			s.AppendLine("sol " + sol.GetComponent<Light>().intensity.ToString("0.###") + ", soldadito " + Buscar("soldadito").GetComponent<Light>().intensity);
		s.AppendLine("pantalla: " + string.Join(", ", Motor.pantalla));
		return s.ToString();
	}

	static GameObject Objeto(List<GameObject> escena, string nombre, string tag)
	{
		GameObject o = new GameObject(nombre) { tag = tag };
		if (escena != null)
			escena.Add(o);
		return o;
	}

	static Texture Imagen(string nombre)
	{
		return new Texture(nombre, 400, 300);
	}

	static Texture Boton(string nombre)
	{
		return new Texture(nombre, 100, 100);
	}

	// The scenes: LEVEL0, the level, and FIN, the end screen. Any other name is an empty scene.
	public static List<GameObject> Nivel(string nombre)
	{
		List<GameObject> n = new List<GameObject>();
		if (nombre == "FIN")
		{
			Gui fin = Objeto(n, "fin", "Untagged").AddComponent<Gui>();
			fin.conReturnIrA = "LEVEL0";
			fin.habilitoLogo = true;
			fin.logoEmpresa = new Texture("logoEmpresa", 300, 100);
			fin.areaWidth = 800;
			fin.areaHeight = 480;
		}
		if (nombre != "LEVEL0")
			return n;

		// Prefabs, kept out of the frames.
		GameObject espada = Objeto(null, "espada", "espada");
		espada.AddComponent<movimientoRectoespada>();
		espada.AddComponent<espadaScript>();
		GameObject llavePrefab = Objeto(null, "llave", "llave3");
		llavePrefab.AddComponent<llave>();
		GameObject sangre = Objeto(null, "sangre", "Untagged");

		GameObject heroe = Objeto(n, "heroe", "jugador");
		heroe.AddComponent<avanza>();
		heroe.AddComponent<detectorDeColisiones>();
		heroe.AddComponent<AccionesJugador>().espadaso = espada;
		PresentadorCarteles carteles = heroe.AddComponent<PresentadorCarteles>();
		carteles.areaWidth = 800;
		carteles.areaHeight = 480;
		carteles.cartelPuertGrande = Imagen("cartelPuertGrande");
		carteles.cartelPrinc1 = Imagen("cartelPrinc1");
		carteles.cartelPrinc2 = Imagen("cartelPrinc2");
		carteles.cartelEnemigo1T = Imagen("cartelEnemigo1T");
		carteles.cartel1AldeanoT = Imagen("cartel1AldeanoT");
		carteles.cartel2AldeanoT = Imagen("cartel2AldeanoT");
		carteles.cartelGuillotinaT = Imagen("cartelGuillotinaT");
		carteles.cartelFinal = Imagen("cartelFinal");
		heroe.AddComponent<vibrador>();

		GameObject camara = Objeto(n, "camara", "MainCamera");
		camara.AddComponent<camaraSigueJugador>();
		camara.AddComponent<AudioSource>();
		ManejadorSonidoCamara sonidos = camara.AddComponent<ManejadorSonidoCamara>();
		sonidos.ObjetoEncontrado = new AudioClip("ObjetoEncontrado");
		sonidos.swich = new AudioClip("swich");
		sonidos.portalR = new AudioClip("portalR");

		GameObject sol = Objeto(n, "sol", "Untagged");
		sol.AddComponent<Light>();
		sol.AddComponent<DiaNocheDirectionalLight>();
		GameObject soldadito = Objeto(n, "soldadito", "Untagged");
		soldadito.AddComponent<Light>();
		soldadito.AddComponent<luzDeSoldadito>();

		GameObject hud = Objeto(n, "hud", "Untagged");
		Botonera botonera = hud.AddComponent<Botonera>();
		botonera.areaWidth = 800;
		botonera.areaHeight = 480;
		botonera.BotDerecha = Boton("BotDerecha");
		botonera.BotIzquierda = Boton("BotIzquierda");
		botonera.adelante = Boton("adelante");
		botonera.atras = Boton("atras");
		botonera.botonEspada = Boton("botonEspada");
		hud.AddComponent<GuardadorParametros>();
		publicidad anuncios = hud.AddComponent<publicidad>();
		anuncios.mostrarIntersticial = true;
		anuncios.mostrarVideo = true;
		publicidad2 anuncios2 = hud.AddComponent<publicidad2>();
		anuncios2.mostrarWall = true;

		for (int i = 1; i <= 3; i++)
		{
			GameObject puerta = Objeto(n, "puerta" + i, "puerta");
			puertas script = puerta.AddComponent<puertas>();
			script.soyPuerta1 = i == 1;
			script.soyPuerta2 = i == 2;
			script.soyPuerta3 = i == 3;
			puerta.AddComponent<Animation>();
			Objeto(n, "llave" + i, "llave" + i).AddComponent<llave>();
		}
		foreach (string cosa in new string[] { "monedaOro", "balde", "pared", "princesa", "aldeano", "puertaGrande", "final" })
			Objeto(n, cosa, cosa);
		Objeto(n, "portal", "portal1");
		Objeto(n, "guillotina", "enemigo2");
		Objeto(n, "dadorEspada", "dadorEspada").AddComponent<dadorEspada>();
		Objeto(n, "fuego", "fuego").AddComponent<ApagafuegoScript>().llave = llavePrefab;
		Objeto(n, "enemigo", "enemigo").AddComponent<enemigo>().sangree = sangre;
		Objeto(n, "monstruo", "monstruo").AddComponent<cartelMonstruo>().monstruoT = new Texture("monstruoT", 500, 250);
		GameObject segundaCamara = Objeto(n, "camara2", "Untagged");
		Objeto(n, "intro", "Untagged").AddComponent<NewBehaviourScript>().camera1 = segundaCamara;
		return n;
	}
}
