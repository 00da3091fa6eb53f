/*
 * Makes a gold pickup chase the player's car while isMove is set, then collects it. During
 * GameStart, each physics step eases its x and z toward a point 7 units ahead of the car, shifting
 * x one unit toward a lane change and holding height at 0.7. Once its z drops below the car's z
 * plus 3, it destroys itself and records the gold. Outside the start, restart and dead states it
 * removes itself, and it spins while being rendered.
 */
using UnityEngine;

public class testGold : MonoBehaviour {
		Transform pos;
		public AnimationCurve ac;
	public GameObject player;
	public bool isMove ;

		/// <summary>
		/// SmoothDamp keeps its velocity in these between steps, with one per axis so the two eases
		/// stay independent.
		/// </summary>
		float velocityx;
		float velocityz;
		int speed=10;

	
		/// <summary>
		/// Smoothing times: x settles in about 0.2 s, so it tracks lane changes quickly, while z
		/// follows over about 1 s.
		/// </summary>
		float snapTimex=0.2f;
		float snapTimez=1f;

		// Use this for initialization
		void Start () {
				player =UIEvent.m_UIevent._TargetCar.gameObject;
				pos = transform;
		 }
	
		void  FixedUpdate () {

				if (GameState.m_currentState == GameState._currentState.GameStart) {

			

						// This local shadows the player field set in Start, so movement always
						// uses the car as it is now.
						Transform player = UIEvent.m_UIevent._TargetCar;
			
						if (isMove) {

								// isLeft is checked first, so if both flags are set the pickup
								// leans left.
								if (player.GetComponent<CarControl> ().isLeft) {//向左变道检测
					

										float targetZ = Mathf.SmoothDamp (gameObject.transform.position.z,
			                                    player.position.z + 7f, ref velocityz, snapTimez);

										float targetX = Mathf.SmoothDamp (gameObject.transform.position.x,
			                                    player.position.x - 1f, ref velocityx, snapTimex);
				
										// Height is fixed at 0.7 whatever the car's y is.
										gameObject.transform.position = new Vector3 (targetX, 0.7f, targetZ);
								} else if (player.GetComponent<CarControl> ().isRight) {//向右变道检测
										float targetZ = Mathf.SmoothDamp (gameObject.transform.position.z,
			                                     player.position.z + 7f, ref velocityz, snapTimez);
										
										float targetX = Mathf.SmoothDamp (gameObject.transform.position.x,
			                                    player.position.x + 1f, ref velocityx, snapTimex);
										
										gameObject.transform.position = new Vector3 (targetX, 0.7f, targetZ);

								} else {
					
										float targetZ = Mathf.SmoothDamp (gameObject.transform.position.z,
			                                    player.position.z + 7f, ref velocityz, snapTimez);
					
					
										float targetX = Mathf.SmoothDamp (gameObject.transform.position.x,
			                                    player.position.x, ref velocityx, snapTimex);
					
										gameObject.transform.position = new Vector3 (targetX, 0.7f, targetZ);
								}

								// isMove is cleared because DestroyObject only takes effect at the
								// end of the frame.
								if (gameObject.transform.position.z < player.position.z + 3f) {
										DestroyObject (gameObject);
										isMove = false;
										JoyEvent.m_joyevent.Recordgold ();
								}
						}
				}

		    
		// This runs whether or not isMove is set, so any other state, such as none, also clears
		// idle pickups.
		if (GameState.m_currentState != GameState._currentState.GameStart && GameState.m_currentState != GameState._currentState.GameRestart && GameState.m_currentState != GameState._currentState.Dead) {
						DestroyObject (gameObject);
				}
		}
		/// <summary>
		/// Turns 5 degrees about local z each time a camera renders it, so spin speed follows frame
		/// rate and camera count.
		/// </summary>
		void OnWillRenderObject(){
				pos.Rotate (Vector3.forward * 5,Space.Self);
    
      }
      
         void OnBecameInvisible(){
            // Schedules removal 10 seconds after no camera sees the pickup.
            DestroyObject(gameObject, 10f);
        }
}
