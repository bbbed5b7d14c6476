/*
 * Checks the layout built at scene start. Eleven builder roots lay spheres on shells of radius 10
 * to 110, and an inner maker lays 128 spheres at radius 10. There are also fifteen shells of
 * outland pegs, a floor of tiles, a lattice of turned cubes and the turning of the outlands. Most
 * tests advance only a hundredth of a second, so the scene is read close to how it was built.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class ShellTests
{
    /// <summary>
    /// The two tables pair by index, so the shell at radii[i] must hold counts[i] spheres; for
    /// example, Builder40 holds 704.
    /// </summary>
    static readonly int[] radii = { 10, 20, 30, 40, 50, 60, 70, 80, 90, 100, 110 };
    static readonly int[] counts = { 256, 288, 320, 704, 768, 1664, 1792, 1920, 2048, 2176, 2304 };

    [Fact]
    public void MagentaMakersLayTintedShellsOnTheirRadii()
    {
        Play.Run("0.01");

        for (int shell = 0; shell < radii.Length; shell++)
        {
            var spheres = Play.Children("Builder" + radii[shell]);
            Assert.Equal(counts[shell], spheres.Count);
            Assert.All(spheres, sphere => Assert.Equal(radii[shell], Play.Length(sphere.position), 2));
            Color tint = spheres[0].GetComponent<Renderer>().material.color;
            Assert.Equal((1f, 1f, 0.5f), (tint.r, tint.b, tint.a));
            // Green steps by a tenth per shell, so Builder10 has 0 and Builder110 has 1, while
            // red, blue and alpha stay fixed.
            Assert.Equal(0.1 * shell, tint.g, 3);
        }
        var inner = Play.Children("SphereMaker");
        Assert.Equal(128, inner.Count);
        Assert.All(inner, sphere => Assert.Equal(10, Play.Length(sphere.position), 2));
        // The colour is compared through Color.ToString, which prints each channel to three
        // decimals.
        Assert.Equal("RGBA(1.000, 0.000, 1.000, 0.500)", inner[0].GetComponent<Renderer>().material.color.ToString());
    }

    [Fact]
    public void YellowMakersLayGoldShellsThatPaleOutward()
    {
        Play.Run("0.01", yellow: true);

        float[] saturations = { 0.95f, 0.9f, 0.8f, 0.7f, 0.6f, 0.5f, 0.4f, 0.3f, 0.2f, 0.1f, 0f };
        float green = 0;
        for (int shell = 0; shell < radii.Length; shell++)
        {
            var spheres = Play.Children("Builder" + radii[shell]);
            Assert.Equal(counts[shell], spheres.Count);
            Color tint = spheres[0].GetComponent<Renderer>().material.color;
            // Blue is one minus the shell's saturation, so it runs from 0.05 at Builder10 to 1 at
            // Builder110.
            Assert.Equal((1f, 1 - saturations[shell], 0.5f), (tint.r, tint.b, tint.a));
            // Green must rise strictly from shell to shell, starting above zero.
            Assert.True(tint.g > green);
            green = tint.g;
        }
        Assert.Equal("RGBA(1.000, 0.667, 0.050, 0.500)", Play.Children("Builder10")[0].GetComponent<Renderer>().material.color.ToString());
        Assert.Equal("RGBA(1.000, 0.650, 0.000, 0.500)", Play.Children("SphereMaker")[0].GetComponent<Renderer>().material.color.ToString());
        Assert.Equal("RGBA(1.000, 0.785, 0.000, 0.500)", Play.Children("Outlands")[0].GetComponent<Renderer>().material.color.ToString());
    }

    [Fact]
    public void OutlandsScattersFifteenShellsOfPegsStepping()
    {
        Play.Run("0.01");

        var pegs = Play.Children("Outlands");
        Assert.Equal(15000, pegs.Count);
        for (int i = 0; i < pegs.Count; i++)
        {
            // Pegs are checked in child order, a thousand per shell; for example, child 2500 is in
            // shell 2, at radius 175 with green 1 - 0.055*3 = 0.835.
            int shell = i / 1000;
            Assert.Equal(125 + 25 * shell, Play.Length(pegs[i].position), 2);
            Assert.Equal(1 - 0.055f * (shell + 1), pegs[i].GetComponent<Renderer>().material.color.g, 3);
        }
    }

    [Fact]
    public void FloorLaysTilesThatGrowAndHoldThePad()
    {
        Play.Run("0.01");

        float[] pitches = { 0.5f, 0.625f, 0.83335f, 1f, 1.25f, 1.6667f, 2f, 2.5f };
        var tiles = Play.Children("FloorBuilder");
        Assert.Equal(1600, tiles.Count);
        // Counting distinct x and z pairs shows that no two of the 1600 tiles share a place.
        Assert.Equal(1600, tiles.Select(tile => (tile.position.x, tile.position.z)).Distinct().Count());
        Assert.All(tiles, tile =>
        {
            Assert.Equal(-200, tile.position.y);
            Assert.InRange(tile.position.x, -200, 190);
            Assert.Equal(20, tile.localScale.x);
            AudioSource audio = tile.GetComponent<ballstatic>().m_audio;
            Assert.Equal(("stella_pad_c#4", 0.01f), (audio.clip.name, audio.volume));
            // Every tile's pitch must be one of the eight listed values.
            Assert.Contains(audio.pitch, pitches);
        });
    }

    [Fact]
    public void WallScattersTurnedCubesAboutItsLattice()
    {
        Play.Run("0.01");

        var cubes = Scene.roots.Where(root => root.name.StartsWith("Cube(")).Select(cube => cube.transform).ToList();
        Assert.Equal(1000, cubes.Count);
        // Rounding each coordinate to the nearest ten maps a cube to a lattice point, and 1000
        // distinct points means one cube per point.
        Assert.Equal(1000, cubes.Select(cube => (Math.Round(cube.position.x / 10), Math.Round(cube.position.y / 10), Math.Round(cube.position.z / 10))).Distinct().Count());
        foreach (Transform cube in cubes)
        {
            foreach (float coordinate in new[] { cube.position.x, cube.position.y, cube.position.z })
            {
                Assert.InRange(coordinate, -51, 42);
                // A coordinate may sit at most one below or two above its lattice point; for
                // example, 23.5 rounds to 20 and leaves 3.5, which fails.
                Assert.InRange(coordinate - 10 * Math.Round(coordinate / 10), -1, 2);
            }
        }
        // A quaternion w near ±1 means almost no turn, so more than 990 cubes must be visibly
        // turned.
        Assert.True(cubes.Count(cube => Math.Abs(cube.localRotation.w) < 0.999f) > 990);
    }

    [Fact]
    public void RotatorTurnsOutlandsHalfToOneAndAHalfDegreesASecondAboutEachAxis()
    {
        Play.Run("1");

        Quaternion turn = Play.Root("Outlands").transform.localRotation;
        // The turn angle is 2·acos(w), and turning at r degrees a second about each of three axes
        // gives r√3 after one second.
        double degrees = 2 * Math.Acos(turn.w) * 180 / Math.PI;
        Assert.InRange(degrees, 0.5 * Math.Sqrt(3) - 0.02, 1.5 * Math.Sqrt(3) + 0.02);
        // Equal x, y and z parts put the axis on the diagonal, so all three axes turn at the same
        // rate.
        Assert.All(new[] { turn.x, turn.y, turn.z }, part => Assert.Equal(turn.x, part, 3));
    }

    [Fact]
    public void EachShellSetsItsSpheresSizeClipGroupAndReverbMix()
    {
        Play.Run("0.01");

        // Each pattern matches one clip group by name; for example, stella12 matches high, while
        // stella5 matches mid.
        string low = @"^(stella low \d+|stella-0\d)$", mid = @"^(stella[1-9]|stella mid \d|stella-\d)$", high = @"^(stella(1\d|2[0-8])|stella high \d)$";
        var shells = new (int radius, float size, string group, float mix)[]
        {
            (10, 1.5f, low, 0), (20, 1.45f, low, 0), (30, 1.4f, low, 0), (40, 1.35f, low, 0),
            (50, 1.3f, mid, 1), (60, 1.25f, mid, 1), (70, 1.15f, mid, 1), (80, 1.1f, mid, 1),
            (90, 1f, high, 1), (100, 0.9f, high, 1), (110, 0.85f, high, 1)
        };
        foreach (var shell in shells)
        {
            Assert.All(Play.Children("Builder" + shell.radius), sphere =>
            {
                AudioSource audio = sphere.GetComponent<ballstatic>().m_audio;
                Assert.Equal(shell.size, sphere.localScale.x);
                Assert.Matches(shell.group, audio.clip.name);
                // Shells out to radius 40 have a reverb zone mix of 0, and shells from 50 outward
                // have 1.
                Assert.Equal(shell.mix, audio.reverbZoneMix);
            });
        }
    }
}
