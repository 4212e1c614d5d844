/*
 * The tests play whole sessions. Each one clears the scripts' static fields, builds a scene with
 * Escena.Iniciar and feeds it text commands through Escena.Ejecutar. It then checks the scene's
 * objects in Motor.objetos, the events in Motor.sucesos and the last frame's screen in
 * Motor.pantalla. Progress survives a restart only through the PlayerPrefs file, so some tests
 * call Arrancar twice to see what the second start reads back.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The scripts share static flags: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays the scenes that stubs/Escena makes, with its commands.
public class Juego
{
	/// <summary>
	/// xUnit builds a new instance for each test, so this runs before every test and removes any
	/// progress an earlier test saved; File.Delete does not throw when the file is absent.
	/// </summary>
	public Juego()
	{
		File.Delete(Motor.archivoPrefs);
	}

	// A new start of the game: the scripts' statics as a new process has them.
	static void Arrancar(string nivel = "LEVEL0")
	{
		// Every type in the assembly that holds avanza is reset, so flags such as
		// detectorDeColisiones.llave1Encontrada or Botonera.agua start from their declared values,
		// not from the last test.
		foreach (Type t in typeof(avanza).Assembly.GetTypes())
		{
			// Constants are skipped because their values cannot be set; every other static gets
			// its type's default (zero, false or null) before the static constructor puts back the
			// initialized values.
			foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(f => !f.IsLiteral))
				f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
			// TypeInitializer is null for a type with no static initialization, hence the
			// null-conditional call.
			t.TypeInitializer?.Invoke(null, null);
		}
		Escena.Iniciar(nivel);
	}

	/// <summary>
	/// The reports Ejecutar returns are discarded, and a command that fails to parse throws out of
	/// the test, because only Escena.Main catches those exceptions.
	/// </summary>
	static void Jugar(params string[] comandos)
	{
		foreach (string c in comandos)
			Escena.Ejecutar(c);
	}

	static GameObject Objeto(string nombre)
	{
		return Motor.objetos.Find(o => o.name == nombre);
	}

	static Transform Heroe { get { return Objeto("heroe").transform; } }

	/// <summary>
	/// Exact matches only, counted over everything recorded since Iniciar cleared the list.
	/// </summary>
	static int Veces(string suceso)
	{
		return Motor.sucesos.Count(s => s == suceso);
	}

	[Fact]
	public void ElHeroeCaminaLaBotoneraLoGiraYLoQueTocaLoDetiene()
	{
		Arrancar();
		Jugar("wait 1");
		// Iniciar already ran one frame and "wait 1" runs 50 more of 0.02 s, so 51 frames have
		// passed; the check is to two decimals.
		Assert.Equal(4.08f, Heroe.position.z, 2);
		// Each tap is handled in its own frame and "wait 0.02" adds exactly one more (0.02 / 0.02
		// rounds to 1); the heading is checked after each of the four buttons.
		foreach (var (tap, angulo) in new[] { ("tap 170 420", -180f), ("tap 260 310", 0f), ("tap 165 310", -90f), ("tap 270 420", 90f) })
		{
			Jugar(tap, "wait 0.02");
			Assert.Equal(angulo, Heroe.eulerAngles.y);
		}
		// Touching each obstacle must keep the hero still for a whole second, yet the next tap at
		// 270 420 must get it moving again.
		foreach (string cosa in new[] { "pared", "enemigo", "princesa", "aldeano", "guillotina" })
		{
			Jugar("touch heroe " + cosa);
			Vector3 quieto = Heroe.position;
			Jugar("wait 1");
			Assert.Equal(quieto, Heroe.position);
			Jugar("tap 270 420", "wait 0.5");
			Assert.NotEqual(quieto, Heroe.position);
		}
	}

	[Fact]
	public void UnaParedOUnEnemigoHacenVibrarUnaVez()
	{
		Arrancar();
		// The wall and the enemy each give one vibration and the princess none, so vibrador must
		// have cleared its flag after each request.
		Jugar("touch heroe pared", "wait 1", "touch heroe enemigo", "touch heroe princesa");
		Assert.Equal(2, Veces("vibra"));
	}

	[Fact]
	public void LaCamaraSigueAlHeroe()
	{
		Arrancar();
		Jugar("tap 270 420", "wait 2");
		// The camera keeps the hero's x and z with y at 0, and two seconds after the turn the hero
		// is past x 7.
		Assert.Equal(new Vector3(Heroe.position.x, 0, Heroe.position.z), Objeto("camara").transform.position);
		Assert.True(Heroe.position.x > 7);
	}

	[Fact]
	public void DeNocheBajaElSolYSePrendeLaLuzDelSoldadito()
	{
		Arrancar();
		// Day and night are checked at 50 s and at 85 s: the sun's intensity below and then above
		// 0.1, the soldier's light at exactly 5 and then 0.
		Jugar("wait 50");
		Assert.True(Objeto("sol").GetComponent<Light>().intensity < 0.1f);
		Assert.Equal(5, Objeto("soldadito").GetComponent<Light>().intensity);
		Jugar("wait 35");
		Assert.True(Objeto("sol").GetComponent<Light>().intensity > 0.1f);
		Assert.Equal(0, Objeto("soldadito").GetComponent<Light>().intensity);
	}

	[Fact]
	public void RecogerCosas()
	{
		Arrancar();
		float giro = Objeto("llave1").transform.eulerAngles.x;
		Jugar("wait 1");
		// "wait 1" turns a key by 10 degrees about x, checked to one decimal.
		Assert.Equal(giro + 10, Objeto("llave1").transform.eulerAngles.x, 1);
		// Five pickups set five static flags, and the three keys give three ObjetoEncontrado
		// sounds.
		Jugar("touch heroe llave1", "touch heroe llave2", "touch heroe llave3", "touch heroe monedaOro", "touch heroe balde");
		Assert.True(detectorDeColisiones.llave1Encontrada && detectorDeColisiones.llave2Encontrada && detectorDeColisiones.llave3Encontrada);
		Assert.True(detectorDeColisiones.monedaOroEncontrada && detectorDeColisiones.baldeEncontrado);
		Assert.Null(Objeto("llave1"));
		Assert.Equal(3, Veces("sonido ObjetoEncontrado"));
		// Of the dadorEspada touches here and below, the asserts allow only one new sound per
		// stage (4, then 5); the portal then moves the hero to x 69.87 and plays portalR once.
		Jugar("touch heroe dadorEspada", "wait 1", "touch heroe dadorEspada");
		Assert.True(detectorDeColisiones.espadaEncontrada);
		Assert.Equal(4, Veces("sonido ObjetoEncontrado"));
		Jugar("wait 1.1", "touch heroe dadorEspada", "touch heroe portal");
		Assert.Equal(5, Veces("sonido ObjetoEncontrado"));
		Assert.Equal(69.87f, Heroe.position.x, 2);
		Assert.Equal(1, Veces("sonido portalR"));
	}

	[Fact]
	public void LaPuertaSeAbreUnaVezConSuLlave()
	{
		Arrancar();
		// A second touch of the opened door does not play the opening animation again.
		Jugar("touch heroe llave2", "touch heroe puerta2", "touch heroe puerta2");
		Assert.Equal(1, Veces("animacion abriendo en puerta2"));
	}

	[Fact]
	public void LaPuertaSinSuLlaveNoSeAbre()
	{
		Arrancar();
		Jugar("touch heroe puerta1", "touch heroe llave2", "touch heroe puerta1", "touch heroe puerta3");
		Assert.DoesNotContain(Motor.sucesos, s => s.StartsWith("animacion"));
	}

	[Fact]
	public void LosCartelesYElAguaQueApagaElFuego()
	{
		Arrancar();
		// The sign lasts between 4.9 and 5.1 seconds, and it is the only picture drawn meanwhile.
		Jugar("touch heroe puertaGrande", "wait 4.9");
		Assert.Equal(new[] { "imagen cartelPuertGrande" }, Motor.pantalla.Where(p => p.StartsWith("imagen")));
		Jugar("wait 0.2");
		Assert.DoesNotContain("imagen cartelPuertGrande", Motor.pantalla);
		// With the coin and the bucket, the villager gives water, and the princess then shows
		// cartelPrinc2; one frame later the fire is gone and an object named llave is in the
		// scene.
		Jugar("touch heroe monedaOro", "touch heroe balde", "touch heroe aldeano", "wait 5.1", "touch heroe princesa");
		Assert.True(Botonera.agua);
		Assert.Contains("imagen cartelPrinc2", Motor.pantalla);
		Jugar("wait 0.02");
		Assert.Null(Objeto("fuego"));
		Assert.NotNull(Objeto("llave"));
		// The final sign lasts between 14.9 and 15.1 seconds.
		Jugar("wait 5", "touch heroe final", "wait 14.9");
		Assert.Contains("imagen cartelFinal", Motor.pantalla);
		Jugar("wait 0.2");
		Assert.DoesNotContain("imagen cartelFinal", Motor.pantalla);
		Assert.Equal(3, Veces("sonido swich"));
	}

	[Fact]
	public void UnCartelALaVez()
	{
		Arrancar();
		// While the princess's sign shows, the enemy and the guillotine add no sign; five seconds
		// later the guillotine's sign can show.
		Jugar("touch heroe princesa", "touch heroe enemigo", "touch heroe guillotina");
		Assert.Equal(new[] { "imagen cartelPrinc1" }, Motor.pantalla.Where(p => p.StartsWith("imagen")));
		Jugar("wait 5", "touch heroe guillotina");
		Assert.Contains("imagen cartelGuillotinaT", Motor.pantalla);
	}

	[Fact]
	public void ElAldeanoSinBaldeNoDaAgua()
	{
		Arrancar();
		Jugar("touch heroe monedaOro", "touch heroe aldeano");
		Assert.Contains("imagen cartel2AldeanoT", Motor.pantalla);
		Assert.False(Botonera.agua);
	}

	[Fact]
	public void RetryGuardaYLaProximaVezSeRecupera()
	{
		Arrancar();
		// "set" turns on the hud's habilitoSalida field so the exit buttons are drawn; the tap at
		// 300 150 must save and quit, and the restart reads back every pickup except the untouched
		// llave2.
		Jugar("touch heroe llave1", "touch heroe llave3", "touch heroe monedaOro", "touch heroe balde", "set hud habilitoSalida true", "tap 300 150", "wait 0.02");
		Assert.True(Motor.salio);
		Arrancar();
		Assert.True(detectorDeColisiones.llave1Encontrada && detectorDeColisiones.llave3Encontrada);
		Assert.True(detectorDeColisiones.monedaOroEncontrada && detectorDeColisiones.baldeEncontrado);
		Assert.False(detectorDeColisiones.llave2Encontrada);
	}

	[Fact]
	public void LaTeclaAtrasSale()
	{
		Arrancar();
		// Escape quits both in the level and on the end screen.
		Jugar("key escape");
		Assert.True(Motor.salio);
		Arrancar("FIN");
		Jugar("key escape");
		Assert.True(Motor.salio);
	}

	[Fact]
	public void ElMonstruo()
	{
		Arrancar();
		// The monster's picture appears only on contact with llave2; the tap at 50 420 reloads
		// LEVEL0, whose new frames no longer draw it, and the tap at 650 420 quits.
		Jugar("touch monstruo llave1");
		Assert.DoesNotContain("imagen monstruoT", Motor.pantalla);
		Jugar("touch monstruo llave2");
		Assert.Contains("imagen monstruoT", Motor.pantalla);
		Jugar("tap 50 420", "wait 0.02");
		Assert.Contains("nivel LEVEL0", Motor.sucesos);
		Assert.DoesNotContain("imagen monstruoT", Motor.pantalla);
		Jugar("touch monstruo llave2", "tap 650 420");
		Assert.True(Motor.salio);
	}

	[Fact]
	public void LaPantallaFinal()
	{
		Arrancar("FIN");
		// The end screen is blank until about 15 seconds, then shows the logo and two buttons:
		// Again! at 300 240 loads the level and Quit at 300 340 quits.
		Jugar("wait 14.9");
		Assert.Empty(Motor.pantalla);
		Jugar("wait 0.2");
		Assert.Equal(new[] { "imagen logoEmpresa", "boton Again!", "boton Quit" }, Motor.pantalla);
		Jugar("tap 300 240", "wait 0.02");
		Assert.NotNull(Objeto("heroe"));
		Arrancar("FIN");
		Jugar("wait 15.1", "tap 300 340");
		Assert.True(Motor.salio);
	}

	[Fact]
	public void LosAnunciosSeCarganUnaVezPorClase()
	{
		Arrancar();
		string[] java = { "java com.android.LoadLibraries.cargarLeadInterestial", "java com.android.LoadLibraries.cargarLeadVideo", "java com.android.LoadLibraries.cargarLeadWall" };
		// Since Iniciar cleared the events, the first frame must record exactly these three Java
		// calls and nothing else; reloading the level adds none.
		Assert.Equal(java, Motor.sucesos);
		Jugar("touch monstruo llave2", "tap 50 420", "wait 0.02");
		Assert.Equal(3, Motor.sucesos.Count(s => s.StartsWith("java")));
	}

	[Fact]
	public void LaEspadaVuelaYElEnemigoQueTocaSangraYSeHunde()
	{
		Arrancar();
		// The sword button appears only after dadorEspada; each tap at 60 310 throws a sword named
		// espadaVa, which moves 5 along z per second.
		Assert.DoesNotContain("boton [botonEspada]", Motor.pantalla);
		Jugar("touch heroe dadorEspada", "tap 60 310", "wait 0.02");
		Vector3 salida = Objeto("espadaVa").transform.position;
		Jugar("wait 1");
		Assert.Equal(salida.z + 5, Objeto("espadaVa").transform.position.z, 1);
		// Hitting the enemy makes a blood object, removes the sword and sinks the enemy below y 0,
		// and the enemy is gone 1.1 seconds after the hit.
		Jugar("touch espadaVa enemigo", "wait 0.5");
		Assert.Contains("creado sangre", Motor.sucesos);
		Assert.Null(Objeto("espadaVa"));
		Assert.True(Objeto("enemigo").transform.position.y < 0);
		Jugar("wait 0.6");
		Assert.Null(Objeto("enemigo"));
	}

	[Fact]
	public void LaEspadaSeAcabaEnLaParedOALosDiezSegundos()
	{
		Arrancar();
		// The sword ends at a wall, or else between 9.9 and 10.1 seconds after it is thrown.
		Jugar("touch heroe dadorEspada", "tap 60 310", "wait 0.02", "touch espadaVa pared");
		Assert.Null(Objeto("espadaVa"));
		Jugar("tap 60 310", "wait 9.9");
		Assert.NotNull(Objeto("espadaVa"));
		Jugar("wait 0.2");
		Assert.Null(Objeto("espadaVa"));
	}

	[Fact]
	public void LaCamaraDeLaIntroVuelveALosCincoSegundos()
	{
		Arrancar();
		// The intro's second camera is switched on between 4.9 and 5.1 seconds.
		Jugar("wait 4.9");
		Assert.False(Objeto("camara2").active);
		Jugar("wait 0.2");
		Assert.True(Objeto("camara2").active);
	}

	[Fact]
	public void ElAguaDelAldeanoSeGuardaYLaPrincesaLaVe()
	{
		Arrancar();
		// The water from the villager is saved, so after the restart the princess shows the sign
		// she gives once the hero has water.
		Jugar("touch heroe monedaOro", "touch heroe balde", "touch heroe aldeano", "set hud habilitoSalida true", "tap 300 150", "wait 0.02");
		Arrancar();
		Jugar("touch heroe princesa");
		Assert.Contains("imagen cartelPrinc2", Motor.pantalla);
	}

	[Fact]
	public void ElQuitDeLaBotoneraSaleSinGuardar()
	{
		Arrancar();
		// The button at 600 300 quits, and no prefs file exists afterwards.
		Jugar("set hud habilitoSalida true", "tap 600 300");
		Assert.True(Motor.salio);
		Assert.False(File.Exists(Motor.archivoPrefs));
	}
}
