using UnityEngine;

[System.Serializable]

public class cartelMonstruo : MonoBehaviour {
	
	//SISTEMA
	public bool monstruo;
	public bool salir;
	public Texture monstruoT;
	public GUISkin menuSkin;
	public float areaWidth;
	public float areaHeight;
	
	//FUNCIONES
	public void OnGUI(){
		float scaleX = Screen.width/800f;
		float scaleY = Screen.height/480f;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero,Quaternion.identity,new Vector3(scaleX,scaleY,1));
		GUI.skin=menuSkin;	
		float xPosition = (Screen.width * 0) - (scaleX*0.5f);
		float yPosition = (Screen.height * 0.0f) - (scaleY * 0.05f);
		GUILayout.BeginArea(new Rect(xPosition,yPosition,areaWidth,areaHeight));
		if(monstruo == true){
			GUI.DrawTexture( new Rect(-100,0,monstruoT.width*1,monstruoT.height*1),monstruoT); //aca muestro la imagen del monstruo
		}
		// Button sizes are a fifth of the monster texture, so monstruoT must be assigned; a
		// 500x250 picture gives 100x50 buttons.
		if(salir == true){ //y habilito los botones retry y quit
			if(GUI.Button (new Rect(0,400, monstruoT.width*0.2f, monstruoT.height*0.2f),"RETRY")){
				Application.LoadLevel ("LEVEL0");
			}
		
			if (GUI.Button (new Rect(600,400,monstruoT.width*0.2f, monstruoT.height*0.2f),"QUIT")){
				Application.Quit ();
			}
		}
		GUILayout.EndArea();
	}
	public void Start () {

	}
	
	public void Update () {
		 if(Input.GetKeyDown(KeyCode.Escape)){
			Application.Quit();
		}
 		
	}
	
	/// <summary>
	/// Only an object tagged llave2 opens the overlay; nothing here clears the flags, so it stays
	/// up until a level load.
	/// </summary>
	public void OnTriggerEnter(Collider collisionInfo){
		if(collisionInfo.gameObject.tag == "llave2"){
			monstruo = true; // hablito que el monstruo salga
			salir = true; // y hablito los botones de retry y quit
		}
	}

}
