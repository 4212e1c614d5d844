/*
 * Sets this light's intensity to 5 while the shared luzPrendida flag, raised at dusk by
 * DiaNocheDirectionalLight, is on, and to 0 otherwise.
 */
using UnityEngine;

public class luzDeSoldadito : MonoBehaviour {
	
	
	[System.NonSerialized]
	public static bool luzPrendida = false;
	
	void Start () {
		luzPrendida = false;
		
	}
	

	void Update () {
		
		if(luzPrendida)
			light.intensity = 5;
		
		if(!luzPrendida)
			light.intensity = 0;
	}
}
