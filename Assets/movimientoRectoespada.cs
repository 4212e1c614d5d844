/*
 * Moves a thrown sword forward at 5 units per second. It is destroyed on hitting a wall, 0.1
 * seconds after hitting an enemy, or after 10 seconds in flight.
 */
using Pathfinding;
using UnityEngine;

public class movimientoRectoespada : MonoBehaviour {
	public float contador;
	public bool choqueEnemig = false;
	public float cont;
	
	
	void Start () {
		cont = 0;
		contador = 0;
		
	}
	
	
	void Update () {
		
		contador += Time.deltaTime;
		if(contador >= 10)
			Destroy(gameObject);
		
		
		transform.Translate(0,0,5* Time.deltaTime);
		
		if(choqueEnemig)
		{
			cont+= Time.deltaTime;
			if(cont>=0.1f)
				Destroy(gameObject);
		}
	}
	
	void OnTriggerEnter(Collider collisionInfo)
	{
		
		if (collisionInfo.gameObject.tag == "pared")
			Destroy (gameObject);
		
		if(collisionInfo.gameObject.tag == "enemigo")
			
			choqueEnemig = true;
	}
}
