// Stand-in for the CAD host and its plug-in API, all in memory; an object's id is its place in Objects.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace MainFormWithIterface
{
    public interface IDrawMethod
    {
        (string[], Action<Dictionary<string, string>, Dictionary<string, double>, List<ulong>>) DrawMethod();
    }
}

namespace Mrx.Plugin
{
    public record struct Point(double X, double Y, double Z);

    public static class CCreateObject
    {
        public static List<Point[]> Objects = new();

        public static ulong CreatePline(ref Point first, int count, bool closed) => Add(MemoryMarshal.CreateSpan(ref first, count).ToArray());

        public static ulong CreateLoft(ulong[] ids) => Add(ids.SelectMany(id => Objects[(int)id]).ToArray());

        public static void ObjectTransform_Z(ulong id, double angle)
        {
            double cos = Math.Cos(angle), sin = Math.Sin(angle);
            Objects[(int)id] = Objects[(int)id].Select(p => new Point(p.X * cos - p.Y * sin, p.X * sin + p.Y * cos, p.Z)).ToArray();
        }

        public static void ObjectMove(ulong id, Point from, Point to)
        {
            Objects[(int)id] = Objects[(int)id].Select(p => new Point(p.X + to.X - from.X, p.Y + to.Y - from.Y, p.Z + to.Z - from.Z)).ToArray();
        }

        static ulong Add(Point[] points)
        {
            Objects.Add(points);
            return (ulong)(Objects.Count - 1);
        }
    }

    public static class Tools
    {
        public static Dictionary<(ulong, string), string> XData = new();

        public static void AddXData(ulong id, string key, string value) => XData[(id, key)] = value;
    }
}
