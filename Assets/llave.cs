/*
 * Spins about its x axis at 10 degrees per second. On player contact, it plays the item-found
 * sound and destroys itself.
 */
using Pathfinding;
using UnityEngine;

public class llave : MonoBehaviour {


	
	
	void Start () {
		
	}
	
	

	void Update () {
	
		transform.Rotate( 10* Time.deltaTime,0,0);
	}
	
	void OnTriggerEnter(Collider collisionInfo)
	{
		if(collisionInfo.gameObject.tag == "jugador")
		{
			ManejadorSonidoCamara.encontroObjeto = true;
			Destroy(gameObject);
			
		}
	}
}
