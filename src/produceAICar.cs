using UnityEngine;

/// <summary>
/// Lays the traffic ahead of the player's car and clears it.
/// </summary>
public class produceAICar : MonoBehaviour
{
    public static produceAICar m_producedAICar = null;
    public Transform[] aiCars;
    public float distance = 100f;
    public int specailLocation = 0;

    void Awake()
    {
        m_producedAICar = this;
    }

    public static produceAICar getInstance()
    {
        return m_producedAICar;
    }

    /// <summary>
    /// A clone of each prefab in its own lane and at its own offset, distance ahead of the car.
    /// </summary>
    public void newCars()
    {
        float z = UIEvent.m_UIevent._TargetCar.position.z + distance;
        for (int i = 0; i < aiCars.Length; i++)
        {
            Instantiate(aiCars[i], new Vector3(aiCars[i].position.x, aiCars[i].position.y, z + aiCars[i].position.z), aiCars[i].rotation);
        }
    }

    public void destroyAll()
    {
        GameObject[] ais = GameObject.FindGameObjectsWithTag("AI");
        for (int i = 0; i < ais.Length; i++)
        {
            Destroy(ais[i]);
        }
    }
}
