using UnityEngine;

public class testTRI : MonoBehaviour {
		bool ismove;
		goldmove myDelegate;
		delegate void goldmove (Transform mytransform);
		// Use this for initialization
		void Start () {

		}
	
		// Update is called once per frame
		void LateUpdate () {

		}



		void OnTriggerEnter (Collider other)
		{
				// Only npc-tagged colliders are handled; the JoyEvent.isadd branch is empty.
				if (other.collider.tag == "npc") {//此处不需要考虑是否为主角
						print ("kkk-----------------");		
						if (JoyEvent.isadd) {

						}
				}
		}



		                                 
}
