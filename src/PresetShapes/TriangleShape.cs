/*
 * Builds a quadrilateral whose top-left corner is cut off by a diagonal from (l, hf) to (vf, t).
 * The other corners are (r, t) and (l, b). The constructor sets the default adj of 50000 and loads
 * any stored value. CreateGraphicsPaths scales the cut by adj on both axes, creates or moves one
 * handle at the cut's left end, and stores one closed path.
 */
using System.Windows;
using System.Windows.Media;

using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;

using AdjustPoint = ShapeGeometry.AdjustPoint;
using AdjustHandle3 = ShapeGeometry.AdjustHandle3;
using ShapePath = ShapeGeometry.ShapePath;
using PathSegmentKind = ShapeGeometry.PathSegmentKind;

namespace PresetShapes
{
    internal class TriangleShape : ShapeObject
    {

        public TriangleShape(Shape shShape)
        {
            this.m_shShape = shShape;
            this.m_shShape.GetGeometry().GetAdjustHandles().Clear();

            // --- init default adj value
            this.adj = Helper.FmlaLiteralValue(50000);
            this.SetLoadedAvLstValues(this.m_shShape);
        }

        internal override void CreateGraphicsPaths()
        {
            // This runs before any base value (w, h, l, t, r, b) is read below.
            CreateBaseVariables(this.m_shShape);
            // --- position calculation
            double x1 = Helper.FmlaPinTo(0, adj, 100000);
            // vf and hf are the same fraction of w and h, so the cut keeps the shape's
            // proportions. Reading FmlaMultiplyDivide(a, b, c) as a*b/c, x1 = 50000 gives vf = w/2
            // and hf = h/2.
            double vf = Helper.FmlaMultiplyDivide(w, x1, 100000);
            double x2 = Helper.FmlaMultiplyDivide(vf, 1, 2);
            double x3 = Helper.FmlaAddDivide(vf, r, 2);
            double hf = Helper.FmlaMultiplyDivide(h, x1, 100000);
            double y1 = Helper.FmlaMultiplyDivide(hf, 1, 2);
            double y2 = Helper.FmlaAddDivide(hf, b, 2);

            // --- calculate adjustment
            if (this.m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
            {
                // The stored adj is used only when the adjust values exist and contain "adj".
                // Otherwise the handle starts at 50000, within the same 0 to 100000 range as the
                // pin.
                double ad = (m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj")  ? adj : 50000);
                AdjustObject AdjVal = new AdjustHandle3(new AdjustPoint(l / 12700, hf / 12700, false), "Adj", 0, 100000, ad, m_shShape, false);
                AdjVal.DefaultValue = 50000;
                this.m_shShape.GetGeometry().GetAdjustHandles().Add(AdjVal);
            }
            else
                this.m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new AdjustPoint(l / 12700, hf / 12700, false));

            // The adjust values are cleared once the handle has used them.
            this.m_shShape.GetGeometry().SetAdjustValues(null);

            ShapePath[] gps = new ShapePath[1];
            PathGeometry graphicsPath = new PathGeometry();

            PathFigure gp;
            gp = DrawHelper.PathBegin();
            ShapePath subPath = new ShapePath(true, PathSegmentKind.Normal);
            DrawHelper.MoveTo(gp, l, hf, graphicsPath, out gp);
            DrawHelper.LnTo(gp, vf, t);
            DrawHelper.LnTo(gp, r, t);
            DrawHelper.LnTo(gp, l, b);
            DrawHelper.Close(gp);

            graphicsPath.Figures.Add(gp);
            subPath.PathManager.Add(graphicsPath);

            gps[0] = subPath;

            this.m_shShape.GetGeometry().SetPaths(gps);
        }
    }
}
