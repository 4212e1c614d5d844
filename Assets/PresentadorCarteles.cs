/*
 * Shows dialog images when this object's trigger enters tagged objects, one dialog period at a
 * time. OnTriggerEnter picks the dialog flag by tag, sets retardo and usually asks
 * ManejadorSonidoCamara for a sound. OnGUI advances tiempo on repaints, draws each flagged dialog
 * while tiempo is above zero, and clears the flags after contarHasta seconds. The princess and
 * villager dialogs also change shared state in Botonera, ApagafuegoScript and
 * detectorDeColisiones.
 */
using Pathfinding;
using UnityEngine;

public class PresentadorCarteles : MonoBehaviour {
	
		
	public bool CartelPuertaGrande = false;
	public bool cartelPrincesa1 = false;
	public bool cartelEnemigo1 = false;
	public bool cartel1Aldeano = false;
	public bool cartel2Aldeano = false;
	public bool cartelGuillotina = false;
	public bool Pcartelfinal = false;
	
	public float contarHasta = 5f;
	public GUISkin menuSkin = null;
	public float areaWidth;
	public float areaHeight;
	public float tiempo = 0f;
	public bool retardo = false;
	
	public Texture cartelPuertGrande;
	public Texture cartelPrinc1;
	public Texture cartelPrinc2;
	public Texture cartelEnemigo1T;
	public Texture cartel1AldeanoT;
	public Texture cartel2AldeanoT;
	public Texture cartelGuillotinaT;
	public Texture cartelFinal;
	
		
	void OnGUI ()
	{
				float wScale = Screen.width/800f;
				float hScale = Screen.height/480f;

				GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 (wScale, hScale, 1f));
				GUI.skin = menuSkin;
				float areaX;
				float areaY;
		
				areaX = Screen.width * 0 - wScale * 0.5f;
				areaY = Screen.height * 0 - hScale * 0.05f;
		
				GUILayout.BeginArea (new Rect (areaX, areaY, areaWidth, areaHeight));
		
		
			// OnGUI runs once for each GUI event of a frame, so the dialog timer advances only on the
			// repaint, once a frame.
			if(retardo && Event.current.type == EventType.Repaint)
			{
				// Example: with contarHasta at 5 and frames of 0.02 s, the flags clear on about
				// the 250th repaint after the trigger.
				tiempo += Time.deltaTime;
				if(tiempo >= contarHasta)
				{
					// Setting tiempo back to zero hides every dialog, because drawing below
					// requires tiempo above zero.
					tiempo = 0;
					retardo = false;
					CartelPuertaGrande = false;
					cartelPrincesa1 = false;
					cartelEnemigo1 = false;
					cartel1Aldeano = false;
					cartelGuillotina = false;
				}
			}
			
			if(tiempo > 0)
			{
				
				if(CartelPuertaGrande)
				{
					
					GUI.DrawTexture(new Rect(190,-50,(cartelPuertGrande.width * 1.1f),(cartelPuertGrande.height * 1.1f)),cartelPuertGrande);
				}
				
				
				if(cartelPrincesa1)
				{
					// Once Botonera.agua is true, the princess shows her second image and sets
					// ApagafuegoScript.apagar on each GUI event she is drawn.
					if (Botonera.agua == true)
					{
						ApagafuegoScript.apagar = true;
						GUI.DrawTexture(new Rect(190,-50,(cartelPrinc2.width * 1),(cartelPrinc2.height * 1)),cartelPrinc2);
					}
					else
						GUI.DrawTexture(new Rect(190,-50,(cartelPrinc1.width * 1),(cartelPrinc1.height * 1)),cartelPrinc1);
				}
				
				if(cartelEnemigo1)
				{
					
					GUI.DrawTexture(new Rect(190,-50,(cartelEnemigo1T.width * 1),(cartelEnemigo1T.height * 1)),cartelEnemigo1T);
				}
				
				if(Pcartelfinal)
				{
					GUI.DrawTexture(new Rect(190,-60,(cartelFinal.width * 1.1f),(cartelFinal.height * 1.1f)),cartelFinal);
				}
				
				if(cartel1Aldeano)
				{
					// Without the gold coin, the villager shows his first image. With the coin but
					// no bucket, he shows the second. With both, he sets Botonera.agua and an
					// aguaInt of 20 for saving, and draws nothing.
					if(detectorDeColisiones.monedaOroEncontrada != true)
					{
					GUI.DrawTexture(new Rect(190,-50,(cartel1AldeanoT.width * 1),(cartel1AldeanoT.height * 1)),cartel1AldeanoT);
					}
					if(detectorDeColisiones.monedaOroEncontrada == true)
					{
						if(detectorDeColisiones.baldeEncontrado == true)
						{
							Botonera.agua = true;
							detectorDeColisiones.aguaInt = 20;
						}
						else
							GUI.DrawTexture(new Rect(190,-50,(cartel2AldeanoT.width * 1),(cartel2AldeanoT.height * 1)),cartel2AldeanoT);
					}
				}
				
				if( cartelGuillotina)
				{
					GUI.DrawTexture(new Rect(190,-60,(cartelGuillotinaT.width * 1.1f),(cartelGuillotinaT.height * 1.1f)),cartelGuillotinaT);
				}
			}
		
				GUILayout.EndArea ();

	}
	
	
	
	
	void Start () {
		
		// Overrides any Inspector value with 5 seconds; only the final trigger raises it.
		contarHasta = 5;
		
	}
	
	
	
	void Update () {
		
	}
	
	
	void OnTriggerEnter(Collider collisionInfo)
	{
		// While a dialog period runs, new triggers are ignored.
		if(!retardo)
		{
		if (collisionInfo.gameObject.tag == "puertaGrande")
			{
			retardo = true;
			ManejadorSonidoCamara.abreDialogo = true;
				CartelPuertaGrande = true;
			}
		
		if (collisionInfo.gameObject.tag == "princesa")
		{
			cartelPrincesa1 = true;
				
			ManejadorSonidoCamara.abreDialogo = true;
			
			retardo = true;
				
		}
		
		if(collisionInfo.gameObject.tag == "enemigo")
		{
			
			cartelEnemigo1 = true;
				
			ManejadorSonidoCamara.abreDialogo = true;
			retardo = true;
		}
		
		if( collisionInfo.gameObject.tag == "aldeano")
		{
			cartel1Aldeano = true;
			retardo = true;
			ManejadorSonidoCamara.abreDialogo = true;
		}
		
		if(collisionInfo.gameObject.tag == "enemigo2")
		{
			cartelGuillotina = true;
			retardo = true;
			ManejadorSonidoCamara.abreDialogo = true;
		}
		
		if(collisionInfo.gameObject.tag == "final")
		{
			// The final dialog lasts 15 seconds and plays no sound. contarHasta is not set back
			// afterwards, so later dialogs also last 15 seconds.
			contarHasta = 15;
			Pcartelfinal = true;
			retardo = true;
		}

			

		}
	}
}
