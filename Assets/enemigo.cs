/*
 * Kills this enemy when a sword-tagged object hits it. It spawns a copy of sangree at its pose,
 * then sinks at 10 units per second and is destroyed once one second has passed.
 */
using UnityEngine;

public class enemigo : MonoBehaviour {
		
	public GameObject sangree;

	public bool muriendo = false;
	
	public float cont = 0f;
	
	

	void Start () {
		
	}
	

	void Update () {
		
		if(muriendo)
		{
			cont += Time.deltaTime;
			transform.Translate(0, -10 * Time.deltaTime,0);



		}
		if(cont >= 1)
		{
			Destroy(gameObject);
		}
	}
	
	
	void OnTriggerEnter(Collider collisionInfo)	
	{
	
		if(collisionInfo.gameObject.tag == "espada")
		{
			
			GameObject sangrecilla = (GameObject) Instantiate (sangree, transform.position, transform.rotation);
			sangrecilla.name = "sangre";
			
			muriendo = true;
		 
		}
	}

	
}
