/*
 * Once the game reaches Setup, this collects the spawned road pieces into three five-slot arrays
 * by their clone names, then moves the state to Normal and calls UI_change.
 */
using UnityEngine;

public class OBJBuild : MonoBehaviour
{
    public static OBJBuild m_roadbuild;

    [HideInInspector]
    public Transform[] roadArr_main = new Transform[5];

 
    [HideInInspector]
    public Transform[] roadArr_assistant = new Transform[5];
  


    [HideInInspector]
    public Transform[] road500M = new Transform[5];

    private bool isRoadsetting = false;
    private float dealytime;
    public Vector3 showTime_scale = new Vector3(1, 1, 1);
    public Vector3 playTime_scale = new Vector3(1.2f, 1.2f, 1.2f);

    // Use this for initialization
    void Start()
    {
        m_roadbuild = this;
    }

    // Update is called once per frame
    void Update()
    {
        if (GameState.m_currentState == GameState._currentState.Setup && !isRoadsetting)
        {
            SelcetOBJ();
        }

    }

   
    /// <summary>
    /// selcetOBJ
    /// </summary>
    void SelcetOBJ()
    {
        // Only the for loop is guarded: lookups run while the last assistant slot is empty, but
        // the state change and UI_change run on every call.
        if (roadArr_assistant[4] == null)
            for (int i = 0; i < roadArr_main.Length; i++)
            {
                // For i from 0 to 4 the names run from GP_MOTO2_saidao_00(Clone) to _04(Clone);
                // each object must exist, because a null from Find makes .transform throw.
                roadArr_main[i] = GameObject.Find("GP_MOTO2_saidao_0" + i.ToString() + "(Clone)").transform;
                roadArr_assistant[i] = GameObject.Find("GP_MOTO2_saidao_0" + i.ToString() + "_1(Clone)").transform;
                road500M[i] = GameObject.Find("GP_MOTO2_suidao_0" + i.ToString() + "(Clone)").transform;
            }
        GameState.m_currentState = GameState._currentState.Normal;
        UIEvent.m_UIevent.UI_change();
       
    }
}
