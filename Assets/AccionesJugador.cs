/*
 * Spawns a copy of espadaso at this object's position and rotation whenever another script sets
 * tirarEspadaso.
 */
using UnityEngine;

public class AccionesJugador : MonoBehaviour {
	

	public bool unaVez = false;

	public GameObject espadaso;
	
	[System.NonSerialized]
	public static bool tirarEspadaso = false;
	
	void Start () {
		
	}
	

	void Update () {
		
		if(tirarEspadaso == true)
		{
			// The flag is cleared first, so each time it is raised exactly one copy spawns.
			tirarEspadaso = false;
			GameObject espadaOb = (GameObject) Instantiate(espadaso, this.transform.position, this.transform.rotation);
			espadaOb.name = "espadaVa";

		}
		
	}
}
