/*
 * Hides camera1 at start and turns it on once five seconds have passed; it then stays on.
 */
using UnityEngine;

public class NewBehaviourScript : MonoBehaviour {
	
	public GameObject camera1;
	
	public float cont;
	

	void Start () {
		camera1.gameObject.active = false;

	}

	
	void Update () {
			cont += Time.deltaTime;
			if(cont > 5)
			{
				camera1.gameObject.active = true;
			}

	}
}
