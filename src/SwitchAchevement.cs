using UnityEngine;

public class SwitchAchevement : MonoBehaviour
{
    /// <summary>
    /// Marks achievement id as reached in PlayerPrefs.
    /// </summary>
    public static void achevement(int id)
    {
        PlayerPrefs.SetInt("achevement" + id, 1);
    }
}
