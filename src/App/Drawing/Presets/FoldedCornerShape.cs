/*
 * Builds a rectangle whose top-right corner is cut off by a straight edge and whose top-left
 * corner is rounded by a quarter arc. Two adjustments, each pinned to 0..50000 and taken over
 * 100000 of the short side, set the arc radius and the cut size. Each adjustment has its own drag
 * handle on the top edge. The constructor clears the guide list and seeds both values before Init;
 * BuildGeometry creates the handles on its first run and afterwards only moves them.
 */
using System.Windows.Media;
using NorvoZo.Drawing;
using App.Drawing;

namespace App.Drawing.Presets
{
    internal class FoldedCornerShape : PresetShapeBase
    {
        private double pinnedAdj1;
        private double pinnedAdj2;
        /// <summary>
        /// Arc radius, which is also the x of the first handle and the start of the top edge.
        /// </summary>
        private double x1;
        /// <summary>
        /// Size of the cut, both along the top edge and down the right edge.
        /// </summary>
        private double dx2;
        private double x2;
        private double dx3;
        private double x4;

        public FoldedCornerShape(Shape s)
        {
            baseShape = s;
            baseShape.GuideValues.Items.Clear();
            AdjValue1 = GeometryMath.FromPercent(16667);
            AdjValue2 = GeometryMath.FromPercent(16667);
            base.Init(baseShape);
        }

        internal override void BuildGeometry()
        {
            base.Create(baseShape);

            pinnedAdj1 = GeometryMath.Pin(0, AdjValue1, 50000);
            pinnedAdj2 = GeometryMath.Pin(0, AdjValue2, 50000);
            // Worked numbers: a shortSide of 120 with the 16667 defaults gives x1 ≈ 20 and dx2 ≈
            // 20, so with right at 200, x2 is 180.
            x1 = GeometryMath.MulDiv(shortSide, pinnedAdj1, 100000);
            dx2 = GeometryMath.MulDiv(shortSide, pinnedAdj2, 100000);
            x2 = GeometryMath.AddSubtract(right, 0, dx2);
            dx3 = GeometryMath.MulDiv(x1, 29289, 100000);
            x4 = GeometryMath.AddDivide(x2, right, 2);

            ShapeAdjustment g;
            double value;

            if (baseShape.GuideValues.Items.Count == 0)
            {
                // Each value keeps the loaded adjustment only if DrawingObject carries its own
                // key, "adj1" or "adj2"; otherwise it falls back to 16667.
                value = ((baseShape.DrawingObject != null && baseShape.DrawingObject.ContainsKey("adj1")) ? AdjValue1 : 16667);
                g = new AdjustHandle2(new ShapePoint(x1 / 12700, top / 12700, false), "Adj1", 0, 50000, value, baseShape, false);
                g.DefaultValue = 16667;
                baseShape.GuideValues.Items.Add(g);

                value = ((baseShape.DrawingObject != null && baseShape.DrawingObject.ContainsKey("adj2")) ? AdjValue2 : 16667);
                g = new AdjustHandle2(new ShapePoint(x2 / 12700, top / 12700, false), "Adj2", 0, 50000, value, baseShape, true);
                g.DefaultValue = 16667;
                baseShape.GuideValues.Items.Add(g);
            }
            else
            {
                // Items 0 and 1 must be the Adj1 and Adj2 handles, in that order.
                baseShape.GuideValues.Items[0].Position.MoveTo(new ShapePoint(x1 / 12700, top / 12700, false));
                baseShape.GuideValues.Items[1].Position.MoveTo(new ShapePoint(x2 / 12700, top / 12700, false));
            }
            // Cleared so the key lookups only affect the build that creates the handles.
            baseShape.DrawingObject = null;

            ShapePoint adjGeom;
            PathFigure adjFig;
            PathSegmentGroup mSeg;
            PathSegmentGroup[] adjSeg = new PathSegmentGroup[1];
            PathGeometry myPathGeometry = new PathGeometry();

            adjFig = PathBuilder.CreateFigure();
            adjFig = PathBuilder.CreateFigure();

            mSeg = new PathSegmentGroup(true, SegmentKind.PointUnit);
            // Each returned point is kept in adjGeom because ArcTo takes the current point, (left,
            // x1) by then, as its start.
            adjGeom = PathBuilder.MoveTo(adjFig, x1, top, myPathGeometry, out adjFig);
            adjGeom = PathBuilder.LineTo(adjFig, x2, top);
            // Diagonal cut from (x2, top) to the right edge at y = dx2.
            adjGeom = PathBuilder.LineTo(adjFig, right, dx2);
            adjGeom = PathBuilder.LineTo(adjFig, right, bottom);
            adjGeom = PathBuilder.LineTo(adjFig, left, bottom);
            adjGeom = PathBuilder.LineTo(adjFig, left, x1);
            // Quarter turn of radius x1 starting at angle halfCircle, rounding the top-left corner
            // towards the start point (x1, top); Close then joins any remaining gap.
            adjGeom = PathBuilder.ArcTo(adjFig, x1, x1, halfCircle, quarterCircle, adjGeom);
            PathBuilder.Close(adjFig);
            myPathGeometry.Figures.Add(adjFig);
            mSeg.Geometries.Add(myPathGeometry);

            adjSeg[0] = mSeg;
            myPathGeometry = new PathGeometry();
            // The single group becomes the whole path.
            baseShape.Path = adjSeg;
        }
    }
}
