/*
 * Checks how hits sound: the ship striking an inner sphere, a ball striking a floor tile, and a
 * repeated hit on a sphere that is still sounding. It also checks the J key switching every sphere
 * and tile between two pitch modes. Sounds are read from the printed play lines.
 */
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
        // Exactly one Builder10 sphere is hidden, the one that was hit, and two seconds later it
        // shows and collides again.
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

        // Tiles lie at y -200, so the printed position of the sound shows that the ball reached
        // the floor.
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
        // The two calls print only one play line, because the second call comes while the first
        // sound is still playing.
        Assert.Single(Regex.Matches(printed, "^play ", RegexOptions.Multiline));

        Play.More("2");
        Assert.True(sphere.GetComponent<MeshRenderer>().enabled);
        Assert.StartsWith("play ", Play.Printed(sphere.playHit));
    }

    [Fact]
    public void JTogglesTheIntonationModeOfTheSpheresPitches()
    {
        float[] just = { 0.5f, 0.625f, 0.75f, 0.83335f, 1f, 1.25f, 1.5f, 1.6667f, 2f, 2.5f, 3f, 3.3334f };
        float[] pads = { 0.5f, 0.625f, 0.83335f, 1f, 1.25f, 1.6667f, 2f, 2.5f };
        float[] Pitches(string root) => Play.Children(root).Select(child => child.GetComponent<ballstatic>().m_audio.pitch).ToArray();

        string printed = Play.Run("0 +J\n0.1 -J\n0.2", false, "FloorBuilder", "Builder10");
        // 1856 is the 1600 floor tiles plus the 256 Builder10 spheres, one message each.
        Assert.Equal(1856, Regex.Matches(printed, "now in just intonation mode").Count);
        Assert.All(Pitches("Builder10"), pitch => Assert.Contains(pitch, just));
        Assert.All(Pitches("FloorBuilder"), pitch => Assert.Contains(pitch, pads));

        string again = Play.More("0.2 +J\n0.3 -J\n0.4");
        Assert.Equal(1856, Regex.Matches(again, "now in microtonal mode").Count);
        Assert.DoesNotContain("just", again);
        // In microtonal mode the sphere pitches lie between 0.75 and 1.5, and at least one is not
        // in the just table.
        Assert.All(Pitches("Builder10"), pitch => Assert.InRange(pitch, 0.75f, 1.5f));
        Assert.Contains(Pitches("Builder10"), pitch => !just.Contains(pitch));
    }
}
