using UnityEngine;

public class produceProps : MonoBehaviour
{
    public static produceProps m_produceProps = null;
    public bool isObstacle = false;

    void Awake()
    {
        m_produceProps = this;
    }

    public static produceProps getInstance()
    {
        return m_produceProps;
    }
}
