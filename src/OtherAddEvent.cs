/*
 * SpeedUP makes the car heavy, locks it to z travel, runs time at 5x and shows label _gameobjs[1].
 * During GameStart each physics step writes the car's z into the label as metres until z reaches
 * 5001; there, normal time, mass and constraints return and the label fades. AddjoysTips shows tip
 * objects 2 and 3 only when the matching Load_joynum count is zero or less.
 */
using UnityEngine;

public class OtherAddEvent : MonoBehaviour
{
    public static OtherAddEvent m_otheraddevnet = null;
    public GameObject[] _gameobjs;

    Vector3 speedUpPosition;
    public static bool IsADSspeedup = false;
    void Awake()
    {
       
        m_otheraddevnet = this;
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void FixedUpdate()
    {
        if (GameState.m_currentState == GameState._currentState.GameStart)
        {
            if (UIEvent.m_UIevent._TargetCar.transform.position.z >= 5001)
            {
                Time.timeScale = 1;
                // This runs on every physics step while z is at least 5001, not just once.
                UIEvent.m_UIevent._TargetCar.rigidbody.mass = 200;
                UIEvent.m_UIevent._TargetCar.rigidbody.constraints = RigidbodyConstraints.None;
                IsADSspeedup = false;
                // Inside FixedUpdate deltaTime is the fixed step, so alpha falls from 1 to 0 over
                // about 1 s of game time.
                _gameobjs[1].GetComponent<UILabel>().alpha -= Time.deltaTime * 1f;
            }
            else
            {
                // The cast truncates: z = 123.9 shows as 123m.
                _gameobjs[1].GetComponent<UILabel>().text = (int)(UIEvent.m_UIevent._TargetCar.transform.position.z) + "m";
            }
        }
        else
        {
            _gameobjs[1].GetComponent<UILabel>().alpha = 0;
        }
    }
    public void SpeedUP()
    {

        UIEvent.m_UIevent._TargetCar.rigidbody.mass = 10000;
        UIEvent.m_UIevent._TargetCar.rigidbody.constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionY;
        speedUpPosition = UIEvent.m_UIevent._TargetCar.position;
        Time.timeScale = 5;
        IsADSspeedup = true;
        _gameobjs[1].GetComponent<UILabel>().alpha = 1f;

    }
    public void AddjoysTips()
    {
        if (Gameinfo.m_gameinfo.Load_joynum(0) > 0)
        {
            _gameobjs[2].SetActive(false);
        }
        else
        {
            _gameobjs[2].SetActive(true);
        }

        if (Gameinfo.m_gameinfo.Load_joynum(1) > 0)
        {
            _gameobjs[3].SetActive(false);
        }
        else
        {
            _gameobjs[3].SetActive(true);
        }
    }
 

}
