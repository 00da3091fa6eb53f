using UnityEngine;

public class testimpact : MonoBehaviour {
	/// <summary>
	/// istest is read in Update, but the branch it guards is empty.
	/// </summary>
	public bool istest;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (istest) {
			
		}
	}
	

	
}
