/*
 * Bridges to the Android activity for an offer wall that grants coins. While IsOpen is set, each
 * Update reads the activity's static isget flag. When it is true, it reads the static myscore,
 * saves it as money, refreshes the gold label and clears isget. The static method and
 * showCoinsWalls ask the activity to show a banner or the coin wall, but only on Android with
 * IsOpen set.
 */
using UnityEngine;

public class useparbarad : MonoBehaviour
{



		private bool IS_OPEN_offerwall;

		
		/// <summary>
		/// Holds the last score read from the activity.
		/// </summary>
		public static int JIFEN = 0;
		
		public static bool IsOpen;
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Off Android, getISreciver never updates IS_OPEN_offerwall, so it stays false and no Java
		// call is made here.
		if ( IsOpen) {

			getISreciver ();
			if (IS_OPEN_offerwall) {
								
				AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
				AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
                 
				JIFEN = jo.GetStatic<int> ("myscore");
				// The whole score read from the activity is passed to SaveMoney each time isget is
				// set.
				Gameinfo.m_gameinfo.SaveMoney (JIFEN);
				UIEvent.m_UIevent.refreshGoldLabel ();//刷新money;
				Debug.Log (JIFEN);
                                // Clearing isget on the Java side stops the next Update from
                                // applying the same score again.
                                jo.SetStatic<bool>("isget",false);
                                Debug.Log(jo.GetStatic<bool>("isget").ToString());
			}
		}
	}

	public static void showFUllscreen ()
	{
		if (Application.platform == RuntimePlatform.Android && IsOpen) {

			AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
			AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
			jo.Call ("showbannner");
		}

	}

	public void showCoinsWalls ()
	{
		if (Application.platform == RuntimePlatform.Android && IsOpen) {
			
			AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
			AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");   
			jo.Call ("showCoinswall");
		}
		
	}

	void getISreciver ()//获得积分墙的接受广播----，如果应用打开就已经开启所以播的广播
	{

		if (Application.platform == RuntimePlatform.Android && IsOpen) {
			
			AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
			AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
			IS_OPEN_offerwall = jo.GetStatic<bool> ("isget");
		}

	}
}
