/*
 * Once the static apagar flag is set by PresentadorCarteles, this object is replaced with a copy
 * of llave named "llave".
 */
using UnityEngine;

public class ApagafuegoScript : MonoBehaviour {
	
	public GameObject llave;
	
	[System.NonSerialized]
	public static bool apagar = false;
	
	void Start () {
		
	}
	

	void Update () {
		
		if(apagar == true)
		{
			// Destroy takes effect only after this frame, so the position and rotation read below
			// are still valid.
			Destroy (gameObject);
			
			GameObject llaveObj = (GameObject) Instantiate(this.llave,this.transform.position,this.transform.rotation);
			llaveObj.name = "llave";
				
		}
			
	}
}
