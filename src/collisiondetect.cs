using UnityEngine;
public class collisiondetect : MonoBehaviour {
void Start () {
	}
	
void OnCollisionEnter(Collision col){

    if (col.gameObject.name == "FirstPersonCharacterController")          // conditional statement if the name of the gameobject is fpscontroller 
    {
	Debug.Log(" collision with "+gameObject.name);                      // log name of the gameobject 
        // Every obstacle logs the contact, but only the one named exactly "butterfly2" disappears.
        if (gameObject.name == "butterfly2"){                          // if the name of the gameobject is butterfly destroy gameobject
      	Destroy(gameObject);
			}
		}
	}
	
	void Update () {
	}
}
