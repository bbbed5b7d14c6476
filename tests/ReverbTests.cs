/*
 * Checks how the reverb zone is set up after one second of play. Also checks how four of its
 * settings sweep back and forth over 190 one-second steps. Each setting stays within its bounds,
 * nears its top and then turns back down.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class ReverbTests
{
    [Fact]
    public void AnimatorSetsTheUserPresetAndSweepsTheZone()
    {
        Play.Run("1");

        AudioReverbZone zone = Play.Root("Reverb").GetComponent<AudioReverbZone>();
        Assert.Equal((AudioReverbPreset.User, 10000f, 20000f, -1000), (zone.reverbPreset, zone.minDistance, zone.maxDistance, zone.room));
        Assert.Equal(0.18f, zone.decayHFRatio, 3);
        Assert.Equal(0.42f, zone.decayTime, 3);
        Assert.Equal((-1940, -9940), (zone.reverb, zone.reflections));
    }

    [Fact]
    public void SweptSettingsTurnAtTheirBounds()
    {
        // Only the Reverb root is built, so the other roots do not exist during the sweep.
        Play.Run("", false, "Reverb");
        AudioReverbZone zone = Play.Root("Reverb").GetComponent<AudioReverbZone>();
        var ratios = new List<float>();
        var times = new List<float>();
        var reverbs = new List<float>();
        var reflections = new List<float>();
        for (int second = 1; second <= 190; second++)
        {
            // Each call advances the clock to the next whole second on the same scene, so samples
            // are one second apart.
            Play.More(second.ToString());
            ratios.Add(zone.decayHFRatio);
            times.Add(zone.decayTime);
            reverbs.Add(zone.reverb);
            reflections.Add(zone.reflections);
        }

        AssertTurns(ratios, 0.11f, 2f, 0.001f);
        AssertTurns(times, 0.11f, 15f, 0.005f);
        AssertTurns(reverbs, -2001, 2000, 1);
        AssertTurns(reflections, -10000, 1000, 1);
    }

    // Each sample lies within the bounds (give or take a step), the top is reached within a second
    // of steps, and the sweep comes back down from it.
    static void AssertTurns(List<float> samples, float low, float high, float step)
    {
        Assert.All(samples, sample => Assert.InRange(sample, low - step, high + step));
        // The top is allowed to fall up to sixty steps short, because the sweep can turn between
        // two samples.
        Assert.InRange(samples.Max(), high - 60 * step, high + step);
        Assert.True(samples.Last() < samples.Max());
    }
}
