/*
 * On start, sets the game state to none, then loads scene index 1 asynchronously in a coroutine.
 */
using UnityEngine;
using System.Collections;

public class sencetest : MonoBehaviour
{
		public GameObject test;
		// Use this for initialization
		void Start ()
		{
				StartCoroutine (changesence ());
		}
	
		IEnumerator changesence ()
		{
				GameState.m_currentState = GameState._currentState.none;
				yield return Application.LoadLevelAsync (1);
		}
}
