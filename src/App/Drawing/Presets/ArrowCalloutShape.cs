/*
 * Builds a closed ten-pointed star outline. BuildGeometry reads the box metrics that base.Create
 * sets up, derives ten outer and ten inner vertices around the centre, and writes a single-figure
 * path to baseShape.Path. One adjustment, pinned to 0..50000, sets how far the inner vertices sit
 * from the centre as a fraction of the outer ones. A horizontal factor widens the outer radius in
 * x only. The constructor clears the guide list, seeds the adjustment and factor, and calls Init;
 * BuildGeometry then creates the one drag handle on its first run and only moves it on later runs.
 */
using System.Windows.Media;
using NorvoZo.Drawing;
using App.Drawing;

namespace App.Drawing.Presets
{
    internal class ArrowCalloutShape : PresetShapeBase
    {
        /// <summary>
        /// Adjustment pinned to 0..50000: 50000 puts the inner vertices on the outer radius, and 0
        /// collapses them onto the centre.
        /// </summary>
        private double adjI;
        /// <summary>
        /// Half width after the horizontal factor is applied; the height gets no such factor.
        /// </summary>
        private double scaledHalfWidth;
        private double dx1;
        private double dx2;
        private double x1;
        private double x2;
        private double x3;
        private double x4;
        private double dy1;
        private double dy2;
        private double y1;
        private double y2;
        private double y3;
        private double y4;
        private double innerHalfWidth;
        private double innerHalfHeight;
        private double sdx1;
        private double sdx2;
        private double sdy1;
        private double sdy2;
        private double sx1;
        private double sx2;
        private double sx3;
        private double sx4;
        private double sx5;
        private double sx6;
        private double sy1;
        private double sy2;
        private double sy3;
        private double sy4;
        /// <summary>
        /// Y of the drag handle, on the inner radius straight above the centre.
        /// </summary>
        private double yAdj;

        public ArrowCalloutShape(Shape s)
        {
            baseShape = s;
            // With the list empty, the next BuildGeometry takes the branch that creates a fresh
            // handle.
            baseShape.GuideValues.Items.Clear();
            AdjValue = GeometryMath.FromPercent(42533);
            horizontalFactor = GeometryMath.FromPercent(105146);
            base.EnableHorizontalFactor(true);
            base.Init(baseShape);
        }

        internal override void BuildGeometry()
        {
            base.Create(baseShape);

            adjI = GeometryMath.Pin(0, AdjValue, 50000);
            // Worked numbers: with halfWidth 100 and a factor of 105146 this is 105.146, so dx1 is
            // about 100.0 and dx2 about 61.8. With left at 0 and the centre at 100, the widest
            // outer points x1 and x4 land near 0 and 200, the box edges.
            scaledHalfWidth = GeometryMath.MulDiv(halfWidth, horizontalFactor, 100000);
            dx1 = GeometryMath.MulDiv(scaledHalfWidth, 95106, 100000);
            dx2 = GeometryMath.MulDiv(scaledHalfWidth, 58779, 100000);
            x1 = GeometryMath.AddSubtract(horizontalCenter, 0, dx1);
            x2 = GeometryMath.AddSubtract(horizontalCenter, 0, dx2);
            x3 = GeometryMath.AddSubtract(horizontalCenter, dx2, 0);
            x4 = GeometryMath.AddSubtract(horizontalCenter, dx1, 0);
            // Vertical offsets use the unscaled halfHeight: with halfHeight 100 and the centre at
            // 100, dy1 ≈ 80.9 and dy2 ≈ 30.9, so y1 ≈ 19.1 and y2 ≈ 69.1.
            dy1 = GeometryMath.MulDiv(halfHeight, 80902, 100000);
            dy2 = GeometryMath.MulDiv(halfHeight, 30902, 100000);
            y1 = GeometryMath.AddSubtract(verticalCenter, 0, dy1);
            y2 = GeometryMath.AddSubtract(verticalCenter, 0, dy2);
            y3 = GeometryMath.AddSubtract(verticalCenter, dy2, 0);
            y4 = GeometryMath.AddSubtract(verticalCenter, dy1, 0);
            // Inner radii scale the outer ones by adjI/50000. With adjI 42533, halfHeight 100
            // gives an innerHalfHeight of about 85.07, and the scaled half width 105.146 gives
            // about 89.44.
            innerHalfWidth = GeometryMath.MulDiv(scaledHalfWidth, adjI, 50000);
            innerHalfHeight = GeometryMath.MulDiv(halfHeight, adjI, 50000);
            // Inner offsets swap the constant pairs between the axes (x takes 80902 and 30902, y
            // takes 95106 and 58779), which places each inner vertex between two outer ones.
            sdx1 = GeometryMath.MulDiv(innerHalfWidth, 80902, 100000);
            sdx2 = GeometryMath.MulDiv(innerHalfWidth, 30902, 100000);
            sdy1 = GeometryMath.MulDiv(innerHalfHeight, 95106, 100000);
            sdy2 = GeometryMath.MulDiv(innerHalfHeight, 58779, 100000);
            sx1 = GeometryMath.AddSubtract(horizontalCenter, 0, innerHalfWidth);
            sx2 = GeometryMath.AddSubtract(horizontalCenter, 0, sdx1);
            sx3 = GeometryMath.AddSubtract(horizontalCenter, 0, sdx2);
            sx4 = GeometryMath.AddSubtract(horizontalCenter, sdx2, 0);
            sx5 = GeometryMath.AddSubtract(horizontalCenter, sdx1, 0);
            sx6 = GeometryMath.AddSubtract(horizontalCenter, innerHalfWidth, 0);
            sy1 = GeometryMath.AddSubtract(verticalCenter, 0, sdy1);
            sy2 = GeometryMath.AddSubtract(verticalCenter, 0, sdy2);
            sy3 = GeometryMath.AddSubtract(verticalCenter, sdy2, 0);
            sy4 = GeometryMath.AddSubtract(verticalCenter, sdy1, 0);
            // No constant is applied here, so the handle sits at the full inner radius above the
            // centre, e.g. 100 − 85.07 ≈ 14.93.
            yAdj = GeometryMath.AddSubtract(verticalCenter, 0, innerHalfHeight);

            ShapeAdjustment g;
            double value;
            if (baseShape.GuideValues.Items.Count == 0)
            {
                // A saved "adj" entry on DrawingObject keeps the loaded AdjValue; otherwise the
                // handle starts at the 42533 default.
                value = ((baseShape.DrawingObject != null && baseShape.DrawingObject.ContainsKey("adj")) ? AdjValue : 42533);

                // As for every handle here, the position is divided by 12700. The 0..50000 range
                // matches the Pin bounds above.
                g = new AngleAdjustHandle(new ShapePoint(horizontalCenter / 12700, yAdj / 12700, false), "Adj", 0, 50000, value, baseShape, true);
                g.DefaultValue = 42533;
                baseShape.GuideValues.Items.Add(g);
            }
            else
            {
                // Relies on the handle created in the first branch still being item 0.
                baseShape.GuideValues.Items[0].Position.MoveTo(new ShapePoint(horizontalCenter / 12700, yAdj / 12700, false));
            }
            // Clearing DrawingObject after each build means the "adj" key is read only on the
            // build that creates the handle.
            baseShape.DrawingObject = null;

            PathFigure adjFig;
            PathSegmentGroup mSeg;
            PathSegmentGroup[] adjSeg = new PathSegmentGroup[1];
            PathGeometry myPathGeometry = new PathGeometry();

            adjFig = PathBuilder.CreateFigure();
            adjFig = PathBuilder.CreateFigure();

            mSeg = new PathSegmentGroup(true, SegmentKind.PointUnit);
            // The LineTo calls draw into the figure that MoveTo returns through its out parameter.
            // The outline alternates outer and inner vertices, 20 in all, starting at the
            // upper-left outer point.
            PathBuilder.MoveTo(adjFig, x1, y2, myPathGeometry, out adjFig);
            PathBuilder.LineTo(adjFig, sx2, sy2);
            PathBuilder.LineTo(adjFig, x2, y1);
            PathBuilder.LineTo(adjFig, sx3, sy1);
            PathBuilder.LineTo(adjFig, horizontalCenter, top);
            PathBuilder.LineTo(adjFig, sx4, sy1);
            PathBuilder.LineTo(adjFig, x3, y1);
            PathBuilder.LineTo(adjFig, sx5, sy2);
            PathBuilder.LineTo(adjFig, x4, y2);
            PathBuilder.LineTo(adjFig, sx6, verticalCenter);
            PathBuilder.LineTo(adjFig, x4, y3);
            PathBuilder.LineTo(adjFig, sx5, sy3);
            PathBuilder.LineTo(adjFig, x3, y4);
            PathBuilder.LineTo(adjFig, sx4, sy4);
            PathBuilder.LineTo(adjFig, horizontalCenter, bottom);
            PathBuilder.LineTo(adjFig, sx3, sy4);
            PathBuilder.LineTo(adjFig, x2, y4);
            PathBuilder.LineTo(adjFig, sx2, sy3);
            PathBuilder.LineTo(adjFig, x1, y3);
            PathBuilder.LineTo(adjFig, sx1, verticalCenter);
            // Joins the last inner vertex (sx1, verticalCenter) back to the start.
            PathBuilder.Close(adjFig);
            myPathGeometry.Figures.Add(adjFig);
            mSeg.Geometries.Add(myPathGeometry);

            adjSeg[0] = mSeg;
            myPathGeometry = new PathGeometry();
            // The path is a one-element array: one group holding one geometry with one figure.
            baseShape.Path = adjSeg;
        }
    }
}
