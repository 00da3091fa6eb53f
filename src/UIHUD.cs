using UnityEngine;

/// <summary>
/// The in-game HUD: coins, prop counts, lives and the magnet, fog light and shield, whose timers it runs.
/// </summary>
public class UIHUD : MonoBehaviour
{
    public static UIHUD _UIHUD = null;
    public UILabel coinLabel;
    public UILabel[] joyLabels = new UILabel[3];
    public GameObject magnet;
    public GameObject fog;
    public GameObject barAlert;
    public GameObject[] lifeIcons;
    public float magnetDuration = 10f;
    public float fogLightDuration = 10f;
    public float sheildDuration = 10f;

    int coins = 0;

    void Awake()
    {
        _UIHUD = this;
    }

    void Update()
    {
        if (GameState.m_currentState == GameState._currentState.GameStart)
        {
            JoyEvent.m_joyevent.GetMagnet(magnetDuration, JoyEvent.isadd);
            if (JoyEvent.isadd && JoyEvent.m_joyevent.GetMagnet_time(magnetDuration) <= 0)
            {
                JoyEvent.m_joyevent.resetMagnet();
                hideMagNet();
            }
            JoyEvent.m_joyevent.FogLightEvent(fogLightDuration, JoyEvent.UseFogLight);
            JoyEvent.m_joyevent.SheildEvent(sheildDuration, JoyEvent.UseSheild);
        }
    }

    public void refreshCoins(int n)
    {
        coins += n;
        coinLabel.text = coins.ToString();
    }

    public void showMagnet()
    {
        magnet.SetActive(true);
    }

    public void hideMagNet()
    {
        magnet.SetActive(false);
    }

    public void showFog()
    {
        fog.SetActive(true);
    }

    public void clearFog()
    {
        fog.SetActive(false);
    }

    public void hideBarAlert()
    {
        barAlert.SetActive(false);
    }

    public void refreshLifeIcon()
    {
        int life = UIEvent.m_UIevent._TargetCar.GetComponent<CarControl>()._CarLife;
        for (int i = 0; i < lifeIcons.Length; i++)
        {
            lifeIcons[i].SetActive(i < life);
        }
    }

    public void refreshJoyLabel()
    {
        for (int i = 0; i < joyLabels.Length; i++)
        {
            joyLabels[i].text = Gameinfo.m_gameinfo.Load_joynum(i).ToString();
        }
    }

    public void useFogLight()
    {
        if (Gameinfo.m_gameinfo.Load_joynum(0) > 0)
        {
            Gameinfo.m_gameinfo.Save_UseJoy(0);
            JoyEvent.UseFogLight = true;
            refreshJoyLabel();
        }
    }

    public void useSheild()
    {
        if (Gameinfo.m_gameinfo.Load_joynum(1) > 0)
        {
            Gameinfo.m_gameinfo.Save_UseJoy(1);
            JoyEvent.UseSheild = true;
            refreshJoyLabel();
        }
    }
}
