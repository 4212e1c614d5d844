/*
 * Has no behaviour; both Unity callbacks are empty.
 */
using UnityEngine;

public class Transportador : MonoBehaviour {
	
	void Start () {
		
	}
	
	
	void Update () {
		
	}
}
