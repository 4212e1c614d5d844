/*
 * Plays a one-shot clip on this object's audio source for each of three static flags that other
 * scripts raise.
 */
using UnityEngine;

public class ManejadorSonidoCamara : MonoBehaviour {
	
	
	public AudioClip ObjetoEncontrado;
	public AudioClip swich;
	public AudioClip portalR;
	[System.NonSerialized]
	public static bool encontroObjeto = false;
	
	[System.NonSerialized]
	public static bool abreDialogo = false;
	
	[System.NonSerialized]
	public static bool portal = false;
	
	void Start () {
		
	}
	
	void Update () {
		
		if(encontroObjeto)
		{
			// Each flag is cleared as its clip plays, so one raise gives one sound.
			encontroObjeto = false;
			audio.PlayOneShot(ObjetoEncontrado);
		}
		
		if(abreDialogo)
		{
			abreDialogo = false;
			audio.PlayOneShot(swich);
		}
		
		if(portal)
		{
			portal = false;
			audio.PlayOneShot(portalR);
		}
		
	}
}
