using UnityEngine;

/// <summary>
/// Holds the player's car and switches the loading, menu, game and game-over panels.
/// </summary>
public class UIEvent : MonoBehaviour
{
    public static UIEvent m_UIevent = null;
    public Transform _TargetCar;
    public UISlider _LoadingProgress;
    public GameObject loadingUI;
    public GameObject menuUI;
    public GameObject gameUI;
    public GameObject gameOverUI;
    public UILabel goldLabel;

    void Awake()
    {
        m_UIevent = this;
    }

    public void UI_change()
    {
        loadingUI.SetActive(false);
        menuUI.SetActive(GameState.m_currentState == GameState._currentState.Normal);
        gameUI.SetActive(GameState.m_currentState == GameState._currentState.GameStart);
    }

    public void overUI()
    {
        gameOverUI.SetActive(true);
    }

    public void refreshGoldLabel()
    {
        goldLabel.text = Gameinfo.m_gameinfo.Load_Money().ToString();
    }

    /// <summary>
    /// The menu's start button: the car drives, with the first segment's gold and magnet laid.
    /// </summary>
    public void startGame()
    {
        GameState.m_currentState = GameState._currentState.GameStart;
        _TargetCar.GetComponent<CarControl>()._IsControllable = true;
        UI_change();
        UIHUD._UIHUD.refreshLifeIcon();
        UIHUD._UIHUD.refreshJoyLabel();
        OtherAddEvent.m_otheraddevnet.AddjoysTips();
        JoyEvent.m_joyevent.InstantiateGoldAndManget(1);
    }
}
