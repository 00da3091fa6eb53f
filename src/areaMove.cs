using UnityEngine;

public class areaMove : MonoBehaviour {

    public float speed ;
    public Rigidbody _area;
	// Use this for initialization
	void Start () {
       
	}
	
	// Update is called once per frame
	void FixedUpdate () {
      // Sets the velocity every physics step, so it stays constant along world +Z whatever
      // collisions or drag do.
      _area.velocity = Vector3.forward * speed;
	}


}
