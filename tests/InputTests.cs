/*
 * Feeds malformed lines to the input reader and checks that they are reported by their line
 * number, while valid lines still take effect.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class InputTests
{
    [Fact]
    public void LinesNotOfTheFormAreReportedWithTheirNumberAndSkipped()
    {
        Play.Run("", false, "Reverb");
        var errors = new StringWriter();

        Piece.Run(new StringReader("abc\n1 +Nope\n2 Forward=x\n0.5 Forward=1\n\n3 Forward=0 Mouse X=1\n"), errors);

        Assert.Equal(new[] { "line 1: ", "line 2: ", "line 3: ", "line 5: ", "line 6: " }, System.Array.ConvertAll(errors.ToString().Split('\n', System.StringSplitOptions.RemoveEmptyEntries), line => line.Substring(0, 8)));
        Assert.Equal(0.5, Scene.time, 2);
        Assert.Equal(1, Input.GetAxis("Forward"));
    }
}
