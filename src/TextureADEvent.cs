/*
 * Shows one promo button per call to OpenRoot, cycling through the array, and hides them all again
 * when one is clicked. Other scripts reach the instance through the static field set in Awake. A
 * click hides every button, then asks the game-over panel for its rebirth ads.
 */
using UnityEngine;

public class TextureADEvent : MonoBehaviour
{
    /// <summary>
    /// Holds the most recently awakened instance, so it is only valid after Awake.
    /// </summary>
    public static TextureADEvent _TextrueADevnet;
    public GameObject[] buttons;
    /// <summary>
    /// The index of the last button shown; it starts at 0, so the first call shows index 1.
    /// </summary>
    int times = 0;

    void Awake()
    {
        _TextrueADevnet = this;
    }
    public void OpenRoot()
    {
        times++;
        // Wraps before indexing, so with three buttons the calls show 1, 2, then 0. An empty array
        // fails at buttons[0].
        if (times >= buttons.Length)
        {
            times = 0;
        }
        // Only indices 0 to 4 have cases, so buttons beyond the fifth are never shown.
        switch (times)
        {
            case 0:
                buttons[0].SetActive(true);
                UIEventListener.Get(buttons[0]).onClick = CloseButton;
                break;
            case 1:
                buttons[1].SetActive(true);
                UIEventListener.Get(buttons[1]).onClick = CloseButton;
                break;
            case 2:
                buttons[2].SetActive(true);
                UIEventListener.Get(buttons[2]).onClick = CloseButton;
                break;
            case 3:
                buttons[3].SetActive(true);
                UIEventListener.Get(buttons[3]).onClick = CloseButton;
                break;
            case 4:
                buttons[4].SetActive(true);
                UIEventListener.Get(buttons[4]).onClick = CloseButton;
                break;

        }
    }
    public void CloseButton(GameObject go)
    {
        for (int i = 0; i < buttons.Length; i++)
        {
            buttons[i].SetActive(false);
        }

        gameOverData._gameovedata.panel_Rebirth_ads();
    }
    /// <summary>
    /// Hides all buttons, like CloseButton, but without the rebirth-ads call.
    /// </summary>
    public void CloseButton1()
    {
        for (int i = 0; i < buttons.Length; i++)
        {
            buttons[i].SetActive(false);
        }
    }
    public void OpenTRaintycoon()
    {
        Application.OpenURL("http://app.games.example/game/promo/RailMaze/index.html?source=promo");
    }

    public void OpenAirAttact()
    {
        Application.OpenURL("http://app.games.example/game/promo/Airattack/index.html?source=promo");
    }

    public void OpenMiniGolf()
    {
        Application.OpenURL("http://app.games.example/game/promo/MiniPutt-GemForest/index.html?source=promo");
    }

    public void OpenPopoDing()
    {
        Application.OpenURL("http://app.games.example/game/promo/hlppl/index.html?source=promo");
    }
    public void OpenCandySea()
    {
        Application.OpenURL("http://app.games.example/game/promo/Candyland3/index.html?source=promo");
    }

}
