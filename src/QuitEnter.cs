/*
 * While the state is Normal, this counts up the static quitTime and shows a 3-second countdown on
 * the yes button. The button stays red and unclickable until it reads Yes.
 */
using UnityEngine;

public class QuitEnter : MonoBehaviour {


    public static float quitTime = 0;
    
    public UILabel b_yes;
    public UISprite s_yes;
    public BoxCollider bc_yes;

	// Use this for initialization


	void Start () {
	
	}
    void Enable()
    {
      
    }
	// Update is called once per frame
	void Update () {
        Show();	
	}
    /// <summary>
    /// 显示按钮强退时间
    /// </summary>
    void Show()
    {
        if (GameState.m_currentState == GameState._currentState.Normal  && enabled)
        {
            quitTime += Time.deltaTime;

            if (quitTime < 3)
            {

                // quitTime 0.5 gives 3.5, clamped to 3; 1.5 gives 2; 2.9 gives 1, so the label
                // reads 3, 2, 1.
                float flashTime = 4 - quitTime;
                flashTime = Mathf.Clamp(flashTime, 0, 3);
                b_yes.text = ((int)flashTime).ToString();
                s_yes.color = Color.red;
                // A zero-size collider cannot be hit, so the button ignores taps during the
                // countdown.
                bc_yes.size = new Vector2(0,0);

            }
            else
            {



                b_yes.text = "Yes";
                s_yes.color = Color.white;
                bc_yes.size =s_yes.localSize;
            }
        }
    }
}
