using UnityEngine;

/// <summary>
/// Keeps the road going: segments are 2500 long, the odd ones on OBJBuild's main set and the even ones on its
/// assistant set, and the car starts in segment 1.
/// </summary>
public class RoadBoth : MonoBehaviour
{
    public static RoadBoth m_roadboth = null;
    int segment = 1;

    void Awake()
    {
        m_roadboth = this;
    }

    /// <summary>
    /// The car enters the next segment: lay its gold and magnet, and move the set it left two segments ahead.
    /// </summary>
    public void RoadbothEvent()
    {
        segment++;
        JoyEvent.m_joyevent.InstantiateGoldAndManget(segment);
        Transform[] passed = segment % 2 == 0 ? OBJBuild.m_roadbuild.roadArr_main : OBJBuild.m_roadbuild.roadArr_assistant;
        for (int i = 0; i < passed.Length; i++)
        {
            passed[i].position = passed[i].position + Vector3.forward * 5000f;
        }
    }
}
