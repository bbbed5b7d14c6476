/*
 * Checks the ball spawner: its timed drops, the B pause toggle, a drop on mouse release, the L
 * position log and the automatic end of the piece.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SpawnerTests
{
    [Fact]
    public void SpawnerDropsOneToThreeBallsEveryFiveToNineteenSecondsThatFall()
    {
        Play.Run("4.9", false, "Spawner");
        Assert.Empty(Play.Children("Spawner"));

        Play.More("19.1");
        var balls = Play.Children("Spawner");
        // With drops at least five seconds apart, at most three drops of up to three balls can
        // happen by 19.1 seconds, which gives up to nine.
        Assert.InRange(balls.Count, 1, 9);
        Assert.All(balls, ball =>
        {
            Assert.Equal("ball", ball.gameObject.tag);
            Assert.InRange(ball.position.x, -55, 55);
            Assert.InRange(ball.position.z, -55, 55);
        });
        var heights = balls.Select(ball => ball.position.y).ToList();
        Play.More("20");
        // Every ball is lower at 20 seconds than at 19.1, so all of them fall.
        Assert.All(balls, ball => Assert.True(ball.position.y < heights[balls.IndexOf(ball)]));
    }

    [Fact]
    public void MouseReleaseDropsOneBallAndLLogsTheStartPosition()
    {
        // Pressing and releasing B at once stops the timed drops, so the single ball comes from
        // the mouse release.
        Play.Run("0 +B -B\n1 +Mouse0\n2 -Mouse0\n2.1", false, "Spawner");
        Assert.Single(Play.Children("Spawner"));

        Assert.Contains("myPos: (0.00, 0.00, 0.00)", Play.More("3 +L\n3.1 -L\n3.2"));
    }

    [Fact]
    public void BPausesAndResumesTheTimedDrops()
    {
        Assert.Contains("auto ball drop stopped", Play.Run("0 +B\n0.1 -B\n40", false, "Spawner"));
        Assert.Empty(Play.Children("Spawner"));

        Assert.Contains("auto ball drop started", Play.More("40 +B\n40.1 -B\n60"));
        Assert.NotEmpty(Play.Children("Spawner"));
    }

    // The drops are paused with B until shortly before the end, so that few balls fall.
    [Fact]
    public void PieceEndsByItselfAfterSetEndOfPieceSeconds()
    {
        // Drops resume from 2530, so balls exist before the end.
        Assert.DoesNotContain("Ending piece", Play.Run("0 +B -B\n2530 +B -B\n2579.9", false, "Spawner"));
        Assert.NotEmpty(Play.Children("Spawner"));

        Assert.Contains("Ending piece automatically after 2580 seconds.", Play.More("2580.1"));
        int dropped = Play.Children("Spawner").Count;
        Play.More("2620");
        // The count stays fixed through forty more seconds, so no drops follow the end.
        Assert.Equal(dropped, Play.Children("Spawner").Count);
    }
}
