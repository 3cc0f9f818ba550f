/*
 * Produces a cloud outline as two path groups, a filled and stroked closed outline and a
 * stroke-only set of short curves, and hands both to the shape. Render runs first so the base
 * sizes are current. The text and corner fields are then derived from Width and Height on a 21600
 * scale. The path coordinates, radii and angle arguments are literal numbers and are not scaled by
 * the shape's size here.
 */
using System.Windows.Media;
using NorvoZo.Drawing;

namespace App.Drawing.Presets
{
    internal class CloudShape : PresetShapeBase
    {
        private double textLeft;
        private double textTop;
        private double textRight;
        private double textBottom;
        private double cornerX1;
        private double cornerY1;
        private double cornerX2;
        private double cornerY2;

        public CloudShape(Shape shape)
        {
            base.Shape = shape;
            // Starts from an empty path list, so building the geometry does not add to paths left
            // from a previous shape.
            base.Shape.ShapeOptions.PathList.Clear();
        }

        internal override void BuildGeometry()
        {
            // Must run before the fields below, because they read Width and Height from it.
            base.Render(base.Shape);
            // Each text edge is a fixed fraction of the size on a 21600 scale. With Width = 43200,
            // textLeft = 43200 × 2977 / 21600 = 5954 and textRight = 34174.
            this.textLeft = GeometryMath.MultiplyDivide(base.Width, 2977.0, 21600.0);
            this.textTop = GeometryMath.MultiplyDivide(base.Height, 3262.0, 21600.0);
            this.textRight = GeometryMath.MultiplyDivide(base.Width, 17087.0, 21600.0);
            this.textBottom = GeometryMath.MultiplyDivide(base.Height, 17337.0, 21600.0);
            // The two corner points use the same 21600 scale. With Height = 21600, cornerY1 is
            // 21577 and cornerY2 is 1235.
            this.cornerX1 = GeometryMath.MultiplyDivide(base.Width, 67.0, 21600.0);
            this.cornerY1 = GeometryMath.MultiplyDivide(base.Height, 21577.0, 21600.0);
            this.cornerX2 = GeometryMath.MultiplyDivide(base.Width, 21582.0, 21600.0);
            this.cornerY2 = GeometryMath.MultiplyDivide(base.Height, 1235.0, 21600.0);

            PathFigure shapeFigure;
            ShapePoint point;
            // Index 0 holds the filled outline and index 1 the stroke-only detail.
            PathSegmentGroup[] pathList = new PathSegmentGroup[2];

            // path 0
            PathGeometry pathGeometry3 = new PathGeometry();
            shapeFigure = PathBuilder.CreateNewPathFigure();
            shapeFigure = PathBuilder.CreateNewPathFigure();
            PathSegmentGroup Item = new PathSegmentGroup(true, SegmentKind.FillAndStroke);

            // Draw places the first point and hands back the figure to extend. Each AddCurveTo
            // takes two radii, two angle arguments and the previous end point, and returns the new
            // end point. Because each curve starts where the last one ended, reordering these
            // calls changes the outline.
            point = PathBuilder.Draw(shapeFigure, 3900.0, 14370.0,
                pathGeometry3, out shapeFigure);
            point = PathBuilder.AddCurveTo(shapeFigure, 6753.0, 9190.0,
                -1.1429249E+07, 7426832.0, point);
            point = PathBuilder.AddCurveTo(shapeFigure, 5333.0, 7267.0,
                -8.646143E+06, 5396714.0, point);
            point = PathBuilder.AddCurveTo(shapeFigure, 4365.0, 5945.0,
                -8748475.0, 5983381.0, point);
            point = PathBuilder.AddCurveTo(shapeFigure, 4857.0, 6595.0,
                -7859164.0, 7034504.0, point);
            point = PathBuilder.AddCurveTo(shapeFigure, 5333.0, 7273.0,
                -4722533.0, 6541615.0, point);
            point = PathBuilder.AddCurveTo(shapeFigure, 6775.0, 9220.0,
                -2776035.0, 7816140.0, point);
            point = PathBuilder.AddCurveTo(shapeFigure, 5785.0, 7867.0,
                37501.0, 6.842E+06, point);
            point = PathBuilder.AddCurveTo(shapeFigure, 6752.0, 9215.0,
                1347096.0, 6910353.0, point);
            point = PathBuilder.AddCurveTo(shapeFigure, 7720.0, 10543.0,
                3974558.0, 4542661.0, point);
            point = PathBuilder.AddCurveTo(shapeFigure, 4360.0, 5918.0,
                -1.6496525E+07, 8804134.0, point);
            point = PathBuilder.AddCurveTo(shapeFigure, 4345.0, 5945.0,
                -1.480971E+07, 9151131.0, point);
            // Closing the figure lets the FillAndStroke group fill the region it encloses.
            PathBuilder.ClosePath(shapeFigure);
            pathGeometry3.Figures.Add(shapeFigure);

            Item.Items.Add(pathGeometry3);
            pathList[0] = Item;

            // path 1
            pathGeometry3 = new PathGeometry();
            shapeFigure = PathBuilder.CreateNewPathFigure();
            // StrokeOnly means these curves are drawn as lines and never filled.
            Item = new PathSegmentGroup(true, SegmentKind.StrokeOnly);
            // Eleven Draw calls alternate with eleven AddCurveTo calls. Each Draw starts a fresh
            // literal point, passes pathGeometry3, and replaces shapeFigure through out, so each
            // curve starts away from the previous one.
            point = PathBuilder.Draw(shapeFigure, 4693.0, 26177.0,
                pathGeometry3, out shapeFigure);
            point = PathBuilder.AddCurveTo(shapeFigure, 4345.0, 5945.0,
                5.20452E+06, 1.58577E+06, point);
            point = PathBuilder.Draw(shapeFigure, 6928.0, 34899.0,
                pathGeometry3, out shapeFigure);
            point = PathBuilder.AddCurveTo(shapeFigure, 4360.0, 5918.0,
                4416628.0, 686848.0, point);
            point = PathBuilder.Draw(shapeFigure, 16478.0, 39090.0,
                pathGeometry3, out shapeFigure);
            point = PathBuilder.AddCurveTo(shapeFigure, 6752.0, 9215.0,
                8257449.0, 844866.0, point);
            point = PathBuilder.Draw(shapeFigure, 28827.0, 34751.0,
                pathGeometry3, out shapeFigure);
            point = PathBuilder.AddCurveTo(shapeFigure, 6752.0, 9215.0,
                387196.0, 959901.0, point);
            point = PathBuilder.Draw(shapeFigure, 34129.0, 22954.0,
                pathGeometry3, out shapeFigure);
            point = PathBuilder.AddCurveTo(shapeFigure, 5785.0, 7867.0,
                -4217541.0, 4255042.0, point);
            point = PathBuilder.Draw(shapeFigure, 41798.0, 15354.0,
                pathGeometry3, out shapeFigure);
            point = PathBuilder.AddCurveTo(shapeFigure, 5333.0, 7273.0,
                1819082.0, 1665090.0, point);
            point = PathBuilder.Draw(shapeFigure, 38324.0, 5426.0,
                pathGeometry3, out shapeFigure);
            point = PathBuilder.AddCurveTo(shapeFigure, 4857.0, 6595.0,
                -824660.0, 891534.0, point);
            point = PathBuilder.Draw(shapeFigure, 29078.0, 3952.0,
                pathGeometry3, out shapeFigure);
            point = PathBuilder.AddCurveTo(shapeFigure, 4857.0, 6595.0,
                -8950887.0, 1091722.0, point);
            point = PathBuilder.Draw(shapeFigure, 22141.0, 4720.0,
                pathGeometry3, out shapeFigure);
            point = PathBuilder.AddCurveTo(shapeFigure, 4365.0, 5945.0,
                -9809656.0, 1061181.0, point);
            point = PathBuilder.Draw(shapeFigure, 14000.0, 5192.0,
                pathGeometry3, out shapeFigure);
            point = PathBuilder.AddCurveTo(shapeFigure, 6753.0, 9190.0,
                -4002417.0, 739161.0, point);
            point = PathBuilder.Draw(shapeFigure, 4127.0, 15789.0,
                pathGeometry3, out shapeFigure);
            point = PathBuilder.AddCurveTo(shapeFigure, 6753.0, 9190.0,
                9459261.0, 711490.0, point);
            // The figure is left open, since a stroke-only group has no area to fill.
            pathGeometry3.Figures.Add(shapeFigure);

            Item.Items.Add(pathGeometry3);
            pathList[1] = Item;

            // Set the graphics path for the shape
            base.Shape.ShapeOptions.SetShapeFactory(pathList);
        }
    }
}
