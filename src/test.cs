using UnityEngine;

public class test : MonoBehaviour {
	public TweenPosition tp;



	// Update is called once per frame
	void Update () {
		RaySphere ();
	}

	void RaySphere(){
		// We need to actually hit an object
		RaycastHit hit = new RaycastHit ();
		// Sphere of radius 10 cast 10 units forward; touching a gold-tagged collider sets
		// JoyEvent.isadd.
		if (
				Physics.SphereCast (
						transform.position,
						10f,
						transform.TransformDirection (Vector3.forward),
						out hit,
						10f
				)
		) {


			if(hit.collider.tag=="gold"){

				JoyEvent.isadd=true;
			}

		}
	}

}
