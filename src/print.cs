using UnityEngine;

public class print : MonoBehaviour {

	// Use this for initialization
	void Start () {
		float myArg = Mathf.Atan(0);
		// Atan(0) is 0, so this logs 0 on start.
		print(myArg);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
