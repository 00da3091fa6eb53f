// Stand-in for NGUI (not NGUI itself): the widgets and the click listener that the game's scripts use.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public Color color = Color.white;
    public Vector2 localSize;

    public float alpha
    {
        get { return color.a; }
        set { color.a = value; }
    }
}

public class UILabel : UIWidget
{
    public string text = "";
}

public class UISprite : UIWidget { }

public class UITexture : UIWidget { }

public class UISlider : MonoBehaviour
{
    public float value;
}

public class TweenPosition : MonoBehaviour { }

/// <summary>Calls onClick when its object gets the OnClick message that a tap sends.</summary>
public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);
    public VoidDelegate onClick;

    public static UIEventListener Get(GameObject go)
    {
        return go.GetComponent<UIEventListener>() ?? go.AddComponent<UIEventListener>();
    }

    void OnClick()
    {
        if (onClick != null) onClick(gameObject);
    }
}
