// The start: does the engine's part. It builds the piece's scene in code, runs its frames from the
// moments typed on standard input and prints what the renderer would show.
//   dotnet run --project example [-- yellow] < input.txt
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

Piece.Build(args.Contains("yellow"));
Piece.Run(Console.In, Console.Error);
Piece.Report(Console.Out);

public static class Piece
{
    const float frame = 1f / 60;

    static readonly string[] keys = Enum.GetNames(typeof(KeyCode)).Concat(new[] { "Jump", "Fire1" }).ToArray();
    static readonly string[] axes = { "Forward", "Horizontal", "Vertical", "Mouse_X", "Mouse_Y" };

    // Loads the magenta scene, or with yellow the scene whose makers are the _yellow twins; with
    // names given, only the roots of those names.
    public static void Build(bool yellow, params string[] only)
    {
        string twin = yellow ? "_yellow" : "";
        GameObject particle = new GameObject("Particle");
        GameObject sphere = Make("Sphere", typeof(MeshRenderer), typeof(BoxCollider));
        sphere.AddComponent<ballstatic>().particle = particle;
        GameObject ball = Make("Ball", typeof(MeshRenderer), typeof(BoxCollider), typeof(Rigidbody));
        ball.tag = "ball";

        var roots = new List<GameObject>();
        for (int radius = 10; radius <= 110; radius += 10)
        {
            roots.Add(Root("Builder" + radius, "SphereMaker_LLR" + radius + twin, "mySphere", sphere));
        }
        GameObject outlands = Root("Outlands", "SphereOutlands" + twin, "peg", Make("Peg", typeof(MeshRenderer)));
        outlands.AddComponent<rotator>();
        GameObject player = Make("Player", typeof(CharacterController), typeof(spaceship23), typeof(MouseLookNew), typeof(Camera));
        player.tag = "Player";
        GameObject ship = Make("Ship", typeof(Rigidbody), typeof(BoxCollider), typeof(MeshRenderer), typeof(spaceship));
        ship.tag = "Player";
        ship.GetComponent<Rigidbody>().useGravity = false;
        ship.transform.position = new Vector3(0, 0, -5);
        roots.AddRange(new[]
        {
            Root("SphereMaker", "SphereMaker" + twin, "mySphere", sphere),
            outlands,
            Root("FloorBuilder", "FloorBuilder", "tile", Make("Tile", typeof(MeshRenderer), typeof(BoxCollider), typeof(ballstatic))),
            Root("Wall", "simpleWall", "cube", Make("Cube", typeof(MeshRenderer), typeof(BoxCollider))),
            Root("Spawner", "spawnerOfBalls", "ballChild", ball),
            Make("Reverb", typeof(AudioReverbZone), typeof(reverbAnimator)),
            player,
            ship
        });
        Scene.Load(roots.Where(root => only.Length == 0 || only.Contains(root.name)));
    }

    static GameObject Make(string name, params Type[] components)
    {
        GameObject made = new GameObject(name);
        foreach (Type component in components)
        {
            made.AddComponent(component);
        }
        return made;
    }

    // A root holding the script of that name, its field set to what the scene gives it.
    static GameObject Root(string name, string script, string field, GameObject value)
    {
        GameObject root = new GameObject(name);
        Component added = root.AddComponent(typeof(ballstatic).Assembly.GetType(script));
        added.GetType().GetField(field).SetValue(added, value);
        return root;
    }

    // Each line is SECONDS [EVENT ...]: the scene runs until SECONDS of scene time, then the events
    // apply from the next frame: +NAME and -NAME press and release a key or button, AXIS=VALUE holds
    // an axis (an underscore stands for a space). Other lines are reported and skipped.
    public static void Run(TextReader input, TextWriter errors)
    {
        string line;
        for (int number = 1; (line = input.ReadLine()) != null; number++)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            List<Action> events = words.Skip(1).Select(Event).ToList();
            if (words.Length == 0 || !double.TryParse(words[0], NumberStyles.Float, CultureInfo.InvariantCulture, out double seconds) || events.Contains(null))
            {
                errors.WriteLine($"line {number}: not SECONDS [+NAME|-NAME|AXIS=VALUE ...]: {line}");
                continue;
            }
            while (Scene.time + frame / 2 < seconds)
            {
                Scene.Step(frame);
            }
            events.ForEach(apply => apply());
        }
    }

    static Action Event(string word)
    {
        string name = word.Substring(1);
        if (word[0] == '+' && keys.Contains(name))
        {
            return () => Input.Press(name);
        }
        if (word[0] == '-' && keys.Contains(name))
        {
            return () => Input.Release(name);
        }
        string[] axis = word.Split('=');
        if (axis.Length == 2 && axes.Contains(axis[0]) && float.TryParse(axis[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float value))
        {
            return () => Input.SetAxis(axis[0].Replace('_', ' '), value);
        }
        return null;
    }

    // One line per group of root objects whose names agree up to the first '(': what the renderer
    // would show of the first one and of its first child.
    public static void Report(TextWriter output)
    {
        foreach (var group in Scene.roots.GroupBy(root => root.name.Split('(')[0]))
        {
            Transform first = group.First().transform;
            var children = Enumerable.Range(0, first.childCount).Select(first.GetChild).ToList();
            string line = $"{group.Key} x{group.Count()} at {first.position} rotation {first.localRotation}, {children.Count} children, {children.Count(c => !c.GetComponent<MeshRenderer>().enabled)} hidden";
            if (children.Count > 0)
            {
                Transform child = children[0];
                line += $"; first {child.name} at {child.position} scale {child.localScale} colour {child.GetComponent<Renderer>().material.color}";
            }
            output.WriteLine(line);
        }
    }
}
