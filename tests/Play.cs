using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Runs the example's scene as the start does, keeping what it prints.
static class Play
{
    // Builds the scene (only the named roots, where any are named) and runs the input on it.
    public static string Run(string input, bool yellow = false, params string[] only) =>
        Printed(() =>
        {
            Piece.Build(yellow, only);
            Piece.Run(new StringReader(input), TextWriter.Null);
        });

    // Runs more input on the scene already built.
    public static string More(string input) => Printed(() => Piece.Run(new StringReader(input), TextWriter.Null));

    public static string Printed(Action action)
    {
        TextWriter console = Console.Out;
        var printed = new StringWriter();
        Console.SetOut(printed);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return printed.ToString();
    }

    public static GameObject Root(string name) => Scene.roots.First(root => root.name == name);

    public static List<Transform> Children(string name)
    {
        Transform root = Root(name).transform;
        return Enumerable.Range(0, root.childCount).Select(root.GetChild).ToList();
    }

    public static float Length(Vector3 v) => (float)Math.Sqrt(v.x * v.x + v.y * v.y + v.z * v.z);
}
