using UnityEngine;

public class followcam : MonoBehaviour {
	public GameObject o;                          // declare variable
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	Vector3 t = o.transform.position;               // pick up the current position of the gameobject
	// Fixed world offset of 0.5 up and 2 back on z, ignoring the target's rotation.
	transform.position= new Vector3 (t.x, t.y + 0.5f, t.z-2.0f );           // update position of the gameobject depending on the gameobject current position

	}
}
