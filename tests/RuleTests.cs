/*
 * Checks finer rules of the demos and menus: the target markers and bobbing cone, the end of the
 * piecewise run, and key priority on theory pages. It borrows Obj and Count from JobTests.
 */
using UnityEngine;
using Xunit;
using static JobTests;

/// <summary>Rules the demos and menus rest on, beyond each job's own path.</summary>
public class RuleTests
{
    /// <summary>
    /// Slider 1 moves the target circle's x at once. During the run the cone stays over the target,
    /// with y = 1.2 + cos(8·simTime)/15, between about 1.133 and 1.267.
    /// </summary>
    [Fact]
    public void TargetMarkersFollowTheSlidersAndTheConeBobsUpright()
    {
        Player.Open("PlayPoly");
        Player.Do("slide 1 -7");
        Assert.Equal(new Vector3(-7f, 0f, 5f), Obj("TargetCircle(Clone)").transform.position);
        Player.Do("click START");
        Player.Do("wait 0.5");
        Vector3 cone = Obj("Cone(Clone)").transform.position;
        float simTime = Obj("Vehicle").GetComponent<Polynomial>().simTime;
        Assert.Equal(-7f, cone.x, 4);
        Assert.Equal(5f, cone.z, 4);
        Assert.Equal(1.2f + Mathf.Cos(simTime * 8) / 15, cone.y, 4);
    }

    [Fact]
    public void PiecewiseConstantRunStopsAfterTwentySeconds()
    {
        Player.Open("PlayPw");
        Player.Do("click START");
        // After 20.1 s the vehicle and its red trail must not change during one more second.
        Player.Do("wait 20.1");
        Vector3 vehicle = Obj("Vehicle").transform.position;
        int spots = Count("RedSpot(Clone)");
        Player.Do("wait 1");
        Assert.Equal(vehicle, Obj("Vehicle").transform.position);
        Assert.Equal(spots, Count("RedSpot(Clone)"));
    }

    [Fact]
    public void TheoryPageKeyWinsOverEscapeInTheSameFrame()
    {
        Player.Open("TheoryPw");
        // Escape and T are pressed in the same frame, and the page must go to TheoryMain rather
        // than SetupScene.
        Host.Press(KeyCode.Escape);
        Host.Press(KeyCode.T);
        Host.Frame();
        Host.Release(KeyCode.Escape);
        Host.Release(KeyCode.T);
        Host.Frame();
        Assert.Equal("TheoryMain", Host.Scene);
    }
}
