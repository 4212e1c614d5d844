/*
 * Has no behaviour of its own; Start and Update are empty.
 */
using Pathfinding;
using UnityEngine;

public class espadaScript : MonoBehaviour {
	
	void Start () {
		
	}
	
	
	void Update () {
		
	}
}
