/*
 * Moves the player forward at 4 units per second along its local forward axis and stops it on
 * touching walls or characters. When another script raises a rota flag, it turns to one of four
 * fixed headings, which also restarts motion. Each frame it publishes its x and z position to
 * camaraSigueJugador, and first contact with a wall or enemy asks vibrador to vibrate.
 */
using System;
using Pathfinding;
using UnityEngine;

public class avanza : MonoBehaviour {
	public bool estadoQuieto = false;
	public bool estadoMovimiento = false;
	[System.NonSerialized]
	public static bool rotaDerecha = false;
	[System.NonSerialized]
	public static bool rotaIzquierda = false;
	[System.NonSerialized]
	public static bool rotaAdelante = false;
	[System.NonSerialized]
	public static bool rotaAtras = false;
	
		
	public float posicionX;
	public float posicionY;
	
	void Start () {
		estadoQuieto 		= false;
		estadoMovimiento 	= true;
	}
	

	void Update () {
		if (estadoMovimiento)
			{
				transform.Translate(0, 0 , 4*Time.deltaTime);
			}
		
		if(estadoQuieto)
		{
			transform.Translate(0,0,0);
		}
		
		// The camera's posicionY receives the world z, since movement stays on the ground plane.
		camaraSigueJugador.posicionX = transform.position.x;
		camaraSigueJugador.posicionY = transform.position.z;
		
		
		// Headings are absolute y angles: adelante -180, atras 0, derecha -90, izquierda 90. Each
		// flag is cleared, so one raise turns the player once.
		if(rotaAdelante)
		{
			rotaAdelante = false;
			transform.eulerAngles = new Vector3 (0, -180,0);
			estadoQuieto 		= false;
			estadoMovimiento 	= true;
		}
		
		if(rotaAtras)
		{
			rotaAtras = false;
			transform.eulerAngles = new Vector3 (0, 0,0);
			estadoQuieto 		= false;
			estadoMovimiento 	= true;
			
		}
		
		if(rotaDerecha)
		{
			rotaDerecha = false;
			transform.eulerAngles = new Vector3 (0,-90,0);
			estadoQuieto 		= false;
			estadoMovimiento 	= true;
			
		}
		
		if(rotaIzquierda)
		{
			rotaIzquierda = false;
			transform.eulerAngles = new Vector3 (0,90,0);
			estadoQuieto 		= false;
			estadoMovimiento 	= true;
			
		}
	}
	
	
	void OnTriggerStay(Collider collisionInfo)
		{
				// The stop is reapplied on every physics step while the overlap lasts, whichever
				// way the player faces.
				if (collisionInfo.gameObject.tag == "pared")
				{
					estadoMovimiento = false;	
					estadoQuieto = true;
					}
			
				if (collisionInfo.gameObject.tag == "enemigo")
					{
				estadoMovimiento = false;
				estadoQuieto = true;

					}
				if (collisionInfo.gameObject.tag == "princesa")
					{
					estadoMovimiento = false;
					estadoQuieto = true;

					}
				if (collisionInfo.gameObject.tag == "aldeano")
					{
					estadoMovimiento = false;
					estadoQuieto = true;

				}
				if (collisionInfo.gameObject.tag == "enemigo2")
					{
					estadoMovimiento = false;
					estadoQuieto = true;
				
				}
			
		}
	
	void OnTriggerEnter(Collider collisionInfo)
	{
		if (collisionInfo.gameObject.tag == "pared")
		{
			vibrador.vibrar = true;
		}
		if (collisionInfo.gameObject.tag == "enemigo")
		{
			vibrador.vibrar = true;
		}
	}
	
}
