/*
 * Each test starts the game anew through Host, steps engine frames and checks one rule by reading
 * the game's singletons, tagged objects and physics state afterwards.
 */
using UnityEngine;
using Xunit;

/// <summary>The rules and branches that the game's features rest on, where they can break on their own.</summary>
public class RuleTests
{
    /// <summary>
    /// The car is read on each use, so it is the car of the scene that the current test built.
    /// </summary>
    static Transform car { get { return UIEvent.m_UIevent._TargetCar; } }

    [Fact]
    public void Crash_small_throw_ignores_hits_while_dead_keeps_gold_and_stops_the_slide_past_30()
    {
        Host.Started();
        Host.Frames(2);
        int gold = GameObject.FindGameObjectsWithTag("gold").Length;
        Host.AI(1, car.position.z + 8);
        Host.Until(() => GameState.m_currentState == GameState._currentState.Dead);
        Host.Frames(1);
        Assert.False(car.GetComponent<ImpactEvent>().isbig);
        Assert.InRange(car.rigidbody.velocity.y, 19.7, 19.9);
        // Until returns the frames it ran, so the forward slide must fall to 5 within 12 to 14
        // frames.
        Assert.InRange(Host.Until(() => car.rigidbody.velocity.z == 5), 12, 14);
        Assert.True(car.position.y >= 5);
        // This second hit comes while the car is dead, so its life must stay at 2.
        Host.AI(0, car.position.z);
        Host.Frames(5);
        Assert.Equal(2, Host.Car._CarLife);
        Assert.Equal(gold, GameObject.FindGameObjectsWithTag("gold").Length);
        // This puts the car 31 units past the impact point, beyond the 30 in the test's name,
        // where the slide must halt.
        car.position = car.GetComponent<ImpactEvent>()._impactpos + new Vector3(0, 0, 31);
        Host.Frames(1);
        Assert.Equal(0, car.rigidbody.velocity.z);
    }

    [Fact]
    public void Road_sets_take_turns_moving_ahead()
    {
        Host.Started(2480);
        Host.Until(() => OBJBuild.m_roadbuild.roadArr_main[0].position.z == 5000);
        car.position = new Vector3(0, 0, 4980);
        Host.Until(() => OBJBuild.m_roadbuild.roadArr_assistant[4].position.z == 9500);
        Assert.Equal(5000, OBJBuild.m_roadbuild.roadArr_main[0].position.z);
        Assert.Contains(GameObject.FindGameObjectsWithTag("goldroot"), root => root.transform.position.z == 6150);
    }

    [Fact]
    public void Offerwall_is_not_read_off_the_phone()
    {
        Host.Menu();
        // Off Android, the score and flag set on the activity must not show as gold, and the flag
        // must not be cleared.
        Application.platform = RuntimePlatform.LinuxPlayer;
        Host.Activity.SetStatic("myscore", 300);
        Host.Activity.SetStatic("isget", true);
        Host.Frames(2);
        Assert.Equal("", UIEvent.m_UIevent.goldLabel.text);
        Assert.True(Host.Activity.GetStatic<bool>("isget"));
    }
}
