/*
 * Animates a first-person cat from the static jump flag and vertical input of
 * FirstPersonController, and draws its HUD. Update adds scaled frame time to a running timer,
 * splits it into minutes and seconds, and sets the integer animator parameters jump, run and walk
 * every frame. OnGUI reads those minutes and seconds and the static triggerdetect.score, and
 * offers menu, pause and mute buttons. Pausing sets Time.timeScale to 0, which stops both the
 * timer and the jump reset wait.
 */
using UnityEngine;
using System.Collections;
[RequireComponent(typeof(AudioSource))]
public class catanim : MonoBehaviour {

private int m = 0;	
private int s = 0;	
private	float time = 0.0f;
	private	Animator animator;
	public Texture2D controlTexture;
	public Texture2D menu;
	public Texture2D pause;
	public Texture2D mute;
	private	bool ismute;
	private	bool ispaused;
	
	// Use this for initialization
	void Start () {
		
	 animator = GetComponent<Animator>();
	}

	
	void OnGUI(){
		
				
		GUI.Label(new Rect(Screen.width / 2 - controlTexture.width / 2, 30, controlTexture.width, controlTexture.height), controlTexture);

				// Skin settings are shared by later labels, so the bold style set below also
				// applies to this score label from the second frame on.
				GUI.skin.label.normal.textColor = new Color32(255, 0, 127, 254);
       			 GUI.skin.label.fontSize = 40;
			GUI.Label (new Rect(Screen.width / 2 + controlTexture.width / 2 -7, 70, 50, 50), "" + triggerdetect.score);
		
				GUI.skin.label.normal.textColor = new Color32(255, 0, 127, 254);
       			 GUI.skin.label.fontSize = 44;
				 GUI.skin.label.fontStyle=FontStyle.Bold;
			GUI.Label (new Rect(Screen.width-150, 40, 150, 60), "Time");
			 		GUI.skin.label.fontSize = 35;
			GUI.Label (new Rect(Screen.width-130, 80, 150, 60),""+m+":"+s);
			
			
			GUI.backgroundColor= Color.clear;
		 if(GUI.Button( new Rect(10, 30, menu.width, menu.height), menu )){
		// Time scale survives a scene load, so it is restored first in case the game was paused.
		Time.timeScale = 1;
		Application.LoadLevel(0);
			 }
			 // Button positions follow the menu texture width: menu at 10, pause at 10 plus the
			 // menu width, mute at twice the menu width plus 10.
			 if(GUI.Button( new Rect(menu.width*2+10, 30, mute.width, mute.height), mute )){
				
			 
			 if (ismute==false){
				audio.mute = true;
				ismute=true;
				}
				else
				{
				audio.mute=false;
				ismute=false;
				}
				}
				
				if(GUI.Button( new Rect(10+menu.width, 30, pause.width, pause.height), pause )){
				if (ispaused == false){
				Time.timeScale = 0;
				ispaused=true;
			 	}
				else{
				Time.timeScale = 1;
				ispaused=false;
				}
		}
		
	}
	
		

	void Update () {


		
		time+= Time.deltaTime;
// The cast binds to time before dividing, so 125.7 seconds gives 125, m 2 and s 5, shown as 2:5
// without padding.
m = (int) time / 60;
s = (int)time % 60;


	
		if(UnitySampleAssets.Characters.FirstPerson.FirstPersonController._jumping == true){          // checks jumping script
if(UnitySampleAssets.Characters.FirstPerson.FirstPersonController.vertical > 0.6 || UnitySampleAssets.Characters.FirstPerson.FirstPersonController.vertical < -0.6)     // conditional statement says if the fpscontrol vertical value is higher 0.6 or lower -0.6 run animation
			
			{
				animator.SetInteger("jump", 1);
					animator.SetInteger("run", 1);
						StartCoroutine(ResetJump(0.4f));
						
			
			}	
		}
		
		
		
		// While the flag stays set, a new reset coroutine starts every frame, and each one clears
		// jump 0.4 seconds later.
		if(UnitySampleAssets.Characters.FirstPerson.FirstPersonController._jumping == true)          // checks jumping script
			
			{
				animator.SetInteger("jump", 1);
					StartCoroutine(ResetJump(0.4f));
						
			
			}
		
		
		// Walk covers 0.01 up to under 0.6, or between -0.6 and -0.01 exclusive; 0.3 walks, 0.8
		// runs, and exactly 0.6 sets neither.
		if(UnitySampleAssets.Characters.FirstPerson.FirstPersonController.vertical >= 0.01 && UnitySampleAssets.Characters.FirstPerson.FirstPersonController.vertical < 0.6 || UnitySampleAssets.Characters.FirstPerson.FirstPersonController.vertical < -0.01 && UnitySampleAssets.Characters.FirstPerson.FirstPersonController.vertical > -0.6)// conditional statement says if the fpscontrol vertical value is higher 0 or lower 0 walk animation
			{
				animator.SetInteger("walk", 1);
				
		}
		else {                                                         // if not walking do not play animation
		animator.SetInteger("walk", 0);
		
	}
			
		
		if(UnitySampleAssets.Characters.FirstPerson.FirstPersonController.vertical > 0.6 || UnitySampleAssets.Characters.FirstPerson.FirstPersonController.vertical < -0.6)     // conditional statement says if the fpscontrol vertical value is higher 0.6 or lower -0.6 run animation
			
			{
				animator.SetInteger("run", 1);
				
			}
			
		
		else {
			animator.SetInteger("run", 0);                             // otherwise run no animation
		
					
		}

		
		
		}
		IEnumerator ResetJump(float waitTime) {
			
		
    yield return new WaitForSeconds(waitTime);


animator.SetInteger("jump", 0);                          // waiting time for jump animtion to show

}
}
