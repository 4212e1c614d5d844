/*
 * Draws an on-screen control pad laid out for an 800x480 screen and scaled to the real one,
 * turning each button press into a static flag on avanza, AccionesJugador or GuardadorParametros.
 * Start resets the exit buttons and restores the water state from PlayerPrefs, and Escape quits at
 * any time.
 */
using UnityEngine;

[System.Serializable]

public class Botonera : MonoBehaviour {
	
	//SISTEMA
	
	public GUISkin menuSkin;
	public float areaWidth;
	public float areaHeight;
	public static bool agua;
	
	public bool habilitoSalida;
	
	//BOTONERA
	public Texture BotDerecha;
	public Texture BotIzquierda;
	public Texture adelante;
	public Texture atras;
	public Texture fondoCosas;
	public Texture moneda;
	public Texture balde;
	public Texture aguaT;
	public Texture llave1;
	public Texture espada;
	public Texture botonEspada;
	public bool deshabilitarCapas;
	//FUNCIONES
	public void OnGUI(){
		// On a 1600x960 screen both factors are 2, so a button placed at (125,270) lands at
		// (250,540) in real pixels.
		float scaleX = Screen.width/800f;
		float scaleY = Screen.height/480f;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero,Quaternion.identity,new Vector3(scaleX,scaleY,1));
		GUI.skin=menuSkin;	
		float xPosition = (Screen.width * 0) - (scaleX*0.5f);
		float yPosition = (Screen.height * 0.0f) - (scaleY * 0.05f);
		GUILayout.BeginArea(new Rect(xPosition,yPosition,areaWidth,areaHeight));
		
		// Start sets this to false, so Retry and Quit stay hidden until the flag is set true.
		if(habilitoSalida == true){
			// Retry only raises GuardadorParametros.guardarDatos and does not reload anything
			// here.
			if(GUI.Button(new Rect(100,50, BotDerecha.width*4, BotDerecha.height*2),"Retry",GUIStyle.none)){
				GuardadorParametros.guardarDatos = true;
			}
			
			if(GUI.Button(new Rect(230,280, BotDerecha.width*5, BotDerecha.height*2),"QUIT",GUIStyle.none)){
				Application.Quit();
			}
		}
		if(!deshabilitarCapas){
		//BOTONERA
		//-------------------------------------------------derecha
	    if (GUI.Button (new Rect (125,270,BotIzquierda.width*0.8f,BotIzquierda.height*0.8f),BotIzquierda, GUIStyle.none)) {
			// These movement flags are only ever set to true here; nothing in this class clears
			// them.
			avanza.rotaDerecha=true;
	    }
	    if (GUI.Button (new Rect (230,380,BotDerecha.width*0.8f,BotDerecha.height*0.8f), BotDerecha, GUIStyle.none)) {
			avanza.rotaIzquierda = true;
		
	    }
		//--------------------------------------------------ADELANTE
	    if (GUI.Button (new Rect(130,380, adelante.width*0.8f, adelante.height*0.8f),adelante,GUIStyle.none)){
			avanza.rotaAdelante=true;
			
		}
		//---------------------------------------------------ATRAS
	    if (GUI.Button (new Rect(220,270, atras.width*0.8f, atras.height*0.8f),atras,GUIStyle.none)){
			avanza.rotaAtras=true;
		}
		//---------------------------------------------------ESPADA
		if(detectorDeColisiones.espadaEncontrada){
			if (GUI.Button (new Rect(20,270, botonEspada.width*0.8f, botonEspada.height*0.8f),botonEspada,GUIStyle.none)){
				AccionesJugador.tirarEspadaso = true;
			}
		}
		}
		GUILayout.EndArea();
	}
	public void Start () {
		habilitoSalida = false;
		
		// Only a stored value of 20 turns water on. Any other value, including 0 for a missing
		// key, leaves agua and aguaInt unchanged.
		if(PlayerPrefs.GetInt("agua") == 20){
			agua = true;
			detectorDeColisiones.aguaInt = 20;
		}
	
	}
	public void Update(){
		
		 if(Input.GetKeyDown(KeyCode.Escape)){
			Application.Quit();
		
	   } 
	}
	
}
