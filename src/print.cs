using UnityEngine;

public class print : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Atan(0) is 0, so this logs 0 on start.
		print(Mathf.Atan(0));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
