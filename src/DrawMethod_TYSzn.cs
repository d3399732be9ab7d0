/*
 * Draws one side curb stone cross-section per call, or lofts all sections collected so far. A call
 * with numeric parameters builds a closed five-vertex profile, rotates it about Z, moves it to the
 * given point, tags it with every input as extended data and appends its id to the shared list. A
 * call with an empty numeric dictionary lofts every id in that list and appends the loft id, so
 * all sections must be drawn first.
 */
using System;
using System.Collections.Generic;
using MainFormWithIterface;
using Mrx.Plugin;

namespace DrawMethod_TYSzn
{
    public class DrawMethod_TYSzn : IDrawMethod
    {
        #region IDrawMethod 成员

        public (string[], Action<Dictionary<string, string>, Dictionary<string, double>, List<ulong>>) DrawMethod()
        {
            return (new string[] { "TYSzn" }, DoIt);
        }

        #endregion

        void DoIt(Dictionary<string, string> s, Dictionary<string, double> d, List<ulong> tempIds)
        {
            if (d.Count == 0)
            { 
                this.BuildRoad(tempIds);
                return;
            }
            double z = d["H1"] + 1;
            // LYH1 and LYH2 default to 0.12 and 0.18; the other keys must be present.
            double w = d.ContainsKey("LYH1") ? d["LYH1"] : 0.12;
            double h = d.ContainsKey("LYH2") ? d["LYH2"] : 0.18;
            double t = d["LYSW"];
            double W1 = d["W1"];
            double x = d["x"];
            double y = d["y"];
            double h0 = d["z"];
            // 北偏角 is used directly as radians, unlike 右偏角.
            double b = d["北偏角"];
            double b0 = d["右偏角"] * Math.PI / 180;//传过来的是角度值，需要化为弧度值
            // Profile lies in the XZ plane, t wide; e.g. H1=0.5 gives top -0.38 and bottom -0.68,
            // with the outer top corner chamfered 0.04 by 0.08.
            Point[] points = new Point[]
                {
                    new Point(-W1 + t, 0, 1 - z + w),
                    new Point(-W1 + t, 0, 1-z-h),
                    new Point(-W1, 0, 1-z-h),
                    new Point(-W1, 0, 1-z+w-0.04),
                    new Point(-W1 + 0.08, 0, 1-z+w)
                };

            ulong id = CCreateObject.CreatePline(ref points[0], points.Length, true);
            //旋转侧平石
            CCreateObject.ObjectTransform_Z(id, b + b0 - Math.PI / 2);
            //移动侧平石
            CCreateObject.ObjectMove(id, new Point(), new Point(x, y, h0));
            foreach (KeyValuePair<string, string> item in s)
            {
                Tools.AddXData(id, item.Key, item.Value);
            }
            // Numeric values are stored as strings.
            foreach (KeyValuePair<string, double> item in d)
            {
                Tools.AddXData(id, item.Key, item.Value.ToString());
            }
            tempIds.Add(id);
        }

        void BuildRoad(List<ulong> tempIds)
        {
            ulong id = CCreateObject.CreateLoft(tempIds.ToArray());
            tempIds.Add(id);
        }
    }
}
