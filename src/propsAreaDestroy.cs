/*
 * Removes a roadside prop once the player's car is far enough past it, resetting the AI car
 * producer's spawn location, and reports an achievement when the player hits it.
 */
using UnityEngine;

public class propsAreaDestroy : MonoBehaviour {
		public Transform player;

		public float m_distance;

		// Use this for initialization
		void Start () {

		}
		
		void FixedUpdate () {
				if (GameState.m_currentState == GameState._currentState.GameStart) {
						player = UIEvent.m_UIevent._TargetCar;
						// For example, with m_distance 20 the prop goes once the car's z is 30
						// ahead.
						if (player.transform.position.z - this.transform.position.z - 10f >= m_distance) {
								produceAICar.getInstance ().specailLocation = 0;
								Destroy (this.gameObject);
						}
				}
		}

		void OnCollisionEnter (Collision other)
		{
				if (other.collider.tag == "Player") {
						SwitchAchevement.achevement (12);
				}
		}
}
