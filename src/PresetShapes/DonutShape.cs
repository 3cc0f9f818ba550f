/*
 * Builds a ring outline from an outer ellipse that fills the bounds and an inner ellipse inset by
 * a thickness set by adj. The constructor sets the default adj of 25000 and loads any stored
 * value. CreateGraphicsPaths then computes the thickness, creates or moves the single handle at
 * the inner ellipse's left point, and stores one path holding both closed figures on the geometry.
 */
using System.Windows;
using System.Windows.Media;

using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;

using AdjustPoint = ShapeGeometry.AdjustPoint;
using AdjustAngle = ShapeGeometry.AdjustAngle;
using ShapePath = ShapeGeometry.ShapePath;
using PathSegmentKind = ShapeGeometry.PathSegmentKind;

namespace PresetShapes
{
    internal class DonutShape : ShapeObject
    {
        public DonutShape(Shape shShape)
        {
            this.m_shShape = shShape;
            this.m_shShape.GetGeometry().GetAdjustHandles().Clear();

            // --- init default adj value
            this.adj = Helper.FmlaLiteralValue(25000);
            this.SetLoadedAvLstValues(this.m_shShape);
        }

        internal override void CreateGraphicsPaths()
        {
            // This runs before any base value (ss, wd2, hd2, hc, vc, l) is read below.
            CreateBaseVariables(this.m_shShape);
            // --- position calculation
            double x1 = Helper.FmlaPinTo(0, adj, 50000);
            // Reading FmlaMultiplyDivide(a, b, c) as a*b/c: with ss = 100000 and x1 = 25000, the
            // ring thickness g2 is 25000. g3 and g4 are the inner radii, which are wd2 and hd2
            // reduced by g2.
            double g2 = Helper.FmlaMultiplyDivide(ss, x1, 100000);
            double g3 = Helper.FmlaAddSubtract(wd2, 0, g2);
            double g4 = Helper.FmlaAddSubtract(hd2, 0, g2);
            double g5 = Helper.FmlaCosine(wd2, 2700000);
            double g6 = Helper.FmlaSine(hd2, 2700000);
            double g7 = Helper.FmlaAddSubtract(hc, 0, g5);
            double g8 = Helper.FmlaAddSubtract(hc, g5, 0);
            double g9 = Helper.FmlaAddSubtract(vc, 0, g6);
            double g10 = Helper.FmlaAddSubtract(vc, g6, 0);

            // --- calculate adjustment
            if (this.m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
            {
                // The stored adj is used only when the adjust values exist and contain "adj".
                // Otherwise the handle starts at 25000. Its range of 0 to 50000 matches the pin
                // limits above.
                double ad = (m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj") ? this.adj : 25000);
                AdjustObject AdjVal = new AdjustAngle(new AdjustPoint(((g2 / 12700)), (vc / 12700), false), "Adj", 0, 50000, ad, m_shShape, false);
                AdjVal.DefaultValue = 25000;
                this.m_shShape.GetGeometry().GetAdjustHandles().Add(AdjVal);

            }
            else
                this.m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new AdjustPoint(g2 / 12700, vc / 12700, false));
               
            // The adjust values are cleared once the handle has used them.
            this.m_shShape.GetGeometry().SetAdjustValues(null);

            ShapePath[] gps = new ShapePath[1];
            PathGeometry graphicsPath = new PathGeometry();

            PathFigure gp;

            gp = DrawHelper.PathBegin();
            ShapePath subPath = new ShapePath(true, PathSegmentKind.Normal);
            // The outer ellipse starts at the left middle (l, vc) and is drawn as four quarter
            // arcs with radii wd2 and hd2. Each arc continues from the CurrentPos returned by the
            // previous one.
            AdjustPoint CurrentPos = DrawHelper.MoveTo(gp, l, vc, graphicsPath, out gp);
            CurrentPos = DrawHelper.ArcTo(gp, wd2, hd2, cd2, cd4, CurrentPos);
            CurrentPos = DrawHelper.ArcTo(gp, wd2, hd2, _3cd4, cd4, CurrentPos);
            CurrentPos = DrawHelper.ArcTo(gp, wd2, hd2, 0, cd4, CurrentPos);
            CurrentPos = DrawHelper.ArcTo(gp, wd2, hd2, cd4, cd4, CurrentPos);
            DrawHelper.Close(gp);
            // The inner ellipse starts at (g2, vc) and uses radii g3 and g4. Each of its arcs
            // passes -5400000, a sweep whose sign is opposite to the outer arcs.
            CurrentPos = DrawHelper.MoveTo(gp, g2, vc, graphicsPath, out gp);
            CurrentPos = DrawHelper.ArcTo(gp, g3, g4, cd2, -5400000, CurrentPos);
            CurrentPos = DrawHelper.ArcTo(gp, g3, g4, cd4, -5400000, CurrentPos);
            CurrentPos = DrawHelper.ArcTo(gp, g3, g4, 0, -5400000, CurrentPos);
            CurrentPos = DrawHelper.ArcTo(gp, g3, g4, _3cd4, -5400000, CurrentPos);
            DrawHelper.Close(gp);
            
            graphicsPath.Figures.Add(gp);
            subPath.PathManager.Add(graphicsPath);

            gps[0] = subPath;

            this.m_shShape.GetGeometry().SetPaths(gps);
        }
    }
}
