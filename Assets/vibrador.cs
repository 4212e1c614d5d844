using UnityEngine;

public class vibrador : MonoBehaviour {
	
	[System.NonSerialized]
	public static bool vibrar = false;
	
	void Start () {
		
	}
	
	void Update () {
		
		// The static flag is cleared before vibrating, so one request vibrates once.
		if(vibrar)
		{
			vibrar = false;
			Handheld.Vibrate();
		}
		
	}
}
