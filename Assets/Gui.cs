/*
 * Draws a scaled end-of-game menu. After aparecerEnSegundos seconds it shows an optional logo and
 * buttons that reload the conReturnIrA level or quit, and Escape quits at any time.
 */
using System.Xml.Schema;
using System.Xml.Serialization;

using UnityEngine;

public class Gui : MonoBehaviour
{
		public GUISkin menuSkin = null;
		public float areaWidth;
		public float areaHeight;
		public string conReturnIrA = null;
		public Texture tanksTexture;
		public Texture logoEmpresa;
		public bool habilitoLogo = false;
		public float contadorAparecer = 0f;
		public float aparecerEnSegundos = 15f;

		void Start ()
		{
				

		}

		void Update ()
		{
				contadorAparecer += Time.deltaTime;

				if (Input.GetKeyDown(KeyCode.Escape))
			Application.Quit();
				

				
		}

		void OnGUI ()
		{
				// Coordinates are laid out for an 800x480 screen and the matrix stretches them to
				// the real resolution; for example, 1600x960 gives a scale of 2 on both axes.
				float wScale = Screen.width / 800f;
				float hScale = Screen.height / 480f;

				GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 (wScale, hScale, 1f));
				GUI.skin = menuSkin;
				float areaX;
				float areaY;
		
				// Screen.width * 0 is zero, so the area starts just left of and above the origin
				// by half and one twentieth of a scale unit.
				areaX = Screen.width * 0 - wScale * 0.5f;
				areaY = Screen.height * 0 - hScale * 0.05f;
		
				GUILayout.BeginArea (new Rect (areaX, areaY, areaWidth, areaHeight));
		
				if (contadorAparecer > aparecerEnSegundos) {
						if (habilitoLogo)
								GUI.DrawTexture (new Rect (250, 100, logoEmpresa.width, logoEmpresa.height), logoEmpresa, ScaleMode.ScaleToFit);
					
				
				
						if (GUI.Button (new Rect (200, 200, 200, 80), "Again!"))
							Application.LoadLevel (conReturnIrA);
						if (GUI.Button (new Rect (200, 300, 200, 80), "Quit"))
							Application.Quit ();
				}
				GUILayout.EndArea ();
		}




				
}
