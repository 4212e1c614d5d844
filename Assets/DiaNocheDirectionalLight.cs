/*
 * Runs a 120-second light cycle: full day light until 40 s, dimming toward luzNoche from 40 to 80
 * s while the luzDeSoldadito lights are on, and brightening back from 80 to 120 s before
 * resetting.
 */
using UnityEngine;

public class DiaNocheDirectionalLight : MonoBehaviour {

	
	public float tiempo;
	public float luzDia = 0.8f;
	public float luzNoche = 0.065f;
	
	public float intensidadLuz;
	
	void Start () {
		tiempo = 0;
		intensidadLuz = luzDia;
		
	}
	
	
	
	void Update () {
		tiempo += Time.deltaTime;
		light.intensity = intensidadLuz;
		
		if(tiempo > 40 && tiempo < 80)
		{
			
			if(intensidadLuz > luzNoche)
			{
				luzDeSoldadito.luzPrendida = true;
				// At 0.1 per second, dimming from 0.8 to 0.065 takes about 7.35 s, well inside the
				// 40-second window.
				intensidadLuz -= 0.1f * Time.deltaTime;
			}
		}
		
		if(tiempo > 80 && tiempo < 120)
		{
			if (intensidadLuz < luzDia)
			{
				luzDeSoldadito.luzPrendida = false;
				intensidadLuz += 0.1f * Time.deltaTime;
			}
		}
		
		if(tiempo > 120)
		{
			intensidadLuz = luzDia;
			tiempo = 0;
		}
		
	}
}
