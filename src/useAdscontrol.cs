/*
 * Alternates between two ad sources on successive calls. Each ad kind has its own static counter,
 * which the whole app shares.
 */
using UnityEngine;

public class useAdscontrol : MonoBehaviour
{
		static int repairCount = 0;

		public static  void SwitchH5AndUniAds ()
		{
				// Even counts pick the first source, starting from 0: calls 1, 3 and 5 use it, and
				// calls 2 and 4 use the other.
				if (repairCount % 2 == 0) {
						UnityAdsEvent.AdsShowRepair ();
				} else {
						TextureADEvent._TextrueADevnet.OpenRoot ();
				}
				repairCount++;
		}

		static int fullscreenCount;

		public static  void SwitchH5AndGPfullscreen ()
		{
				if (fullscreenCount % 2 == 0) {
						UseAndroidMethod.DisplayInterstitial ();
				} else {
						TextureADEvent._TextrueADevnet.OpenRoot ();
				}
				fullscreenCount++;
		}
}
