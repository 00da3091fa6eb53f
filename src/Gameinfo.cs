using UnityEngine;

/// <summary>
/// The player's lasting data in PlayerPrefs: the money and the count of each prop (0 fog light, 1 shield, 2 revive).
/// </summary>
public class Gameinfo : MonoBehaviour
{
    public static Gameinfo m_gameinfo = null;

    void Awake()
    {
        m_gameinfo = this;
    }

    public int Load_joynum(int i)
    {
        return PlayerPrefs.GetInt("joy" + i);
    }

    public void Save_BuyJoy(int i, int price)
    {
        PlayerPrefs.SetInt("joy" + i, Load_joynum(i) + 1);
        SaveMoney(-price);
    }

    public void Save_UseJoy(int i)
    {
        PlayerPrefs.SetInt("joy" + i, Load_joynum(i) - 1);
    }

    public int Load_Money()
    {
        return PlayerPrefs.GetInt("money");
    }

    public void SaveMoney(int n)
    {
        PlayerPrefs.SetInt("money", Load_Money() + n);
    }
}
