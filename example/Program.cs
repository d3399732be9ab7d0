// The host's part: a draw per line of key=value pairs, then each object's points.
#:project ../src/DrawMethod_TYSzn.csproj
using Mrx.Plugin;

var (names, draw) = new DrawMethod_TYSzn.DrawMethod_TYSzn().DrawMethod();
// The draw callback adds the ids of the objects it creates to this list, so it fills up over all
// the input lines and is printed only after input ends.
var tempIds = new List<ulong>();
while (Console.ReadLine() is string line)
{
    var s = new Dictionary<string, string>();
    var d = new Dictionary<string, double>();
    // Each space-separated token is split on '='; a token with no '=' leaves no keyValue[1] and
    // throws. For example, "name=K0 x=10" gives s["name"]="K0" and d["x"]=10.
    foreach (string[] keyValue in line.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(pair => pair.Split('=')))
    {
        if (double.TryParse(keyValue[1], out double value))
            d[keyValue[0]] = value;
        else
            s[keyValue[0]] = keyValue[1];
    }
    draw(s, d, tempIds);
}
foreach (ulong id in tempIds)
{
    // The id indexes Objects directly because the in-memory host uses list positions as ids; each
    // coordinate prints to six significant digits.
    Console.WriteLine($"{names[0]} {id}: {string.Join(" ", CCreateObject.Objects[(int)id].Select(p => $"({p.X:g6}, {p.Y:g6}, {p.Z:g6})"))}");
}
