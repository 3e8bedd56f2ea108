/*
 * Checks the rules and limits that the JobTests scenarios rest on, with the same GameTest reset
 * before each test. Most tests first place the car over ground or over the gap near x 43, then
 * step single frames or timed runs and compare state, transform or PlayerPrefs against exact
 * figures. As before, Run counts 0.02 s frames, so Run(4.9f) is 245 frames.
 */
using UnityEngine;
using UnityEngine.PlayerLoop;
using Xunit;

/// <summary>
/// The rules, branches and error paths that the jobs rest on.
/// </summary>
public class RuleTests : GameTest
{
    [Fact]
    public void PitchInputTurnsTheCarOnlyOffTheGroundAndTheCarStaysAtZZero()
    {
        GameObject car = Level();
        // On the ground, one frame puts the car from z 1 back to z 0, and Horizontal leaves the x
        // angle at 0.
        car.transform.position = new Vector3(0, 0.7f, 1);
        Input.axes["Horizontal"] = 1;
        EngineLoop.Frame();
        Assert.Equal(0, car.transform.position.z);
        Assert.Equal(0, car.transform.eulerAngles.x);
        car.transform.position = new Vector3(43, 0.7f, 0);
        EngineLoop.Frame();
        // 2 degrees from the pitch input, 0.5 from the air control.
        Assert.Equal(2.5, car.transform.eulerAngles.x, 2);
    }

    [Fact]
    public void DragHoldsAgainstTheMotionOnTheGroundAndEasesOffInTheAir()
    {
        // Moving back at 5 with throttle on the ground gives drag 3; in the air with no throttle,
        // one frame brings it to 2.402.
        GameObject car = Level(50);
        Rigidbody body = car.GetComponent<Rigidbody>();
        body.velocity = new Vector3(-5, 0, 0);
        Input.axes["Vertical"] = 1;
        EngineLoop.Frame();
        Assert.Equal(3, body.drag);
        car.transform.position = new Vector3(43, 0.7f, 0);
        Input.axes["Vertical"] = 0;
        EngineLoop.Frame();
        Assert.Equal(2.402f, body.drag, 4);
    }

    // Low enough for the car's box to touch the ground; at x = 46 the back wheels are over the gap.
    [Theory]
    [InlineData(25, true)]
    [InlineData(46, false)]
    public void TheCollisionPushStopsWhenAnyWheelIsOffTheGround(float x, bool pushed)
    {
        GameObject car = Level();
        // At y 0.55 the car's box meets the ground; one frame of throttle lifts velocity x above
        // 0.5 only at x 25.
        car.transform.position = new Vector3(x, 0.55f, 0);
        Input.axes["Vertical"] = 1;
        EngineLoop.Frame();
        Assert.Equal(pushed, car.GetComponent<Rigidbody>().velocity.x > 0.5f);
    }

    [Fact]
    public void ADeadCarAtTheFinishStaysDead()
    {
        // The car is killed at x 90 and moved to x 98; 5 frames later its state is None and no
        // TotalCoint was saved.
        GameObject car = Level(90);
        EngineLoop.Frame();
        car.SendMessage("ChangeToDeadState");
        EngineLoop.Frame();
        car.transform.position = new Vector3(98, 0.7f, 0);
        EngineLoop.Run(0.1f);
        Assert.Equal(PlayerStates.None, State(car));
        Assert.Equal(-1, PlayerPrefs.GetInt("TotalCoint", -1));
    }

    [Fact]
    public void TheBarShowsFullyChargedAfterTheTenthPurchase()
    {
        // 30 coins pay for ten purchases at 3 each; FullyCharged shows only after the tenth, when
        // the bar reaches 10 × 0.1.
        NitrousPurchase nitrous = CarSelection(30);
        for (int i = 0; i < 9; i++)
        {
            nitrous.OnButtonClick();
        }
        Assert.False(nitrous.FullyCharged.activeSelf);
        nitrous.OnButtonClick();
        Assert.True(nitrous.FullyCharged.activeSelf);
    }

    [Fact]
    public void TheDoorClosesFiveSecondsAfterTheLastAirborneFrame()
    {
        // After 50 airborne frames the car lands at x 50; the door is still open 245 frames later
        // and shut 10 frames after that.
        GameObject car = Level(43);
        Animator door = car.GetComponent<Animator>();
        EngineLoop.Run(1);
        car.transform.position = new Vector3(50, 0.7f, 0);
        EngineLoop.Run(4.9f);
        Assert.True(door.GetBool("doorState"));
        EngineLoop.Run(0.2f);
        Assert.False(door.GetBool("doorState"));
    }

    [Fact]
    public void TheCarGoesBackToTheStartPointOnlyAfterALongTimeAirborne()
    {
        // Airborne at x 43, the car keeps its x for 330 frames; within the next 5 it is moved back
        // to x 0 and turned to yaw 90.
        GameObject car = Level(43);
        EngineLoop.Run(6.6f);
        Assert.Equal(43, car.transform.position.x, 3);
        EngineLoop.Run(0.1f);
        Assert.Equal(0, car.transform.position.x, 3);
        Assert.Equal(90, car.transform.eulerAngles.y, 2);
    }
}
