/*
 * Holds the static puerta1Habilitada flag, which starts true; its methods are empty.
 */
using System;
using Pathfinding;
using UnityEngine;

public class estadoDePuertas : MonoBehaviour {
		
	[System.NonSerialized]
	public static bool puerta1Habilitada = true;
	
	
	
	void Start () {
		
	}
	
	
	
	void Update () {
		
	}
	
	
}
