/*
 * Gives UI buttons handlers that forward to ad routines. Ads are initialised in Awake, so setup
 * runs before any Start or button press.
 */
using UnityEngine;

public class unityadsshowUI : MonoBehaviour
{
		// Use this for initialization
		void Awake ()
		{
				UnityAdsEvent.AdsInit ();
		}

		void Start ()
		{
	
		}
	
		// Update is called once per frame
		void Update ()
		{
	
		}


		public void Button_ShowAds ()
		{
				UnityAdsEvent.AdsShow ();
		}

		public void repair ()
		{
				// Alternates between two ad sources through a counter shared in useAdscontrol.
				useAdscontrol.SwitchH5AndUniAds ();

		}




		public void Button_ShowAds_forspeedUP ()
		{
				UnityAdsEvent.AdsShowForSpeedup ();
		}

		public void Button_ShowAds_forAddFoglight ()
		{
				// The fog light ad is offered only while the stored count at index 0 is zero;
				// shield and revive use indexes 1 and 2 the same way.
				if (Gameinfo.m_gameinfo.Load_joynum (0) == 0) {
						UnityAdsEvent.AdsShowForAddFogLight ();
				}
		}

		public void Button_ShowAds_forAddSheild ()
		{
				if (Gameinfo.m_gameinfo.Load_joynum (1) == 0) {
						UnityAdsEvent.AdsShowForAddSheild ();
				}
		}

		public void Button_ShowAds_forAddrevive ()
		{
				if (Gameinfo.m_gameinfo.Load_joynum (2) == 0) {
						UnityAdsEvent.AdsShowForAddrevive ();
				}
		}

		public void UIshow ()
		{
		
		}

		public Transform[] obj;

}
