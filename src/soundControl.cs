using UnityEngine;

/// <summary>
/// One AudioSource a sound; each play method plays it, each closed method stops it.
/// </summary>
public class soundControl : MonoBehaviour
{
    public static soundControl m_soundCountrol = null;
    public AudioSource carSpeedUpSound;
    public AudioSource carWaitSound;
    public AudioSource carHurtSound;
    public AudioSource coinSound;
    public AudioSource magnetPropsSound;
    public AudioSource speedUpAreaSound;
    public AudioSource slowDownAreaSound;

    void Awake()
    {
        m_soundCountrol = this;
    }

    public static soundControl getInstance()
    {
        return m_soundCountrol;
    }

    public void closedCarSpeedUpSound()
    {
        carSpeedUpSound.Stop();
    }

    public void closedCarWaitSound()
    {
        carWaitSound.Stop();
    }

    public void playCarHurtSound()
    {
        carHurtSound.Play();
    }

    public void playGetCoinSound()
    {
        coinSound.Play();
    }

    public void playMagnetProps()
    {
        magnetPropsSound.Play();
    }

    public void playSpeedUpArea()
    {
        speedUpAreaSound.Play();
    }

    public void closedSpeedUpArea()
    {
        speedUpAreaSound.Stop();
    }

    public void playSlowDownArea()
    {
        slowDownAreaSound.Play();
    }

    public void closedSlowDownArea()
    {
        slowDownAreaSound.Stop();
    }
}
