/*
 * Builds the same kind of curved arrow as the flowchart variant, but with the roles of Width and
 * Height swapped: the arcs use radii Width and radius, and the head points toward Right. Guide
 * math, handle creation or repositioning, clearing of target values and a three-group output
 * follow the same sequence. The constructor clears figures and seeds adjustValue1..3, and
 * CalculateGuides runs before any guide is read.
 */
using System.Windows.Media;
using NorvoZo.Drawing;
using ᜀ;

namespace App.Drawing.Presets
{
    partial class RoundedPathShape : PresetShapeBase
    {
        public RoundedPathShape(NorvoZo.Drawing.Shape txShape)
        {
            txDrawingshape = txShape;
            txDrawingshape.GetCustomGeometry().GetCustomGeometryFigures().Clear();
            this.adjustValue1 = GeometryMath.Value(25000);
            this.adjustValue2 = GeometryMath.Value(50000);
            this.adjustValue3 = GeometryMath.Value(25000);
            Initialize(txDrawingshape);
        }

        internal override void BuildRoundedPath()
        {
            CalculateGuides(txDrawingshape);
            // Height drives adj2's upper bound here. Height 200 with ShortSide 100 gives
            // maxAdjust2 100000.
            maxAdjust2 = GeometryMath.MulDiv(50000, Height, ShortSide);
            this.pinnedAdjust2 = GeometryMath.Pin(0, this.adjustValue2, maxAdjust2);
            // adj1 is capped by the pinned adj2, so thickness never exceeds arrowWidth and
            // widthDifference below is never negative.
            this.pinnedAdjust1 = GeometryMath.Pin(0, this.adjustValue1, this.pinnedAdjust2);
            this.thickness = GeometryMath.MulDiv(ShortSide, this.pinnedAdjust1, 100000);
            this.arrowWidth = GeometryMath.MulDiv(ShortSide, this.pinnedAdjust2, 100000);
            this.quarterSum = GeometryMath.AddDivide(this.thickness, this.arrowWidth, 4);
            // Example with Height 200, Width 100, ShortSide 100 and default adjust values:
            // thickness 25, arrowWidth 50 and radius 100 − 18.75 = 81.25. innerOffset is then
            // about 160.57 × 100/162.5 ≈ 98.8.
            this.radius = GeometryMath.AddSubtract(HalfHeight, 0, this.quarterSum);
            this.diameter = GeometryMath.MulDiv(this.radius, 2, 1);
            this.diameterSquared = GeometryMath.MulDiv(this.diameter, this.diameter, 1);
            this.thicknessSquared = GeometryMath.MulDiv(this.thickness, this.thickness, 1);
            this.squareDifference = GeometryMath.AddSubtract(this.diameterSquared, 0, this.thicknessSquared);
            this.squareRoot = GeometryMath.Sqrt(this.squareDifference);
            this.innerOffset = GeometryMath.MulDiv(this.squareRoot, Width, this.diameter);
            this.maxAdjust3 = GeometryMath.MulDiv(100000, this.innerOffset, ShortSide);
            this.pinnedAdjust3 = GeometryMath.Pin(0, this.adjustValue3, this.maxAdjust3);
            this.arrowHead = GeometryMath.MulDiv(ShortSide, this.pinnedAdjust3, 100000);
            this.innerEdge = GeometryMath.AddSubtract(this.radius, this.thickness, 0);
            this.sideSquared = GeometryMath.MulDiv(Width, Width, 1);
            headSquared = GeometryMath.MulDiv(this.arrowHead, this.arrowHead, 1);
            headDifference = GeometryMath.AddSubtract(this.sideSquared, 0, headSquared);
            headRoot = GeometryMath.Sqrt(headDifference);
            // headOffset is sqrt(Width² − arrowHead²) scaled by radius/Width, which is the same
            // construction as the vertical variant with the axes exchanged.
            headOffset = GeometryMath.MulDiv(headRoot, this.radius, Width);
            outerHeadPos = GeometryMath.AddSubtract(this.radius, headOffset, 0);
            innerHeadPos = GeometryMath.AddSubtract(this.innerEdge, headOffset, 0);
            widthDifference = GeometryMath.AddSubtract(this.arrowWidth, 0, this.thickness);
            halfDifference = GeometryMath.MulDiv(widthDifference, 1, 2);
            headStart = GeometryMath.AddSubtract(outerHeadPos, 0, halfDifference);
            headEnd = GeometryMath.AddSubtract(innerHeadPos, halfDifference, 0);
            halfArrowWidth = GeometryMath.MulDiv(this.arrowWidth, 1, 2);
            // The tip is half an arrowWidth up from Bottom on the Right edge. The head's base line
            // lies arrowHead in from Right.
            tipPos = GeometryMath.AddSubtract(Bottom, 0, halfArrowWidth);
            headBase = GeometryMath.AddSubtract(Right, 0, this.arrowHead);
            this.sweepAngle = GeometryMath.ATan2(this.arrowHead, headOffset);
            this.startAngle = GeometryMath.AddSubtract(Angle180, 0, this.sweepAngle);
            this.negativeSweep = GeometryMath.AddSubtract(0, 0, this.sweepAngle);
            this.innerX = GeometryMath.AddSubtract(Right, 0, this.innerOffset);
            this.innerY = GeometryMath.AddDivide(this.radius, this.innerEdge, 2);
            this.halfThickness = GeometryMath.MulDiv(this.thickness, 1, 2);
            this.innerAngle = GeometryMath.ATan2(this.innerOffset, this.halfThickness);
            // sweepAngle2 is innerAngle − Angle90 and sweepAngle3 is Angle90 − innerAngle, so the
            // two arcs that share the radii turn by equal amounts in opposite directions.
            this.sweepAngle2 = GeometryMath.AddSubtract(this.innerAngle, 0, Angle90);
            this.sweepAngle3 = GeometryMath.AddSubtract(Angle90, this.innerAngle, 0);
            this.startAngle3 = GeometryMath.AddSubtract(Angle180, 0, this.innerAngle);
            double dValue;
            // Same create-or-move rule as the other presets: the first build adds three handles,
            // and later builds reposition indexes 0, 1 and 2, which must still exist in that
            // order.
            if (txDrawingshape.GetCustomGeometry().GetAdjustData().Count == 0)
            {
                dValue = txDrawingshape.GetCustomGeometry().GetTargetValues() != null && txDrawingshape.GetCustomGeometry().GetTargetValues().ContainsKey("adj1") ? this.adjustValue1 : 25000;
                // Adj1 sits at (headBase, outerHeadPos) with bounds 0..pinnedAdjust2, which
                // matches the cap on adj1 above. Coordinates are divided by 12700 like every other
                // handle position.
                ShapeAdjustment txAdjust = new AngleAdjustHandle(new ShapePoint(headBase / 12700, outerHeadPos / 12700, false), "Adj1", 0, this.pinnedAdjust2, dValue, txDrawingshape, true);
                txAdjust.SetCurValue(25000);
                txDrawingshape.GetCustomGeometry().GetAdjustData().Add(txAdjust);

                dValue = txDrawingshape.GetCustomGeometry().GetTargetValues() != null && txDrawingshape.GetCustomGeometry().GetTargetValues().ContainsKey("adj2") ? this.adjustValue2 : 50000;
                txAdjust = new AngleAdjustHandle(new ShapePoint(Right / 12700, headStart / 12700, false), "Adj2", 0, maxAdjust2, dValue, txDrawingshape, true);
                txAdjust.SetCurValue(50000);
                txDrawingshape.GetCustomGeometry().GetAdjustData().Add(txAdjust);

                dValue = txDrawingshape.GetCustomGeometry().GetTargetValues() != null && txDrawingshape.GetCustomGeometry().GetTargetValues().ContainsKey("adj3") ? this.adjustValue3 : 25000;
                // Adj3 sits on Bottom at headBase, and its bound maxAdjust3 keeps arrowHead within
                // innerOffset.
                txAdjust = new AdjustHandle2(new ShapePoint(headBase / 12700, Bottom / 12700, false), "Adj3", 0, this.maxAdjust3, dValue, txDrawingshape, true);
                txAdjust.SetCurValue(25000);
                txDrawingshape.GetCustomGeometry().GetAdjustData().Add(txAdjust);
            }
            else
            {
                txDrawingshape.GetCustomGeometry().GetAdjustData()[0].GetUiPos().GetPosition().SetPos(new ShapePoint(headBase / 12700, outerHeadPos / 12700, false));
                txDrawingshape.GetCustomGeometry().GetAdjustData()[1].GetUiPos().GetPosition().SetPos(new ShapePoint(Right / 12700, headStart / 12700, false));
                txDrawingshape.GetCustomGeometry().GetAdjustData()[2].GetUiPos().GetPosition().SetPos(new ShapePoint(headBase / 12700, Bottom / 12700, false));
            }
            // Target values are used for a single build only.
            txDrawingshape.GetCustomGeometry().SetTargetValues(null);


            ShapePoint txStartPt;
            System.Windows.Media.PathFigure txFigure;
            PathSegmentGroup txGroup;
            PathSegmentGroup[] txArray = new PathSegmentGroup[3];


            PathGeometry txPathGeometry = new PathGeometry();

            txFigure = PathBuilder.NewFigure();
            txFigure = PathBuilder.NewFigure();
            txGroup = new PathSegmentGroup(false, SegmentKind.Normal);
            // The first group starts at (Left, radius) and arcs by negativeSweep to the head. It
            // then runs through the tip at (Right, tipPos) to innerHeadPos and arcs back by
            // sweepAngle, closed.
            txStartPt = PathBuilder.MoveTo(txFigure, Left, this.radius, txPathGeometry, out txFigure);
            txStartPt = PathBuilder.ArcTo(txFigure, Width, this.radius, Angle180, this.negativeSweep, txStartPt);
            txStartPt = PathBuilder.LineTo(txFigure, headBase, headStart);
            txStartPt = PathBuilder.LineTo(txFigure, Right, tipPos);
            txStartPt = PathBuilder.LineTo(txFigure, headBase, headEnd);
            txStartPt = PathBuilder.LineTo(txFigure, headBase, innerHeadPos);
            txStartPt = PathBuilder.ArcTo(txFigure, Width, this.radius, this.startAngle, this.sweepAngle, txStartPt);
            PathBuilder.Close(txFigure);
            txPathGeometry.Figures.Add(txFigure);
            txGroup.GetGeometries().Add(txPathGeometry);
            txArray[0] = txGroup;

            txPathGeometry = new System.Windows.Media.PathGeometry();
            txFigure = PathBuilder.NewFigure();
            // The DarkenLess group starts at (Right, thickness), follows two arcs with opposite
            // sweeps, and closes.
            txGroup = new PathSegmentGroup(false, SegmentKind.DarkenLess);
            txStartPt = PathBuilder.MoveTo(txFigure, Right, this.thickness, txPathGeometry, out txFigure);
            txStartPt = PathBuilder.ArcTo(txFigure, Width, this.radius, Angle270, this.sweepAngle2, txStartPt);
            txStartPt = PathBuilder.ArcTo(txFigure, Width, this.radius, this.startAngle3, this.sweepAngle3, txStartPt);
            PathBuilder.Close(txFigure);
            txPathGeometry.Figures.Add(txFigure);
            txGroup.GetGeometries().Add(txPathGeometry);
            txArray[1] = txGroup;

            txPathGeometry = new System.Windows.Media.PathGeometry();
            txFigure = PathBuilder.NewFigure();
            // The outline group repeats the first group's path, then continues along the other
            // band edge. It is added without Close, so the figure stays open.
            txGroup = new PathSegmentGroup(true, SegmentKind.None);
            txStartPt = PathBuilder.MoveTo(txFigure, Left, this.radius, txPathGeometry, out txFigure);
            txStartPt = PathBuilder.ArcTo(txFigure, Width, this.radius, Angle180, this.negativeSweep, txStartPt);
            txStartPt = PathBuilder.LineTo(txFigure, headBase, headStart);
            txStartPt = PathBuilder.LineTo(txFigure, Right, tipPos);
            txStartPt = PathBuilder.LineTo(txFigure, headBase, headEnd);
            txStartPt = PathBuilder.LineTo(txFigure, headBase, innerHeadPos);
            txStartPt = PathBuilder.ArcTo(txFigure, Width, this.radius, this.startAngle, this.sweepAngle, txStartPt);
            txStartPt = PathBuilder.LineTo(txFigure, Left, this.radius);
            txStartPt = PathBuilder.ArcTo(txFigure, Width, this.radius, Angle180, Angle90, txStartPt);
            txStartPt = PathBuilder.LineTo(txFigure, Right, this.thickness);
            txStartPt = PathBuilder.ArcTo(txFigure, Width, this.radius, Angle270, this.sweepAngle2, txStartPt);

            txPathGeometry.Figures.Add(txFigure);
            txGroup.GetGeometries().Add(txPathGeometry);
            txArray[2] = txGroup;
            txPathGeometry = new System.Windows.Media.PathGeometry();
            // The groups replace the geometry's children in order: head and band, shading,
            // outline.
            txDrawingshape.GetCustomGeometry().SetShapesChilds(txArray);
        }
    }
}
