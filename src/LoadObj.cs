/*
 * Instantiates each prefab in objs, one per frame, from a coroutine, moving the loading bar and
 * fading the texture from black to white as it goes. After the last prefab it shows a bottom
 * banner, calls the fullscreen ad switch and sets the game state to Setup.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class LoadObj : MonoBehaviour {
	public Transform[] objs;

	private float lastIndex;

	public UITexture mytex;


	void Awake () {
		// Because lastIndex is a float, i / lastIndex is float division: with 5 objects the
		// progress runs 0, 0.25, 0.5, 0.75, 1.
		lastIndex = objs.Length - 1f;
	}
	
	void Start()
	{
		StartCoroutine (resetsence ());
	}

	void Update () {
	
	}

	private void testads()
	{
		
	}

	IEnumerator resetsence()
	{
	
	
		for (int i = 0; i < objs.Length; i++) {
			UIEvent.m_UIevent._LoadingProgress.value = i / lastIndex;
			mytex.color = Color.Lerp (Color.black, Color.white, i / lastIndex);
			yield return Instantiate (objs [i]);
		}
	
		UseAndroidMethod.DisPlayBannerWithPosition(UseAndroidMethod.BOTTOM,UseAndroidMethod.CENTER_HORIZONTAL);

		useAdscontrol.SwitchH5AndGPfullscreen();
		GameState.m_currentState = GameState._currentState.Setup;
	}
}
