/*
 * Wraps the Unity Ads SDK so game code can initialize it, query its state and show rewarded video
 * ads. Every Show method follows one pattern: it checks that an ad is ready and the SDK is
 * initialized, builds ShowOptions that pause the game, and attaches a callback that grants a
 * reward only when the result is Finished. Failed and Skipped results fall through with no effect,
 * and an ad that is not ready only logs a message. AdsInit must have run and finished initializing
 * before any Show call can pass its readiness check. Each reward is applied through singletons
 * held by other game classes.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class UnityAdsEvent : MonoBehaviour {

    public static void AdsInit()
    {
        // The second argument is the SDK's test-mode flag, so false requests live ads rather than
        // test ads.
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
    }

    /// <summary>
    /// Rewards a finished video with 60000 in-game money, then refreshes the gold label so the UI
    /// shows the new balance.
    /// </summary>
    public static void AdsShow()
    {
        try
        {
            // Both checks guard the Show call; if either is false the method only logs, no
            // callback is attached, and no reward can be granted.
            if (Advertisement.isReady() && Advertisement.isInitialized)
            {
                Debug.Log("unity ads is ready show,please waiiting......");
                ShowOptions options = new ShowOptions();
                // Setting pause makes the SDK pause the game while the video plays.
                options.pause = true;
                // The callback runs when the ad reports its result, not as part of building the
                // options, and only the Finished case changes game state.
                options.resultCallback = delegate(ShowResult result)
                {
                    switch (result)
                    {
                        case ShowResult.Failed:
                            break;
                        case ShowResult.Skipped:
                            break;
                        case ShowResult.Finished:
                            Gameinfo.m_gameinfo.SaveMoney(60000);
                            UIEvent.m_UIevent.refreshGoldLabel();
                            break;
                    }
                };
                // Passing null as the zone shows the game's default zone configured in Unity Ads.
                Advertisement.Show(null, options);
            }
            else
            {
                Debug.Log("Advertisement is not ready");
            }
        }
        catch (UnityException e)
        {
            Debug.Log(e.ToString());
        }
    }

    /// <summary>
    /// Same flow as AdsShow, but a finished video calls panel_Rebirth_ads on the gameOverData
    /// singleton instead of paying money.
    /// </summary>
    public static void AdsShowRepair()
    {
        try
        {
            if (Advertisement.isReady() && Advertisement.isInitialized)
            {
                Debug.Log("unity ads is ready show,please waiiting......");
                ShowOptions options = new ShowOptions();
                options.pause = true;
                options.resultCallback = delegate(ShowResult result)
                {
                    switch (result)
                    {
                        case ShowResult.Failed:
                            break;
                        case ShowResult.Skipped:
                            break;
                        case ShowResult.Finished:
                            gameOverData._gameovedata.panel_Rebirth_ads();
                            break;
                    }
                };
                Advertisement.Show(null, options);
            }
            else
            {
                Debug.Log("Advertisement is not ready");
            }
        }
        catch (UnityException e)
        {
            Debug.Log(e.ToString());
        }
    }

    /// <summary>
    /// Same flow; a finished video calls SpeedUP on the OtherAddEvent singleton.
    /// </summary>
    public static void AdsShowForSpeedup()
    {
        try
        {
            if (Advertisement.isReady() && Advertisement.isInitialized)
            {
                Debug.Log("unity ads is ready show,please waiiting......");
                ShowOptions options = new ShowOptions();
                options.pause = true;
                options.resultCallback = delegate(ShowResult result)
                {
                    switch (result)
                    {
                        case ShowResult.Failed:
                            break;
                        case ShowResult.Skipped:
                            break;
                        case ShowResult.Finished:
                            OtherAddEvent.m_otheraddevnet.SpeedUP();
                            break;
                    }
                };
                Advertisement.Show(null, options);
            }
            else
            {
                Debug.Log("Advertisement is not ready");
            }
        }
        catch (UnityException e)
        {
            Debug.Log(e.ToString());
        }
    }

    /// <summary>
    /// Same flow; a finished video calls Save_BuyJoy(0, 0) five times, refreshes the HUD joy label
    /// and deactivates element 2 of OtherAddEvent's _gameobjs.
    /// </summary>
    public static void AdsShowForAddFogLight()
    {
        try
        {
            if (Advertisement.isReady() && Advertisement.isInitialized)
            {
                Debug.Log("unity ads is ready show,please waiiting......");
                ShowOptions options = new ShowOptions();
                options.pause = true;
                options.resultCallback = delegate(ShowResult result)
                {
                    switch (result)
                    {
                        case ShowResult.Failed:
                            break;
                        case ShowResult.Skipped:
                            break;
                        case ShowResult.Finished:
                            for (int i = 0; i < 5; i++)
                            {
                                Gameinfo.m_gameinfo.Save_BuyJoy(0, 0);
                            }

                            UIHUD._UIHUD.refreshJoyLabel();
                            // Index 2 is fixed, so _gameobjs must hold at least three elements;
                            // otherwise this line throws after the five saves have already run.
                            OtherAddEvent.m_otheraddevnet._gameobjs[2].SetActive(false);
                            break;
                    }
                };
                Advertisement.Show(null, options);
            }
            else
            {
                Debug.Log("Advertisement is not ready");
            }
        }
        catch (UnityException e)
        {
            Debug.Log(e.ToString());
        }
    }

    /// <summary>
    /// Same flow as AdsShowForAddFogLight, but with first argument 1, and it deactivates element 3
    /// of _gameobjs.
    /// </summary>
    public static void AdsShowForAddSheild()
    {
        try
        {
            if (Advertisement.isReady() && Advertisement.isInitialized)
            {
                Debug.Log("unity ads is ready show,please waiiting......");
                ShowOptions options = new ShowOptions();
                options.pause = true;
                options.resultCallback = delegate(ShowResult result)
                {
                    switch (result)
                    {
                        case ShowResult.Failed:
                            break;
                        case ShowResult.Skipped:
                            break;
                        case ShowResult.Finished:
                            for (int i = 0; i < 5; i++)
                            {
                                Gameinfo.m_gameinfo.Save_BuyJoy(1, 0);
                            }

                            UIHUD._UIHUD.refreshJoyLabel();
                            OtherAddEvent.m_otheraddevnet._gameobjs[3].SetActive(false);
                            break;
                    }
                };
                Advertisement.Show(null, options);
            }
            else
            {
                Debug.Log("Advertisement is not ready");
            }
        }
        catch (UnityException e)
        {
            Debug.Log(e.ToString());
        }
    }

    /// <summary>
    /// Same flow with first argument 2; unlike the two methods before it, it deactivates no object
    /// in _gameobjs.
    /// </summary>
    public static void AdsShowForAddrevive()
    {
        try
        {
            if (Advertisement.isReady() && Advertisement.isInitialized)
            {
                Debug.Log("unity ads is ready show,please waiiting......");
                ShowOptions options = new ShowOptions();
                options.pause = true;
                options.resultCallback = delegate(ShowResult result)
                {
                    switch (result)
                    {
                        case ShowResult.Failed:
                            break;
                        case ShowResult.Skipped:
                            break;
                        case ShowResult.Finished:
                            for (int i = 0; i < 5; i++)
                            {
                                Gameinfo.m_gameinfo.Save_BuyJoy(2, 0);
                            }

                            UIHUD._UIHUD.refreshJoyLabel();
                            break;
                    }
                };
                Advertisement.Show(null, options);
            }
            else
            {
                Debug.Log("Advertisement is not ready");
            }
        }
        catch (UnityException e)
        {
            Debug.Log(e.ToString());
        }
    }

    public static bool IsAdsReady
    {
        // Reports only SDK readiness; unlike the Show methods, it does not also check
        // isInitialized.
        get { return Advertisement.isReady(); }
    }

    //视频广告是否正在播放中
    public static bool IsAdsShow()
    {
        return Advertisement.isShowing;
    }

    //广告是否初始化成功
    public static bool IsAdsInit()
    {
        return Advertisement.isInitialized;
    }

    //是否广告已经关闭了
    public static bool IsAdsHide()
    {
        return Advertisement.IsHide();
    }
    //视频广告播放结束了（播放成功或者跳过都算结束）
    public static bool IsAdsVideoComplete()
    {
        return Advertisement.IsvideoComplete();
    }

    public static void AdsShowForJoy()
	 {

	 }
}
