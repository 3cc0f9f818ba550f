/*
 * Builds the drawing for a shape that has no adjust handles. A square icon area three quarters of
 * ss wide is centred on (hc, vc), and every icon coordinate is a fraction of that square's side,
 * offset from its top or left edge. CreateGraphicsPaths sets four paths on the shape's geometry,
 * in this order. The first holds the bounding rectangle and a six-point outline. The second is a
 * Darken copy of that outline. The third (true, None) traces the outline again and adds three
 * short lines to its right. The fourth (true, None) holds only the bounding rectangle.
 */
using System.Windows.Media;
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;

namespace PresetShapes
{
    class BracketPairShape : ShapeObject
    {
        /// <summary>
        /// Formula results stored as fields; each one is reassigned from the base variables on
        /// every CreateGraphicsPaths call before it is read.
        /// </summary>
        private double halfIcon;
        private double iconTop;
        private double iconBottom;
        private double iconLeft;
        private double iconRight;
        private double iconSize;
        private double eighth;
        private double fiveSixteenths;
        private double fiveEighths;
        private double elevenSixteenths;
        private double threeQuarters;
        private double sevenEighths;
        private double y1;
        private double y2;
        private double y3;
        private double y4;
        private double x1;
        private double x2;
        private double x3;

        public BracketPairShape(Shape shape)
        {
            // CreateGraphicsPaths reads the shape only through m_shShape, so it must be set here.
            this.m_shShape = shape;

            // Emptying the handle list leaves this shape with no adjust handles;
            // CreateGraphicsPaths never adds any.
            this.m_shShape.GetGeometry().GetAdjustHandles().Clear();
        }

        internal override void CreateGraphicsPaths()
        {
            #region REQUIRED VARIABLES

            // Must run before the formulas below, which read the inherited ss, hc, vc, l, t, r and
            // b.
            base.CreateBaseVariables(this.m_shShape);

            #endregion REQUIRED VARIABLES

            #region COMMANDS

            // FmlaMultiplyDivide(a, b, c) gives a × b ÷ c and FmlaAddSubtract(a, b, c) gives a + b
            // − c. With ss = 1600 and hc = vc = 800, halfIcon is 600, the icon square spans 200 to
            // 1400 on both axes, and iconSize is 1200.
            this.halfIcon = Helper.FmlaMultiplyDivide(ss, 3, 8);
            this.iconTop = Helper.FmlaAddSubtract(vc, 0, this.halfIcon);
            this.iconBottom = Helper.FmlaAddSubtract(vc, this.halfIcon, 0);
            this.iconLeft = Helper.FmlaAddSubtract(hc, 0, this.halfIcon);
            this.iconRight = Helper.FmlaAddSubtract(hc, this.halfIcon, 0);
            this.iconSize = Helper.FmlaMultiplyDivide(ss, 3, 4);
            // Fractions of iconSize; for 1200 they are 150, 375, 750, 825, 900 and 1050.
            this.eighth = Helper.FmlaMultiplyDivide(this.iconSize, 1, 8);
            this.fiveSixteenths = Helper.FmlaMultiplyDivide(this.iconSize, 5, 16);
            this.fiveEighths = Helper.FmlaMultiplyDivide(this.iconSize, 5, 8);
            this.elevenSixteenths = Helper.FmlaMultiplyDivide(this.iconSize, 11, 16);
            this.threeQuarters = Helper.FmlaMultiplyDivide(this.iconSize, 3, 4);
            this.sevenEighths = Helper.FmlaMultiplyDivide(this.iconSize, 7, 8);
            // Absolute icon positions measured from iconTop or iconLeft; in the example y1..y4 are
            // 350, 575, 1025, 1250 and x1..x3 are 575, 950, 1100.
            this.y1 = Helper.FmlaAddSubtract(this.iconTop, this.eighth, 0);
            this.y2 = Helper.FmlaAddSubtract(this.iconTop, this.fiveSixteenths, 0);
            this.y3 = Helper.FmlaAddSubtract(this.iconTop, this.elevenSixteenths, 0);
            this.y4 = Helper.FmlaAddSubtract(this.iconTop, this.sevenEighths, 0);
            this.x1 = Helper.FmlaAddSubtract(this.iconLeft, this.fiveSixteenths, 0);
            this.x2 = Helper.FmlaAddSubtract(this.iconLeft, this.fiveEighths, 0);
            this.x3 = Helper.FmlaAddSubtract(this.iconLeft, this.threeQuarters, 0);

            #endregion COMMANDS

            #region PATH

            PathFigure path;
            ShapeGeometry.ShapePath adjPath;
            // One slot per layer; the slot order filled below is the order handed to the geometry.
            ShapeGeometry.ShapePath[] paths = new ShapeGeometry.ShapePath[4];
            PathGeometry path1 = new PathGeometry();

            path = DrawHelper.PathBegin();
            // First layer, built with false and kind Normal; it carries both the full rectangle
            // and the icon outline as separate figures.
            adjPath = new ShapeGeometry.ShapePath(false, ShapeGeometry.PathSegmentKind.Normal);
            // MoveTo is given path1 and hands a figure back through its out argument, replacing
            // path; only the figure path holds at the end is added to path1 explicitly.
            DrawHelper.MoveTo(path, l, t, path1, out path);
            DrawHelper.LnTo(path, r, t);
            DrawHelper.LnTo(path, r, b);
            DrawHelper.LnTo(path, l, b);
            DrawHelper.Close(path);
            // A narrow box from iconLeft to x1 between y2 and y3 that widens to x2 over the full
            // icon height; in the example (200,575), (200,1025), (575,1025), (950,1400),
            // (950,200), (575,575).
            DrawHelper.MoveTo(path, this.iconLeft, this.y2, path1, out path);
            DrawHelper.LnTo(path, this.iconLeft, this.y3);
            DrawHelper.LnTo(path, this.x1, this.y3);
            DrawHelper.LnTo(path, this.x2, this.iconBottom);
            DrawHelper.LnTo(path, this.x2, this.iconTop);
            DrawHelper.LnTo(path, this.x1, this.y2);
            DrawHelper.Close(path);

            path1.Figures.Add(path);
            adjPath.PathManager.Add(path1);

            paths[0] = adjPath;

            path1 = new PathGeometry();
            path = DrawHelper.PathBegin();
            // Same outline again with kind Darken; any change to the outline has to be repeated in
            // the first and third layers as well.
            adjPath = new ShapeGeometry.ShapePath(false, ShapeGeometry.PathSegmentKind.Darken);
            DrawHelper.MoveTo(path, this.iconLeft, this.y2, path1, out path);
            DrawHelper.LnTo(path, this.iconLeft, this.y3);
            DrawHelper.LnTo(path, this.x1, this.y3);
            DrawHelper.LnTo(path, this.x2, this.iconBottom);
            DrawHelper.LnTo(path, this.x2, this.iconTop);
            DrawHelper.LnTo(path, this.x1, this.y2);
            DrawHelper.Close(path);

            path1.Figures.Add(path);
            adjPath.PathManager.Add(path1);

            paths[1] = adjPath;

            path1 = new PathGeometry();
            path = DrawHelper.PathBegin();
            // Third layer, built with true and kind None; it starts at the same point but visits
            // the outline's vertices in reverse order.
            adjPath = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.None);
            DrawHelper.MoveTo(path, this.iconLeft, this.y2, path1, out path);
            DrawHelper.LnTo(path, this.x1, this.y2);
            DrawHelper.LnTo(path, this.x2, this.iconTop);
            DrawHelper.LnTo(path, this.x2, this.iconBottom);
            DrawHelper.LnTo(path, this.x1, this.y3);
            DrawHelper.LnTo(path, this.iconLeft, this.y3);
            DrawHelper.Close(path);
            // Three separate segments from x3 to iconRight. The outer two slope outward to y1 and
            // y4, and the middle one stays on vc; in the example they end at (1400,350),
            // (1400,800) and (1400,1250).
            DrawHelper.MoveTo(path, this.x3, this.y2, path1, out path);
            DrawHelper.LnTo(path, this.iconRight, this.y1);
            DrawHelper.MoveTo(path, this.x3, vc, path1, out path);
            DrawHelper.LnTo(path, this.iconRight, vc);
            DrawHelper.MoveTo(path, this.x3, this.y3, path1, out path);
            DrawHelper.LnTo(path, this.iconRight, this.y4);

            path1.Figures.Add(path);
            adjPath.PathManager.Add(path1);

            paths[2] = adjPath;

            path1 = new PathGeometry();
            path = DrawHelper.PathBegin();
            // Fourth layer, also true/None, holding only the rectangle from l, t to r, b.
            adjPath = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.None);
            DrawHelper.MoveTo(path, l, t, path1, out path);
            DrawHelper.LnTo(path, r, t);
            DrawHelper.LnTo(path, r, b);
            DrawHelper.LnTo(path, l, b);
            DrawHelper.Close(path);

            path1.Figures.Add(path);
            adjPath.PathManager.Add(path1);

            paths[3] = adjPath;

            // Hands all four layers to the geometry in slot order.
            this.m_shShape.GetGeometry().SetPaths(paths);

            #endregion PATH
        }
    }
}
