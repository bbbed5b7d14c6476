using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class SoundTests
{
    [Fact]
    public void ShipHittingASphereSoundsItsShellHidesItAndBurstsAParticle()
    {
        string printed = Play.Run("0 +LeftAlt Forward=1\n0.5");

        Assert.Matches(@"play (stella low \d+|stella-0\d) pitch [\d.]+ volume 0.15 at", printed);
        Transform hit = Play.Children("Builder10").Single(sphere => !sphere.GetComponent<MeshRenderer>().enabled);
        Assert.False(hit.GetComponent<BoxCollider>().enabled);
        Assert.Contains(Scene.roots, root => root.name == "Particle(Clone)");

        Play.More("2.5");
        Assert.True(hit.GetComponent<MeshRenderer>().enabled);
        Assert.True(hit.GetComponent<BoxCollider>().enabled);
    }

    [Fact]
    public void BallFallingOntoTheFloorSoundsATile()
    {
        string printed = Play.Run("0 +Mouse0\n0.1 -Mouse0\n10", false, "FloorBuilder", "Spawner");

        Assert.Matches(@"play stella_pad_c#4 pitch [\d.]+ volume 0.01 at \([-\d.]+, -200.00, [-\d.]+\)", printed);
    }

    [Fact]
    public void SecondHitWhileASphereSoundsDoesNothing()
    {
        Play.Run("0.01");
        ballstatic sphere = Play.Children("Builder50")[0].GetComponent<ballstatic>();

        string printed = Play.Printed(() =>
        {
            sphere.playHit();
            sphere.playHit();
        });
        Assert.Single(Regex.Matches(printed, "^play ", RegexOptions.Multiline));

        Play.More("2");
        Assert.True(sphere.GetComponent<MeshRenderer>().enabled);
        Assert.StartsWith("play ", Play.Printed(sphere.playHit));
    }

    [Fact]
    public void JTogglesTheIntonationMode()
    {
        string printed = Play.Run("0 +J\n0.1 -J\n0.2", false, "FloorBuilder");
        string again = Play.More("0.2 +J\n0.3 -J\n0.4");

        Assert.Equal(1600, Regex.Matches(printed, "now in just intonation mode").Count);
        Assert.Equal(1600, Regex.Matches(again, "now in microtonal mode").Count);
        Assert.DoesNotContain("just", again);
    }
}
