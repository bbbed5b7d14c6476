/*
 * Checks how the ship and player move under the axes and keys, how mouse look turns the player,
 * and how ClampAngle wraps and limits angles.
 */
using UnityEngine;
using Xunit;

public class ShipTests
{
    static void AssertAt(float x, float y, float z, string name)
    {
        Vector3 position = Play.Root(name).transform.position;
        Assert.Equal(x, position.x, 2);
        Assert.Equal(y, position.y, 2);
        Assert.Equal(z, position.z, 2);
    }

    [Fact]
    public void ShipFliesTheAxesInItsOwnFrameAtSpeedFive()
    {
        Play.Run("");
        // After this turn the ship's forward points along world x and its right along -z. One
        // second at speed five therefore gives x 5, y 5 and z from -5 to -10.
        Play.Root("Ship").transform.localRotation = Quaternion.AngleAxis(90, Vector3.up);

        Play.More("0 Forward=1 Horizontal=1 Vertical=1\n1");
        AssertAt(5, 5, -10, "Ship");
    }

    [Fact]
    public void AltKeysScaleBothShipsSpeedAndLeftShiftPushesTheShipUp()
    {
        Play.Run("0 Forward=1 +LeftAlt\n1");
        // With LeftAlt, one second covers 25, five times the speed of five, and the ship keeps its
        // z of -5.
        AssertAt(25, 0, -5, "Ship");
        AssertAt(25, 0, 0, "Player");

        Play.More("1 -LeftAlt +RightAlt\n2");
        // RightAlt instead gives 0.5 a second, a tenth of the speed.
        AssertAt(25.5f, 0, -5, "Ship");
        AssertAt(25.5f, 0, 0, "Player");

        Play.More("2 -RightAlt Forward=0 +LeftShift\n2.5");
        // Half a second of LeftShift lifts the ship by 5/60, while the player stays at height 0.
        AssertAt(25.5f, 5f / 60, -5, "Ship");
        AssertAt(25.5f, 0, 0, "Player");
    }

    [Fact]
    public void ControllerShipFliesAndGravityPullsDownOnJumpAndFire1()
    {
        Play.Run("0 Forward=1 +Jump\n1");
        // Jump leaves y at 2 minus 10·5/60, and Fire1 alone leaves it at twice that term below
        // zero.
        AssertAt(5, 2 - 10 * 5f / 60, 0, "Player");

        Play.More("1 Forward=0 -Jump +Fire1\n2");
        AssertAt(5, -2 * 10 * 5f / 60, 0, "Player");
    }

    [Fact]
    public void MouseLookTurnsTowardTheSummedMouseDamped()
    {
        Play.Run("0 Mouse_X=1\n1");
        Quaternion turn = Play.Root("Player").transform.localRotation;
        Assert.Equal((0f, 0f), (turn.x, turn.z));
        // sin(30°) is the quaternion y of a 60 degree turn, so the mouse turns the player by more
        // than zero and less than 60 degrees.
        Assert.InRange(turn.y, 0.01f, Mathf.Sin(60 * Mathf.PI / 360));

        Play.More("1 Mouse_X=0 Mouse_Y=1\n2");
        Assert.True(Play.Root("Player").transform.localRotation.x < -0.01f);
    }

    [Fact]
    public void ClampAngleWrapsPastAWholeTurnThenClamps()
    {
        // 370 wraps to 10 and -370 to -10 before the limits apply.
        Assert.Equal(10, MouseLookNew.ClampAngle(370, -360, 360), 3);
        Assert.Equal(-10, MouseLookNew.ClampAngle(-370, -360, 360), 3);
        Assert.Equal(30, MouseLookNew.ClampAngle(50, -30, 30));
        Assert.Equal(-30, MouseLookNew.ClampAngle(-50, -30, 30));
        Assert.Equal(20, MouseLookNew.ClampAngle(20, -30, 30));
    }
}
