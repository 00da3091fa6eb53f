using UnityEngine;

/// <summary>
/// The player's car: its lives, its effects and its drive along the road.
/// </summary>
public class CarControl : MonoBehaviour
{
    public int _CarLife = 3;
    public GameObject shadow;
    public GameObject N2O;
    public GameObject _sheild;
    public GameObject speedline;
    public Transform _CarModel;
    public float _CarVelocity = 0;
    public float a = 0;
    public float _AccTime = 0;
    public bool _IsControllable = false;
    public bool _IsContinuousAcc = false;
    public bool isLeft = false;
    public bool isRight = false;
    public float acceleration = 10f;
    public float maxVelocity = 60f;

    bool isSuperAcceleration = false;
    bool isSuperDeceleration = false;

    void FixedUpdate()
    {
        if (GameState.m_currentState == GameState._currentState.GameStart && _IsControllable)
        {
            // Speeds up by acceleration each second, up to maxVelocity; the speed-up area doubles it and the
            // slow-down area halves it.
            _CarVelocity = Mathf.Min(_CarVelocity + acceleration * Time.deltaTime, maxVelocity);
            float velocity = _CarVelocity;
            if (isSuperAcceleration)
            {
                velocity *= 2f;
            }
            if (isSuperDeceleration)
            {
                velocity *= 0.5f;
            }
            rigidbody.velocity = Vector3.forward * velocity;
        }
    }

    public void setIsSuperAcceleration(bool on)
    {
        isSuperAcceleration = on;
        N2O.SetActive(on);
        speedline.SetActive(on);
    }

    public void setIsSuperDeceleration(bool on)
    {
        isSuperDeceleration = on;
    }

    public void AcrossACCReset()
    {
        setIsSuperAcceleration(false);
        setIsSuperDeceleration(false);
    }
}
