/*
 * These tests run the plug-in's draw on a fixed set of values and read back the points and tags it
 * leaves in the host's static lists. xUnit creates a new instance for each test, so tempIds starts
 * empty each time, but Objects and XData are shared, so lookups go through tempIds.
 */
using System.Collections.Generic;
using Mrx.Plugin;
using Xunit;

namespace DrawMethod_TYSzn;

public class DrawMethodTests
{
    readonly List<ulong> tempIds = new();

    static Dictionary<string, double> Values() => new()
    {
        ["H1"] = 0.5, ["LYSW"] = 0.15, ["W1"] = 3, ["x"] = 10, ["y"] = 20, ["z"] = 5, ["北偏角"] = 0, ["右偏角"] = 180
    };

    string[] Draw(Dictionary<string, double> values)
    {
        var (names, draw) = new DrawMethod_TYSzn().DrawMethod();
        // Every call passes "K0" as the only string value, which the first test expects to find in
        // XData.
        draw(new() { ["name"] = "K0" }, values, tempIds);
        return names;
    }

    [Fact]
    public void DrawsOutlineTurnedMovedAndTagged()
    {
        Assert.Equal(new[] { "TYSzn" }, Draw(Values()));
        // This is the first object's third point; the next asserts compare after rounding to nine
        // decimal places.
        Point corner = CCreateObject.Objects[(int)tempIds[0]][2];
        Assert.Equal(17, corner.Y, 9);
        Assert.Equal(4.32, corner.Z, 9);
        Assert.Equal("K0", Tools.XData[(tempIds[0], "name")]);
        Assert.Equal("0.15", Tools.XData[(tempIds[0], "LYSW")]);
    }

    [Fact]
    public void EmptyValuesBuildRoad()
    {
        Draw(Values());
        Draw(Values());
        // The third call passes no numbers, and the assertion reads the third id collected in this
        // test's list.
        Draw(new());
        Assert.Equal(10, CCreateObject.Objects[(int)tempIds[2]].Length);
    }

    [Fact]
    public void MissingLyswThrows()
    {
        var values = Values();
        values.Remove("LYSW");
        // Removing only LYSW is enough for draw to throw the exception a Dictionary indexer raises
        // for a missing key.
        Assert.Throws<KeyNotFoundException>(() => Draw(values));
    }
}
