/*
 * Keeps the player's collected-item state in static fields shared across scripts. Start restores
 * it from PlayerPrefs, where 20 marks a found item. OnTriggerEnter marks keys, coin, bucket and
 * sword as found on contact, and a portal moves the player to a fixed point. GuardadorParametros
 * writes the int values back under the same keys.
 */
using UnityEngine;

public class detectorDeColisiones : MonoBehaviour {

	[System.NonSerialized]
	public static bool llave1Encontrada = false;
	
	/// <summary>
	/// These ints exist for saving: 20 means found, and any other value, including the default 0,
	/// means not found.
	/// </summary>
	[System.NonSerialized]
	public static int llave1Int;
	[System.NonSerialized]
	public static int llave2Int;
	[System.NonSerialized]
	public static int llave3Int;
	[System.NonSerialized]
	public static int monedaInt;
	[System.NonSerialized]
	public static int baldeInt;
	[System.NonSerialized]
	public static int aguaInt;
	
	
	[System.NonSerialized]
	public static bool espadaEncontrada = false;
	[System.NonSerialized]
	public static bool monedaOroEncontrada = false;
	
	
	
	[System.NonSerialized]
	public static bool llave2Encontrada = false;
	[System.NonSerialized]
	public static bool llave3Encontrada = false;
	
	/// <summary>
	/// Instance copy of the static espadaEncontrada, refreshed in Update.
	/// </summary>
	public bool espadaEncontradaaa = false;
	
	[System.NonSerialized]
	public static bool baldeEncontrado = false;
	[System.NonSerialized]
	public static bool  aguaEncontrada = false;
	
	
	
	void Start () {
		// A missing key reads as 0, so on a first run no item is restored.
		if(PlayerPrefs.GetInt("llave1") == 20)
		{
			llave1Encontrada = true;
			llave1Int = 20;
		}
		
		if(PlayerPrefs.GetInt("llave2") == 20)
		{
			llave2Encontrada = true;
			llave2Int = 20;
		}
		
		if(PlayerPrefs.GetInt("llave3") == 20)
		{
			llave3Encontrada = true;
			llave3Int = 20;
		}
		
		if(PlayerPrefs.GetInt("oro") == 20)
		{
			monedaOroEncontrada = true;
			monedaInt = 20;
		}

		if(PlayerPrefs.GetInt("agua") == 20)
		{
			// aguaInt is set by Botonera's Start on load and by the villager when he gives water.
			aguaEncontrada = true; 
		}
		if(PlayerPrefs.GetInt("balde") == 20)
		{
			baldeEncontrado = true;
			baldeInt = 20;
		}

		
	}
	
	
	
	void Update () {
			espadaEncontradaaa = espadaEncontrada;
		
	}

	void OnTriggerEnter(Collider collisionInfo)	
	{
	
			if(collisionInfo.gameObject.tag == "portal1")
		{
			ManejadorSonidoCamara.portal = true;
			// The portal always sends the player to this one world point, with y set to 0.
			transform.position = new Vector3(69.86897f,0,48.11047f);
			
		}
		
		if(collisionInfo.gameObject.tag == "llave1")
		{
			llave1Encontrada = true;
			
			llave1Int = 20;
			
			
		}
			
			
		if(collisionInfo.gameObject.tag == "llave2")
		{
			llave2Encontrada = true;
			
			llave2Int = 20;
			
			
		}
			
		if(collisionInfo.gameObject.tag == "llave3")
		{
			llave3Encontrada = true;
			
			llave3Int = 20;
			
			
		}
		
		if(collisionInfo.gameObject.tag == "dadorEspada")
		{
			
			// The sword has no int value or PlayerPrefs key, so Start never restores it.
			espadaEncontrada = true;
			
		}
		
		if(collisionInfo.gameObject.tag == "monedaOro")
		{
			monedaOroEncontrada = true;
			
			monedaInt = 20;
			
			
		}
		
		if(collisionInfo.gameObject.tag == "balde")
		{
			
			baldeEncontrado = true;
			
			baldeInt = 20;
			
		}
	}
}
