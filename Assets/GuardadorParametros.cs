/*
 * When guardarDatos is set, writes the collected-item values from detectorDeColisiones to
 * PlayerPrefs and quits. detectorDeColisiones.Start reads the same keys back.
 */
using UnityEngine;

public class GuardadorParametros : MonoBehaviour {

	
	[System.NonSerialized]
	public static bool guardarDatos = false;
	
	[System.NonSerialized]
	public static bool resetearDatos = false;


	void Start () {
		
	}
	
	void Update () {
		
		if(guardarDatos)
		{
			// A found item holds 20, the value detectorDeColisiones.Start tests for, and an
			// unfound one holds 0.
			PlayerPrefs.SetInt("llave1",detectorDeColisiones.llave1Int);
			PlayerPrefs.SetInt("llave2",detectorDeColisiones.llave2Int);
			PlayerPrefs.SetInt("llave3",detectorDeColisiones.llave3Int);
			PlayerPrefs.SetInt("balde",detectorDeColisiones.baldeInt);
			PlayerPrefs.SetInt("agua",detectorDeColisiones.aguaInt);
			PlayerPrefs.SetInt("oro",detectorDeColisiones.monedaInt);
			Application.Quit();
		}
		
	}
}
