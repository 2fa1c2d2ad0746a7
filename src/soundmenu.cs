/*
 * Main menu with two texture buttons at the right edge around mid-height; the first resets the
 * static candy score and loads scene 1, the second opens an external URL.
 */
using UnityEngine;

public class soundmenu : MonoBehaviour {
public Texture2D menu1;
	public Texture2D menu2;
	void OnGUI(){
		GUI.backgroundColor= Color.clear;
 if(GUI.Button( new Rect(Screen.width-(menu1.width+10), Screen.height/2-50, menu1.width, menu1.height), menu1 )){
		triggerdetect.score = 0;	// a new game starts from no candy
		Application.LoadLevel(1);
			 }
			
	 // Sits below the first button, offset by its height.
	 if(GUI.Button( new Rect(Screen.width-(menu2.width+10), Screen.height/2+menu1.height-50, menu2.width, menu2.height), menu2 )){
		
	  Application.OpenURL("market://details?id=quavovex.cat.candy");
	}
}
	void Start () {
		
	}
	
	void Update () {
	}
}
