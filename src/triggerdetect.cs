using UnityEngine;
public class triggerdetect : MonoBehaviour {
	/// <summary>
	/// Static, so the HUD reads it directly; the menu's play button resets it.
	/// </summary>
	public static int score =0;       //score variable start from 0
	void Start () {
	}
	
void OnTriggerEnter(Collider col){

    if (col.gameObject.name == "FirstPersonCharacterController")       // conditional statement says if the name of a gameobject is fpscontroller
    {
	Destroy(gameObject);            // destroy a gameobject
	score+=1;                // score increments depending how many times collision happens	
		}
	}
	
	void Update () {
	}
}
