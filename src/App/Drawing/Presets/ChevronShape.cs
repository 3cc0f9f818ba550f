/*
 * Builds a closed twelve-pointed star outline. BuildGeometry takes the box metrics set by
 * base.Create, derives twelve outer and twelve inner vertices around the centre, and stores one
 * closed figure in baseShape.Path. A single adjustment, pinned to 0..50000 with a default of
 * 37500, sets the inner vertices' half sizes as a fraction of the box's half width and half
 * height. No horizontal factor is enabled, so both axes use the plain half sizes. The constructor
 * clears the guide list, seeds the adjustment and calls Init; BuildGeometry then adds the one drag
 * handle on its first run and only moves it afterwards.
 */
using System.Windows.Media;
using NorvoZo.Drawing;
using App.Drawing;

namespace App.Drawing.Presets
{
    internal class ChevronShape : PresetShapeBase
    {
        /// <summary>
        /// Adjustment pinned to 0..50000; adjI/50000 is the ratio of the inner half sizes to the
        /// outer ones.
        /// </summary>
        private double adjI;
        private double dx1;
        private double dy1;
        private double x1;
        /// <summary>
        /// Three-quarter column; together with quarterWidth it gives the x of the outer points
        /// flanking the top and bottom tips.
        /// </summary>
        private double x3;
        private double x4;
        private double y1;
        private double y3;
        private double y4;
        private double innerHalfWidth;
        private double innerHalfHeight;
        private double sdx1;
        private double sdx2;
        private double sdx3;
        private double sdy1;
        private double sdy2;
        private double sdy3;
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
        private double sy5;
        private double sy6;
        /// <summary>
        /// Y of the drag handle: the full inner half height above the centre.
        /// </summary>
        private double yAdj;

        public ChevronShape(Shape s)
        {
            baseShape = s;
            // An empty list makes the first BuildGeometry create the handle.
            baseShape.GuideValues.Items.Clear();
            AdjValue = GeometryMath.FromPercent(37500);
            base.Init(baseShape);
        }

        internal override void BuildGeometry()
        {
            base.Create(baseShape);

            adjI = GeometryMath.Pin(0, AdjValue, 50000);
            // dx1 is the horizontal distance from the centre to the outer points on the
            // quarter-height and three-quarter-height rows. dy1 is the vertical distance from the
            // centre to the outer points on the quarter- and three-quarter-width columns.
            dx1 = GeometryMath.Cos(halfWidth, 1800000);
            dy1 = GeometryMath.Sin(halfHeight, 3600000);
            x1 = GeometryMath.AddSubtract(horizontalCenter, 0, dx1);
            // Width and height scaled by 3/4, e.g. 150 for a width of 200; no left or top offset
            // is added.
            x3 = GeometryMath.MulDiv(width, 3, 4);
            x4 = GeometryMath.AddSubtract(horizontalCenter, dx1, 0);
            y1 = GeometryMath.AddSubtract(verticalCenter, 0, dy1);
            y3 = GeometryMath.MulDiv(height, 3, 4);
            y4 = GeometryMath.AddSubtract(verticalCenter, dy1, 0);
            // With the 37500 default the inner half sizes are 0.75 of the outer ones: a halfHeight
            // of 100 gives an innerHalfHeight of 75 and puts yAdj 75 above the centre.
            innerHalfWidth = GeometryMath.MulDiv(halfWidth, adjI, 50000);
            innerHalfHeight = GeometryMath.MulDiv(halfHeight, adjI, 50000);
            // Each inner vertex takes Cos and Sin of the same angle constant. sx1 pairs with
            // sy3/sy4 (900000), sx2 with sy2/sy5 (2700000), sx3 with sy1/sy6 (4500000), and the
            // mirrored sx4..sx6 pair the same way.
            sdx1 = GeometryMath.Cos(innerHalfWidth, 900000);
            sdx2 = GeometryMath.Cos(innerHalfWidth, 2700000);
            sdx3 = GeometryMath.Cos(innerHalfWidth, 4500000);
            sdy1 = GeometryMath.Sin(innerHalfHeight, 4500000);
            sdy2 = GeometryMath.Sin(innerHalfHeight, 2700000);
            sdy3 = GeometryMath.Sin(innerHalfHeight, 900000);
            sx1 = GeometryMath.AddSubtract(horizontalCenter, 0, sdx1);
            sx2 = GeometryMath.AddSubtract(horizontalCenter, 0, sdx2);
            sx3 = GeometryMath.AddSubtract(horizontalCenter, 0, sdx3);
            sx4 = GeometryMath.AddSubtract(horizontalCenter, sdx3, 0);
            sx5 = GeometryMath.AddSubtract(horizontalCenter, sdx2, 0);
            sx6 = GeometryMath.AddSubtract(horizontalCenter, sdx1, 0);
            sy1 = GeometryMath.AddSubtract(verticalCenter, 0, sdy1);
            sy2 = GeometryMath.AddSubtract(verticalCenter, 0, sdy2);
            sy3 = GeometryMath.AddSubtract(verticalCenter, 0, sdy3);
            sy4 = GeometryMath.AddSubtract(verticalCenter, sdy3, 0);
            sy5 = GeometryMath.AddSubtract(verticalCenter, sdy2, 0);
            sy6 = GeometryMath.AddSubtract(verticalCenter, sdy1, 0);
            yAdj = GeometryMath.AddSubtract(verticalCenter, 0, innerHalfHeight);

            ShapeAdjustment g;
            double value;
            // The handle is created only on the first build after construction; later builds move
            // the existing one.
            if (baseShape.GuideValues.Items.Count == 0)
            {
                // A stored "adj" key keeps the loaded AdjValue; without DrawingObject or the key,
                // the handle starts at 37500.
                value = ((baseShape.DrawingObject != null && baseShape.DrawingObject.ContainsKey("adj")) ? AdjValue : 37500);

                g = new AngleAdjustHandle(new ShapePoint(horizontalCenter / 12700, yAdj / 12700, false), "Adj", 0, 50000, value, baseShape, true);
                g.DefaultValue = 37500;
                baseShape.GuideValues.Items.Add(g);
            }
            else
            {
                // Assumes item 0 is the Adj handle added in the first branch.
                baseShape.GuideValues.Items[0].Position.MoveTo(new ShapePoint(horizontalCenter / 12700, yAdj / 12700, false));
            }
            // Cleared so the "adj" lookup applies only to the build that creates the handle.
            baseShape.DrawingObject = null;

            PathFigure adjFig;
            PathSegmentGroup mSeg;
            PathSegmentGroup[] adjSeg = new PathSegmentGroup[1];
            PathGeometry myPathGeometry = new PathGeometry();

            adjFig = PathBuilder.CreateFigure();
            adjFig = PathBuilder.CreateFigure();

            mSeg = new PathSegmentGroup(true, SegmentKind.PointUnit);
            // Starts at the left tip and alternates outer and inner vertices over the top to the
            // right tip, then back along the bottom, 24 vertices in all.
            PathBuilder.MoveTo(adjFig, left, verticalCenter, myPathGeometry, out adjFig);
            PathBuilder.LineTo(adjFig, sx1, sy3);
            PathBuilder.LineTo(adjFig, x1, quarterHeight);
            PathBuilder.LineTo(adjFig, sx2, sy2);
            PathBuilder.LineTo(adjFig, quarterWidth, y1);
            PathBuilder.LineTo(adjFig, sx3, sy1);
            PathBuilder.LineTo(adjFig, horizontalCenter, top);
            PathBuilder.LineTo(adjFig, sx4, sy1);
            PathBuilder.LineTo(adjFig, x3, y1);
            PathBuilder.LineTo(adjFig, sx5, sy2);
            PathBuilder.LineTo(adjFig, x4, quarterHeight);
            PathBuilder.LineTo(adjFig, sx6, sy3);
            PathBuilder.LineTo(adjFig, right, verticalCenter);
            PathBuilder.LineTo(adjFig, sx6, sy4);
            PathBuilder.LineTo(adjFig, x4, y3);
            PathBuilder.LineTo(adjFig, sx5, sy5);
            PathBuilder.LineTo(adjFig, x3, y4);
            PathBuilder.LineTo(adjFig, sx4, sy6);
            PathBuilder.LineTo(adjFig, horizontalCenter, bottom);
            PathBuilder.LineTo(adjFig, sx3, sy6);
            PathBuilder.LineTo(adjFig, quarterWidth, y4);
            PathBuilder.LineTo(adjFig, sx2, sy5);
            PathBuilder.LineTo(adjFig, x1, y3);
            PathBuilder.LineTo(adjFig, sx1, sy4);
            // Closes from the inner vertex (sx1, sy4) back to the left tip.
            PathBuilder.Close(adjFig);
            myPathGeometry.Figures.Add(adjFig);
            mSeg.Geometries.Add(myPathGeometry);

            adjSeg[0] = mSeg;
            myPathGeometry = new PathGeometry();
            // A single group with one geometry and one figure becomes the whole path.
            baseShape.Path = adjSeg;
        }
    }
}
