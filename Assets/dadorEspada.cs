/*
 * Plays the item-found sound when the player enters this trigger, at most once per two seconds. An
 * entry starts a countdown, and the sound is allowed again once two seconds have passed.
 */
using Pathfinding;
using UnityEngine;

public class dadorEspada : MonoBehaviour {
	
	
	public bool contar = false;
	public bool habilita = false;
	public float contador = 0;
	
	
	void Start () {
		habilita = true;
	}
	
	
	
	void Update () {
		if(contar)
		{
			contador += Time.deltaTime;
			if(contador >= 2)
			{
				contador = 0;
				contar = false;
				habilita = true;
			}
		}
		
	}
	
	void OnTriggerEnter(Collider collisionInfo)
	{
				if (collisionInfo.gameObject.tag == "jugador")
			{
				contar = true;
				if(habilita == true)
				{
					habilita = false;
					ManejadorSonidoCamara.encontroObjeto = true;
				}
			}
			

		
	}
}
