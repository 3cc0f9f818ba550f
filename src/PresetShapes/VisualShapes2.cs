/*
 * Builds two fixed outlines that have no adjust handles. Each constructor clears the handle list,
 * and neither CreateGraphicsPaths adds a handle. Each CreateGraphicsPaths reads the base
 * variables, traces one closed polygon, and stores it as the geometry's single path. One polygon
 * joins the midpoints of the four edges. The other has twelve vertices placed at fixed fractions
 * of the width and height.
 */
using System.Windows;
using System.Windows.Media;

using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;

using ShapePath = ShapeGeometry.ShapePath;
using PathSegmentKind = ShapeGeometry.PathSegmentKind;


namespace PresetShapes
{
    internal class DiamondShape : ShapeObject
    {
        public DiamondShape(Shape shShape)
        {
            this.m_shShape = shShape;
            this.m_shShape.GetGeometry().GetAdjustHandles().Clear();
        }

        internal override void CreateGraphicsPaths()
        {
            // This runs before the base values (l, r, t, b, hc, vc) used by the outline are read.
            CreateBaseVariables(this.m_shShape);
            // --- position calculation
            double vf = Helper.FmlaMultiplyDivide(w, 3, 4);
            double hf = Helper.FmlaMultiplyDivide(h, 3, 4);

            ShapePath[] gps = new ShapePath[1];
            PathGeometry graphicsPath = new PathGeometry();

            PathFigure gp;
            gp = DrawHelper.PathBegin();
            ShapePath subPath = new ShapePath(true, PathSegmentKind.Normal);
            // The diamond's four vertices are the midpoints of the left, top, right and bottom
            // edges, in that order, and closing joins the last one back to the first.
            DrawHelper.MoveTo(gp, l, vc, graphicsPath, out gp);
            DrawHelper.LnTo(gp, hc, t);
            DrawHelper.LnTo(gp, r, vc);
            DrawHelper.LnTo(gp, hc, b);
            DrawHelper.Close(gp);

            graphicsPath.Figures.Add(gp);
            subPath.PathManager.Add(graphicsPath);

            gps[0] = subPath;

            this.m_shShape.GetGeometry().SetPaths(gps);
        }			
    }
   

    internal class Star12Shape : ShapeObject
    {
        public Star12Shape(Shape shShape)
        {
            this.m_shShape = shShape;
            this.m_shShape.GetGeometry().GetAdjustHandles().Clear();
        }

        internal override void CreateGraphicsPaths()
        {
            // This runs before w, h and the edge values are read below.
            CreateBaseVariables(this.m_shShape);
            // --- position calculation
            double wf = Helper.FmlaMultiplyDivide(w, 2894, 21600);
            double wd = Helper.FmlaMultiplyDivide(w, 7906, 21600);
            double wn = Helper.FmlaMultiplyDivide(w, 13694, 21600);
            double wg = Helper.FmlaMultiplyDivide(w, 18706, 21600);
            double hf = Helper.FmlaMultiplyDivide(h, 2894, 21600);
            double hd = Helper.FmlaMultiplyDivide(h, 7906, 21600);
            double hn = Helper.FmlaMultiplyDivide(h, 13694, 21600);
            double hg = Helper.FmlaMultiplyDivide(h, 18706, 21600);

            ShapePath[] gps = new ShapePath[1];
            PathGeometry graphicsPath = new PathGeometry();

            PathFigure gp;
            gp = DrawHelper.PathBegin();
            ShapePath subPath = new ShapePath(true, PathSegmentKind.Normal);
            // Twelve vertices run clockwise from the left edge at hd. There are two on each edge
            // (at hd/hn or wd/wn) and two corner-cutting points near each corner, so opposite
            // sides mirror each other.
            DrawHelper.MoveTo(gp, l, hd, graphicsPath, out gp);
            DrawHelper.LnTo(gp, wf, hf);
            DrawHelper.LnTo(gp, wd, t);
            DrawHelper.LnTo(gp, wn, t);
            DrawHelper.LnTo(gp, wg, hf);
            DrawHelper.LnTo(gp, r, hd);
            DrawHelper.LnTo(gp, r, hn);
            DrawHelper.LnTo(gp, wg, hg);
            DrawHelper.LnTo(gp, wn, b);
            DrawHelper.LnTo(gp, wd, b);
            DrawHelper.LnTo(gp, wf, hg);
            DrawHelper.LnTo(gp, l, hn);
            DrawHelper.Close(gp);

            graphicsPath.Figures.Add(gp);
            subPath.PathManager.Add(graphicsPath);

            gps[0] = subPath;

            this.m_shShape.GetGeometry().SetPaths(gps);
        }
    }
}
