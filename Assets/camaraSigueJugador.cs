/*
 * Each frame, moves this object to the x and z position that avanza publishes through the static
 * fields, with y fixed at 0.
 */
using UnityEngine;

public class camaraSigueJugador : MonoBehaviour {
		
	[System.NonSerialized]
	public static float posicionX;
	[System.NonSerialized]
	public static float posicionY;
	
	public float posicionCamaraX = 0;
	public float posicionCamaraY = 0;

	

	void Start () {
		
		
	}
	

	void Update () {
			transform.position = new Vector3(posicionX,0,posicionY);
		
	}
}
