/*
 * Forwards ad, rating and version requests to Java methods on the current Android activity through
 * Unity's Java bridge. Each static method acts only on Android and only when OpenADmob is true;
 * otherwise it does nothing, and Getversion returns null. OpenADmob is copied from the inspector
 * field _openadmob in Start, so calls made before that Start runs are skipped.
 */
using UnityEngine;

public class UseAndroidMethod : MonoBehaviour {

   /// <summary>
   /// These values equal the android.view.Gravity constants of the same names.
   /// </summary>
   public const int TOP =48;
	public const int BOTTOM =80;
   public const int LEFT =3;
	public const int CENTER_VERTICAL =16;
	public const int RIGHT =5;
	public const int FILL_VERTICAL =112;
	public const int CENTER_HORIZONTAL =1;

   public static bool OpenADmob;
   public bool _openadmob;

   public static UseAndroidMethod myuse = null;

	// Use this for initialization
	public void Start () {
	   OpenADmob = _openadmob;
   }

	//展示插屏admob广告
	public static void DisplayInterstitial()
	{
		if(Application.platform ==RuntimePlatform.Android && OpenADmob == true)//判断是不是安卓
			{
				Debug.Log("start admob++++++++++++");
				// The activity is fetched from UnityPlayer.currentActivity on each call, and the
				// named method must exist on that activity or the call fails at runtime.
				AndroidJavaClass jc =new AndroidJavaClass("com.unity3d.player.UnityPlayer");
				AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
				jo.Call("displayInterstitial");
				Debug.Log("end admob ===========");
			}
	}
	
	//隐藏banner admob广告
	public static void HideBanner()
	{
		if(Application.platform ==RuntimePlatform.Android && OpenADmob ==true)//判断是不是安卓
			{
				AndroidJavaClass jc =new AndroidJavaClass("com.unity3d.player.UnityPlayer");
				AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
				jo.Call("hideBanner");
			}
	}
	
	//指定banner admob广告在屏幕上的位置
	public static void DisPlayBannerWithPosition(int PositionX,int PositionY)
	{
		if(Application.platform ==RuntimePlatform.Android&& OpenADmob ==true)//判断是不是安卓
			{
				AndroidJavaClass jc =new AndroidJavaClass("com.unity3d.player.UnityPlayer");
				AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
				// The two ints are passed unchanged to the Java displayBanner method.
				jo.Call("displayBanner",PositionX,PositionY);
			}
	}
	
	//rate - 启动android的启动游戏评分功能
	public static void Rate()
	{
		if(Application.platform ==RuntimePlatform.Android&& OpenADmob ==true)//判断是不是安卓
			{
				AndroidJavaClass jc =new AndroidJavaClass("com.unity3d.player.UnityPlayer");
				AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
				jo.Call("rate");
			}
	
	}
	
	//获取版本
	public static string Getversion()
	{
		if(Application.platform ==RuntimePlatform.Android&& OpenADmob ==true)//判断是不是安卓
			{
				AndroidJavaClass jc =new AndroidJavaClass("com.unity3d.player.UnityPlayer");
				AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
				return jo.Call<string>("getVersion");
			}
		
		return null;
	
	}

	
}
