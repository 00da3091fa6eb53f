/*
 * Handles the player car's trigger and collision contacts, choosing the response by the tag of the
 * other collider. The responses cover track spawning, picking up coins and magnets, spawning AI
 * cars, speed and slow zones, hits on AI cars, and obstacles. Zone effects turned on in
 * OnTriggerEnter are turned off again in OnTriggerExit.
 */
using UnityEngine;

public class ObjColliderEvent : MonoBehaviour {

	void OnTriggerEnter(Collider other) {

		if(other.collider.tag == "BothRoad")
		{
			RoadBoth.m_roadboth.RoadbothEvent();
            print("生成赛道");
		}




		// A coin is destroyed and counted: Recordgold calls refreshCoins with 100.
		if (other.collider.tag == "gold") {
			Destroy(other.collider.gameObject);
			JoyEvent.m_joyevent.Recordgold();
			soundControl.m_soundCountrol.playGetCoinSound();
		} else if (other.collider.tag == "citie") {
			// This flag is the one JoyEvent's resetMagnet and Reset later clear.
			JoyEvent.isadd=true;
			DestroyObject (other.collider.gameObject);
			UIHUD._UIHUD.showMagnet();
			SwitchAchevement.achevement(8);
			soundControl.getInstance().playMagnetProps();
		} 


		if (other.collider.tag == "area") {
			produceAICar.getInstance().newCars();
		} 

		if(other.collider.tag == "speedUPArea"){
			soundControl.getInstance().playSpeedUpArea();
			gameObject.GetComponent<CarControl>().setIsSuperAcceleration(true);
			SwitchAchevement.achevement(19);
		}

		if(other.collider.tag == "slowDownArea"){
			soundControl.getInstance().playSlowDownArea();
			gameObject.GetComponent<CarControl>().setIsSuperDeceleration(true);
			SwitchAchevement.achevement(20);

		}

        if (other.collider.tag == "AI")
        {
			// The impact counts only when neither the shield nor the ad speed-up is on. A mass of
			// exactly 100 passes true to Triggervent, and any other mass passes false. The AI car
			// is then made solid and given gravity.
			if(!JoyEvent.UseSheild&&!OtherAddEvent.IsADSspeedup)
			{
				if(other.collider.rigidbody.mass == 100){
					ImpactEvent.m_impactevent.Triggervent(true);
				}else{
					ImpactEvent.m_impactevent.Triggervent(false);
				}
			
                other.collider.gameObject.GetComponent<BoxCollider>().isTrigger = false;
                other.collider.gameObject.rigidbody.useGravity = true;
			}

            // During the speed-up the AI car is made solid and moved 1 unit up in its own space
            // instead of causing an impact.
            if (OtherAddEvent.IsADSspeedup)
            {
                print(other.collider.gameObject.ToString());
                other.collider.gameObject.GetComponent<BoxCollider>().isTrigger = false;
                other.collider.gameObject.transform.Translate(Vector3.up * 1f, Space.Self);
            }

        }
	}

	void OnTriggerExit(Collider other) {
		// The area that spawned new AI cars on entry is destroyed once the car leaves it.
		if (other.collider.tag == "area") {
			DestroyObject(other.collider.gameObject);
		}

        if (other.collider.tag == "speedUPArea")
        {
            soundControl.getInstance().closedSpeedUpArea();
            gameObject.GetComponent<CarControl>().setIsSuperAcceleration(false);
        }

        if (other.collider.tag == "slowDownArea")
        {
            soundControl.getInstance().closedSlowDownArea();
            gameObject.GetComponent<CarControl>().setIsSuperDeceleration(false);
        }


	}
	
	void OnTriggerStay(Collider other){
	}

	void OnCollisionEnter(Collision other)
	{
		if(other.collider.tag == "obstacleArea")
		{
			ImpactEvent.m_impactevent.Triggervent(false);
			SwitchAchevement.achevement(12);
			// Only the obstacle's collider is destroyed and the object stays, so the same obstacle
			// cannot fire this again.
			Destroy(other.collider.gameObject.collider);
			produceAICar.getInstance().destroyAll();
		}
	}
}
