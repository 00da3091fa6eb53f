using UnityEngine;

/// <summary>
/// The game-over panel's revive, given by a finished repair ad or a tapped texture ad.
/// </summary>
public class gameOverData : MonoBehaviour
{
    public static gameOverData _gameovedata = null;

    void Awake()
    {
        _gameovedata = this;
    }

    /// <summary>
    /// One life, and the car back on the road upright at the z of its crash, in control.
    /// </summary>
    public void panel_Rebirth_ads()
    {
        Transform car = UIEvent.m_UIevent._TargetCar;
        car.GetComponent<CarControl>()._CarLife = 1;
        UIHUD._UIHUD.refreshLifeIcon();
        UIEvent.m_UIevent.gameOverUI.SetActive(false);
        car.position = new Vector3(0, 0, car.GetComponent<ImpactEvent>()._impactpos.z);
        car.rotation = Quaternion.Euler(0, 0, 0);
        car.GetComponent<Rigidbody>().isKinematic = false;
        car.GetComponent<CarControl>()._IsControllable = true;
        GameState.m_currentState = GameState._currentState.GameStart;
        UIEvent.m_UIevent.UI_change();
    }
}
