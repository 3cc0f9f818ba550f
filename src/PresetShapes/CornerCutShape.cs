/*
 * Builds the drawing for a shape without adjust handles. It draws a U-shaped band inside a square
 * icon area three quarters of ss wide, centred on (hc, vc). The band's right arm ends in an
 * upward-pointing triangular head. Every icon position is a fraction of the square's side,
 * measured from iconTop or iconLeft. CreateGraphicsPaths sets four paths in order: the bounding
 * rectangle plus the band outline, a Darken copy of the outline, the outline traced the opposite
 * way (true, None), and the bounding rectangle alone (true, None).
 */
using System.Windows.Media;
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;

namespace PresetShapes
{
    class CornerCutShape : ShapeObject
    {
        /// <summary>
        /// Formula results kept as fields; all are reassigned on each CreateGraphicsPaths call
        /// before being read.
        /// </summary>
        private double halfIcon;
        private double iconTop;
        private double iconBottom;
        private double iconLeft;
        private double iconRight;
        private double iconSize;
        private double sevenEighths;
        private double threeQuarters;
        private double fiveEighths;
        private double threeEighths;
        private double quarter;
        private double y1;
        private double y2;
        private double y3;
        private double x1;
        private double x2;
        private double x3;
        private double x4;
        private double x5;
        private double eighth;

        public CornerCutShape(Shape shape)
        {
            // Stored first because CreateGraphicsPaths works only through m_shShape.
            this.m_shShape = shape;

            // The handle list is emptied and nothing in this class refills it, so the shape offers
            // no adjustments.
            this.m_shShape.GetGeometry().GetAdjustHandles().Clear();
        }

        internal override void CreateGraphicsPaths()
        {
            #region REQUIRED VARIABLES

            // Has to precede the formulas, which read the inherited ss, hc, vc, l, t, r and b.
            base.CreateBaseVariables(this.m_shShape);

            #endregion REQUIRED VARIABLES

            #region COMMANDS

            // FmlaMultiplyDivide(a, b, c) is a × b ÷ c and FmlaAddSubtract(a, b, c) is a + b − c.
            // With ss = 1600 and hc = vc = 800, the icon square spans 200 to 1400 and iconSize is
            // 1200.
            this.halfIcon = Helper.FmlaMultiplyDivide(ss, 3, 8);
            this.iconTop = Helper.FmlaAddSubtract(vc, 0, this.halfIcon);
            this.iconBottom = Helper.FmlaAddSubtract(vc, this.halfIcon, 0);
            this.iconLeft = Helper.FmlaAddSubtract(hc, 0, this.halfIcon);
            this.iconRight = Helper.FmlaAddSubtract(hc, this.halfIcon, 0);
            this.iconSize = Helper.FmlaMultiplyDivide(ss, 3, 4);
            // For iconSize 1200 these fractions are 1050, 900, 750, 450 and 300.
            this.sevenEighths = Helper.FmlaMultiplyDivide(this.iconSize, 7, 8);
            this.threeQuarters = Helper.FmlaMultiplyDivide(this.iconSize, 3, 4);
            this.fiveEighths = Helper.FmlaMultiplyDivide(this.iconSize, 5, 8);
            this.threeEighths = Helper.FmlaMultiplyDivide(this.iconSize, 3, 8);
            this.quarter = Helper.FmlaMultiplyDivide(this.iconSize, 1, 4);
            // Example positions: y1 = 1100, y2 = 950, y3 = 500, and x1..x5 = 1250, 1100, 950, 650,
            // 500. The right arm spans x3 to x1 and the left arm iconLeft to x5, each 300 wide.
            this.y1 = Helper.FmlaAddSubtract(this.iconTop, this.threeQuarters, 0);
            this.y2 = Helper.FmlaAddSubtract(this.iconTop, this.fiveEighths, 0);
            this.y3 = Helper.FmlaAddSubtract(this.iconTop, this.quarter, 0);
            this.x1 = Helper.FmlaAddSubtract(this.iconLeft, this.sevenEighths, 0);
            this.x2 = Helper.FmlaAddSubtract(this.iconLeft, this.threeQuarters, 0);
            this.x3 = Helper.FmlaAddSubtract(this.iconLeft, this.fiveEighths, 0);
            this.x4 = Helper.FmlaAddSubtract(this.iconLeft, this.threeEighths, 0);
            this.x5 = Helper.FmlaAddSubtract(this.iconLeft, this.quarter, 0);
            // eighth (150 in the example) is the inner corner radius and threeEighths (450) the
            // outer one. Their difference equals the arm width, so each inner arc shares its
            // centre with an outer arc.
            this.eighth = Helper.FmlaMultiplyDivide(this.iconSize, 1, 8);

            #endregion COMMANDS

            #region PATH

            // Holds the end point of the last drawing call; each ArcTo takes it as the arc's
            // start, so the assignment before every arc must be kept.
            ShapeGeometry.AdjustPoint point;
            PathFigure path;
            ShapeGeometry.ShapePath adjPath;
            ShapeGeometry.ShapePath[] paths = new ShapeGeometry.ShapePath[4];
            PathGeometry path1 = new PathGeometry();

            path = DrawHelper.PathBegin();
            adjPath = new ShapeGeometry.ShapePath(false, ShapeGeometry.PathSegmentKind.Normal);
            // MoveTo takes path1 and returns a figure through its out argument, replacing path;
            // the figure left in path at the end is added to path1 below.
            point = DrawHelper.MoveTo(path, l, t, path1, out path);
            point = DrawHelper.LnTo(path, r, t);
            point = DrawHelper.LnTo(path, r, b);
            point = DrawHelper.LnTo(path, l, b);
            DrawHelper.Close(path);
            // Band outline starting at the right base of the head, (1400,500), rising to the tip
            // (1100,200), dropping to (800,500) and then entering the inner U along x3.
            point = DrawHelper.MoveTo(path, this.iconRight, this.y3, path1, out path);
            point = DrawHelper.LnTo(path, this.x2, this.iconTop);
            point = DrawHelper.LnTo(path, hc, this.y3);
            point = DrawHelper.LnTo(path, this.x3, this.y3);
            point = DrawHelper.LnTo(path, this.x3, this.y2);
            // Arc angles are in 60000ths of a degree. This inner corner starts at angle 0 and
            // turns a quarter (cd4) from (950,950) around (800,950) to (800,1100).
            point = DrawHelper.ArcTo(path, this.eighth, this.eighth, 0, cd4, point);
            point = DrawHelper.LnTo(path, this.x4, this.y1);
            // Second inner corner: from (650,1100), starting at cd4, another quarter turn reaches
            // (500,950) on the inner side of the left arm.
            point = DrawHelper.ArcTo(path, this.eighth, this.eighth, cd4, cd4, point);
            point = DrawHelper.LnTo(path, this.x5, this.y3);
            point = DrawHelper.LnTo(path, this.iconLeft, this.y3);
            point = DrawHelper.LnTo(path, this.iconLeft, this.y2);
            // Outer corners sweep −5400000, a quarter turn the other way, with radius
            // threeEighths: from (200,950) around (650,950) to (650,1400).
            point = DrawHelper.ArcTo(path, this.threeEighths, this.threeEighths, cd2, -5400000, point);
            point = DrawHelper.LnTo(path, hc, this.iconBottom);
            // Runs from (800,1400) around (800,950) to (1250,950), after which the line climbs to
            // the head's base at (1250,500).
            point = DrawHelper.ArcTo(path, this.threeEighths, this.threeEighths, cd4, -5400000, point);
            point = DrawHelper.LnTo(path, this.x1, this.y3);
            DrawHelper.Close(path);

            path1.Figures.Add(path);
            adjPath.PathManager.Add(path1);

            paths[0] = adjPath;

            path1 = new PathGeometry();
            path = DrawHelper.PathBegin();
            // Darken copy of the same band; the three outline layers must stay identical in shape.
            adjPath = new ShapeGeometry.ShapePath(false, ShapeGeometry.PathSegmentKind.Darken);
            point = DrawHelper.MoveTo(path, this.iconRight, this.y3, path1, out path);
            point = DrawHelper.LnTo(path, this.x2, this.iconTop);
            point = DrawHelper.LnTo(path, hc, this.y3);
            point = DrawHelper.LnTo(path, this.x3, this.y3);
            point = DrawHelper.LnTo(path, this.x3, this.y2);
            point = DrawHelper.ArcTo(path, this.eighth, this.eighth, 0, cd4, point);
            point = DrawHelper.LnTo(path, this.x4, this.y1);
            point = DrawHelper.ArcTo(path, this.eighth, this.eighth, cd4, cd4, point);
            point = DrawHelper.LnTo(path, this.x5, this.y3);
            point = DrawHelper.LnTo(path, this.iconLeft, this.y3);
            point = DrawHelper.LnTo(path, this.iconLeft, this.y2);
            point = DrawHelper.ArcTo(path, this.threeEighths, this.threeEighths, cd2, -5400000, point);
            point = DrawHelper.LnTo(path, hc, this.iconBottom);
            point = DrawHelper.ArcTo(path, this.threeEighths, this.threeEighths, cd4, -5400000, point);
            point = DrawHelper.LnTo(path, this.x1, this.y3);
            DrawHelper.Close(path);

            path1.Figures.Add(path);
            adjPath.PathManager.Add(path1);

            paths[1] = adjPath;

            path1 = new PathGeometry();
            path = DrawHelper.PathBegin();
            adjPath = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.None);
            // Same band traced in the reverse direction from the same start: outer right arm,
            // outer arcs, left arm, inner arcs, then back up into the head.
            point = DrawHelper.MoveTo(path, this.iconRight, this.y3, path1, out path);
            point = DrawHelper.LnTo(path, this.x1, this.y3);
            point = DrawHelper.LnTo(path, this.x1, this.y2);
            // Outer arcs here sweep +cd4 because the direction is reversed: (1250,950) around
            // (800,950) to (800,1400), then (650,1400) around (650,950) to (200,950).
            point = DrawHelper.ArcTo(path, this.threeEighths, this.threeEighths, 0, cd4, point);
            point = DrawHelper.LnTo(path, this.x4, this.iconBottom);
            point = DrawHelper.ArcTo(path, this.threeEighths, this.threeEighths, cd4, cd4, point);
            point = DrawHelper.LnTo(path, this.iconLeft, this.y3);
            point = DrawHelper.LnTo(path, this.x5, this.y3);
            point = DrawHelper.LnTo(path, this.x5, this.y2);
            // Inner arcs sweep −5400000 for the same reason: (500,950) around (650,950) to
            // (650,1100), then (800,1100) around (800,950) to (950,950).
            point = DrawHelper.ArcTo(path, this.eighth, this.eighth, cd2, -5400000, point);
            point = DrawHelper.LnTo(path, hc, this.y1);
            point = DrawHelper.ArcTo(path, this.eighth, this.eighth, cd4, -5400000, point);
            point = DrawHelper.LnTo(path, this.x3, this.y3);
            point = DrawHelper.LnTo(path, hc, this.y3);
            point = DrawHelper.LnTo(path, this.x2, this.iconTop);
            DrawHelper.Close(path);

            path1.Figures.Add(path);
            adjPath.PathManager.Add(path1);

            paths[2] = adjPath;

            path1 = new PathGeometry();
            path = DrawHelper.PathBegin();
            // Last layer, also true/None, holding just the rectangle l, t to r, b.
            adjPath = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.None);
            point = DrawHelper.MoveTo(path, l, t, path1, out path);
            point = DrawHelper.LnTo(path, r, t);
            point = DrawHelper.LnTo(path, r, b);
            point = DrawHelper.LnTo(path, l, b);
            DrawHelper.Close(path);

            path1.Figures.Add(path);
            adjPath.PathManager.Add(path1);

            paths[3] = adjPath;

            // Gives the geometry all four layers in slot order.
            this.m_shShape.GetGeometry().SetPaths(paths);

            #endregion PATH
        }
    }
}
