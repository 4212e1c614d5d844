/*
 * Opens a door by playing its "abriendo" animation when the player touches it while holding the
 * matching key. OnTriggerEnter only raises encontroPuerta, and Update consumes it on the next
 * frame, checking the door's soyPuerta flags against the keys in detectorDeColisiones.
 */
using Pathfinding;
using UnityEngine;

public class puertas : MonoBehaviour {
		
	
	public bool encontroPuerta = false;
	public bool unaVez = false;
	public bool unaVez1 = false;
	public bool unaVez2 = false;
	
	public bool soyPuerta1 = false;
	public bool soyPuerta2 = false;
	public bool soyPuerta3 = false;
		
	void Start () {
		unaVez = true;
		unaVez1 = true;
		unaVez2 = true;
		
	}
	
	void Update () {
		if(encontroPuerta == true)
		{
			encontroPuerta = false;
			
			if(soyPuerta1)
			{
				if(detectorDeColisiones.llave1Encontrada == true)
				{
					// Each unaVez flag lets its door open only once. A touch without the key
					// leaves it set, so a later touch with the key still opens the door.
					if(unaVez == true)
					{
						unaVez = false;
						animation.Play ("abriendo");
					}
				}
			}
			
			if(soyPuerta2)
			{
				if(detectorDeColisiones.llave2Encontrada == true)
				{
					if(unaVez1 == true)
					{
						unaVez1 = false;
						animation.Play ("abriendo");
					}
				}
			}
				
				if(soyPuerta3)
				{
					if(detectorDeColisiones.llave3Encontrada == true)
					{
						if(unaVez2 == true)
						{
							unaVez2 = false;
							animation.Play ("abriendo");
						}
					}
				}
			}
		
		}
	
	
	void OnTriggerEnter(Collider collisionInfo)	
	{
	
		if(collisionInfo.gameObject.tag == "jugador")
		{
			encontroPuerta = true;
		}
		
	}
	
	
}
