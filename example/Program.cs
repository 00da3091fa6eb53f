// The start: plays the host's part, loading the levels and tapping and driving as a player would, and prints what the
// game shows at each step.
using System;
using UnityEngine;

public static class Program
{
    static Transform car;

    static string Status()
    {
        CarControl control = car.GetComponent<CarControl>();
        return "state " + GameState.m_currentState + ", lives " + control._CarLife + ", coins " + UIHUD._UIHUD.coinLabel.text
            + ", magnet " + (UIHUD._UIHUD.magnet.activeSelf ? "on" : "off") + ", N2O " + (control.N2O.activeSelf ? "on" : "off")
            + ", game over " + (UIEvent.m_UIevent.gameOverUI.activeSelf ? "shown" : "hidden");
    }

    /// <summary>Runs frames until the condition holds, printing the game's status each time it changes.</summary>
    static void Play(Func<bool> until)
    {
        string shown = null;
        for (int frame = 0; !until(); frame++)
        {
            if (frame == 100000) throw new Exception("the game never got there: " + Status());
            Engine.Frame();
            string now = Status();
            if (now != shown) Console.WriteLine("  at z " + (int)car.position.z + " (distance label " + OtherAddEvent.m_otheraddevnet._gameobjs[1].GetComponent<UILabel>().text + "): " + now);
            shown = now;
        }
    }

    public static void Main()
    {
        using (var center = new GameCenterServer())
        {
            Scenes.Load(center.checkVersionUrl);
            Console.WriteLine("Splash: level " + Application.loadedLevel + " loaded");
            car = GameObject.Find("car").transform;
            AndroidJavaObject activity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");

            Console.WriteLine("Loading:");
            while (GameState.m_currentState != GameState._currentState.Setup)
            {
                Engine.Frame();
                Console.WriteLine("  bar " + UIEvent.m_UIevent._LoadingProgress.value.ToString("0.00") + ", texture grey " + GameObject.Find("loadingTex").GetComponent<UITexture>().color.r.ToString("0.00"));
            }
            Console.WriteLine("  asked of the activity: " + string.Join(", ", activity.calls));
            Engine.Frame();
            Console.WriteLine("Menu: state " + GameState.m_currentState + ", menu shown " + UIEvent.m_UIevent.menuUI.activeSelf + ", loading shown " + UIEvent.m_UIevent.loadingUI.activeSelf + ", version " + httptest.m_httptest.txt.text);

            Console.WriteLine("Quit countdown:");
            QuitEnter quit = GameObject.Find("quitYes").GetComponent<QuitEnter>();
            string countdown = null;
            while (QuitEnter.quitTime < 3.1f)
            {
                Engine.Frame();
                string now = "  " + quit.b_yes.text + " in " + (quit.s_yes.color == Color.red ? "red" : "white") + ", collider " + quit.bc_yes.size;
                if (now != countdown) Console.WriteLine(now);
                countdown = now;
            }

            Console.WriteLine("Start:");
            UIEvent.m_UIevent.startGame();
            Console.WriteLine("  " + Status() + ", fog light tip " + OtherAddEvent.m_otheraddevnet._gameobjs[2].activeSelf);
            Console.WriteLine("Drive through gold, a magnet, the areas and traffic, until a crash and a respawn:");
            Play(() => GameState.m_currentState == GameState._currentState.Dead);
            Play(() => GameState.m_currentState == GameState._currentState.GameStart);
            Console.WriteLine("  respawned at " + car.position);
            Console.WriteLine("On to game over:");
            Play(() => UIEvent.m_UIevent.gameOverUI.activeSelf);

            unityadsshowUI ads = GameObject.Find("UI Root").GetComponent<unityadsshowUI>();
            Console.WriteLine("Repair:");
            ads.repair();
            Console.WriteLine("  " + Status() + ", car at " + car.position);

            Console.WriteLine("Ads for money and props:");
            ads.Button_ShowAds();
            Console.WriteLine("  money " + UIEvent.m_UIevent.goldLabel.text);
            ads.Button_ShowAds_forAddFoglight();
            ads.Button_ShowAds_forAddSheild();
            ads.Button_ShowAds_forAddrevive();
            Console.WriteLine("  props " + string.Join(" ", Array.ConvertAll(UIHUD._UIHUD.joyLabels, label => label.text)) + ", tips shown " + OtherAddEvent.m_otheraddevnet._gameobjs[2].activeSelf + " " + OtherAddEvent.m_otheraddevnet._gameobjs[3].activeSelf);

            Console.WriteLine("Speed-up ad:");
            ads.Button_ShowAds_forspeedUP();
            Console.WriteLine("  time scale " + Time.timeScale + ", mass " + car.rigidbody.mass);
            Play(() => car.position.z >= 5001 && !OtherAddEvent.IsADSspeedup);
            Console.WriteLine("  at z " + (int)car.position.z + ": time scale " + Time.timeScale + ", mass " + car.rigidbody.mass + ", distance label " + OtherAddEvent.m_otheraddevnet._gameobjs[1].GetComponent<UILabel>().text);
        }
    }
}
