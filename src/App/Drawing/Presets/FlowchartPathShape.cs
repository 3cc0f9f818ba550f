/*
 * Builds a curved arrow from three adjust values. Guide math turns them into a band thickness, a
 * head width and a head length placed on elliptical arcs with radii radius and Height. Adjust
 * handles are then created or moved to points derived from the guides. Three segment groups
 * replace the custom geometry's children: a closed head-and-band figure, a DarkenLess shading
 * piece and an open outline. BuildFlowchartPath needs the constructor to have cleared the figures
 * and seeded adjustValue1..3, and it calls CalculateGuides before reading any guide.
 */
using System.Windows.Media;
using NorvoZo.Drawing;
using ᜀ;

namespace App.Drawing.Presets
{
    partial class FlowchartPathShape : PresetShapeBase
    {
        public FlowchartPathShape(NorvoZo.Drawing.Shape txShape)
        {
            txDrawingshape = txShape;
            txDrawingshape.GetCustomGeometry().GetCustomGeometryFigures().Clear();
            this.adjustValue1 = GeometryMath.Value(25000);
            this.adjustValue2 = GeometryMath.Value(50000);
            this.adjustValue3 = GeometryMath.Value(25000);
            Initialize(txDrawingshape);
        }

        internal override void BuildFlowchartPath()
        {
            CalculateGuides(txDrawingshape);
            // On wide shapes adj2 may exceed 50000. For example, Width 200 and ShortSide 100 give
            // maxAdjust2 100000, so arrowWidth can reach the whole short side.
            maxAdjust2 = GeometryMath.MulDiv(50000, Width, ShortSide);
            this.pinnedAdjust2 = GeometryMath.Pin(0, this.adjustValue2, maxAdjust2);
            this.pinnedAdjust1 = GeometryMath.Pin(0, this.adjustValue1, 100000);
            // Example with ShortSide 100, adj1 25000 and adj2 50000: thickness is 25 and
            // arrowWidth is 50. radius is HalfWidth minus (25+50)/4, so for Width 200 it is 100 −
            // 18.75 = 81.25.
            this.thickness = GeometryMath.MulDiv(ShortSide, this.pinnedAdjust1, 100000);
            this.arrowWidth = GeometryMath.MulDiv(ShortSide, this.pinnedAdjust2, 100000);
            this.quarterSum = GeometryMath.AddDivide(this.thickness, this.arrowWidth, 4);
            this.radius = GeometryMath.AddSubtract(HalfWidth, 0, this.quarterSum);
            this.diameter = GeometryMath.MulDiv(this.radius, 2, 1);
            this.diameterSquared = GeometryMath.MulDiv(this.diameter, this.diameter, 1);
            this.thicknessSquared = GeometryMath.MulDiv(this.thickness, this.thickness, 1);
            this.squareDifference = GeometryMath.AddSubtract(this.diameterSquared, 0, this.thicknessSquared);
            // innerOffset is sqrt(diameter² − thickness²) scaled by Height/diameter. Continuing
            // the example with Height 100: sqrt(26406.25 − 625) ≈ 160.57, times 100/162.5 ≈ 98.8.
            // maxAdjust3 ≈ 98810 then keeps arrowHead from exceeding innerOffset.
            this.squareRoot = GeometryMath.Sqrt(this.squareDifference);
            this.innerOffset = GeometryMath.MulDiv(this.squareRoot, Height, this.diameter);
            this.maxAdjust3 = GeometryMath.MulDiv(100000, this.innerOffset, ShortSide);
            this.pinnedAdjust3 = GeometryMath.Pin(0, this.adjustValue3, this.maxAdjust3);
            this.arrowHead = GeometryMath.MulDiv(ShortSide, this.pinnedAdjust3, 100000);
            this.innerEdge = GeometryMath.AddSubtract(this.radius, this.thickness, 0);
            this.sideSquared = GeometryMath.MulDiv(Height, Height, 1);
            headSquared = GeometryMath.MulDiv(this.arrowHead, this.arrowHead, 1);
            headDifference = GeometryMath.AddSubtract(this.sideSquared, 0, headSquared);
            headRoot = GeometryMath.Sqrt(headDifference);
            // headOffset is sqrt(Height² − arrowHead²) scaled by radius/Height. With arrowHead 25
            // this is sqrt(10000 − 625) ≈ 96.8, times 81.25/100 ≈ 78.7. That places outerHeadPos
            // near 159.9 and innerHeadPos near 184.9, taking radius and innerEdge (106.25) as
            // their bases.
            headOffset = GeometryMath.MulDiv(headRoot, this.radius, Height);
            outerHeadPos = GeometryMath.AddSubtract(this.radius, headOffset, 0);
            innerHeadPos = GeometryMath.AddSubtract(this.innerEdge, headOffset, 0);
            // The head overhangs the band by half of (arrowWidth − thickness) on each side, which
            // is 12.5 in the example. headStart moves outward from outerHeadPos by that amount,
            // and headEnd moves past innerHeadPos by the same amount.
            widthDifference = GeometryMath.AddSubtract(this.arrowWidth, 0, this.thickness);
            halfDifference = GeometryMath.MulDiv(widthDifference, 1, 2);
            headStart = GeometryMath.AddSubtract(outerHeadPos, 0, halfDifference);
            headEnd = GeometryMath.AddSubtract(innerHeadPos, halfDifference, 0);
            halfArrowWidth = GeometryMath.MulDiv(this.arrowWidth, 1, 2);
            // The tip lies half an arrowWidth in from Right, on Top. The head's base line lies
            // arrowHead below Top.
            tipPos = GeometryMath.AddSubtract(Right, 0, halfArrowWidth);
            headBase = GeometryMath.AddSubtract(Top, this.arrowHead, 0);
            // sweepAngle comes from arrowHead and headOffset, and innerAngle from innerOffset and
            // half the thickness. The start and sweep values for the arcs are then formed by
            // subtracting these from Angle90 or from each other.
            this.sweepAngle = GeometryMath.ATan2(this.arrowHead, headOffset);
            this.negativeSweep = GeometryMath.AddSubtract(0, 0, this.sweepAngle);
            this.innerY = GeometryMath.AddSubtract(Top, this.innerOffset, 0);
            this.innerX = GeometryMath.AddDivide(this.radius, this.innerEdge, 2);
            this.halfThickness = GeometryMath.MulDiv(this.thickness, 1, 2);
            this.innerAngle = GeometryMath.ATan2(this.innerOffset, this.halfThickness);
            this.sweepAngle2 = GeometryMath.AddSubtract(this.innerAngle, 0, this.sweepAngle);
            this.negativeSweep2 = GeometryMath.AddSubtract(0, 0, this.sweepAngle2);
            this.startAngle3 = GeometryMath.AddSubtract(Angle90, 0, this.sweepAngle);
            this.sweepAngle3 = GeometryMath.AddSubtract(this.sweepAngle, this.innerAngle, 0);
            this.startAngle2 = GeometryMath.AddSubtract(Angle90, 0, this.innerAngle);
            double dValue;
            // Handles are created only on the first build. Later builds move the existing handles
            // by index 0, 1 and 2, so the list must still hold these three in the order they were
            // created.
            if (txDrawingshape.GetCustomGeometry().GetAdjustData().Count == 0)
            {
                // If a target value "adj1" is stored, the handle's value is adjustValue1;
                // otherwise it is the literal default. Either way, SetCurValue then sets 25000.
                dValue = txDrawingshape.GetCustomGeometry().GetTargetValues() != null && txDrawingshape.GetCustomGeometry().GetTargetValues().ContainsKey("adj1") ? this.adjustValue1 : 25000;
                // Handle coordinates are guide points divided by 12700. The bounds are
                // 0..pinnedAdjust2 for this handle, 0..maxAdjust2 for the next and 0..maxAdjust3
                // for the third.
                ShapeAdjustment txAdjust = new AdjustHandle2(new ShapePoint(innerHeadPos / 12700, headBase / 12700, false), "Adj1", 0, this.pinnedAdjust2, dValue, txDrawingshape, false);
                txAdjust.SetCurValue(25000);
                txDrawingshape.GetCustomGeometry().GetAdjustData().Add(txAdjust);

                dValue = txDrawingshape.GetCustomGeometry().GetTargetValues() != null && txDrawingshape.GetCustomGeometry().GetTargetValues().ContainsKey("adj2") ? this.adjustValue2 : 50000;
                txAdjust = new AdjustHandle2(new ShapePoint(headStart / 12700, Top / 12700, false), "Adj2", 0, maxAdjust2, dValue, txDrawingshape, true);
                txAdjust.SetCurValue(50000);
                txDrawingshape.GetCustomGeometry().GetAdjustData().Add(txAdjust);

                dValue = txDrawingshape.GetCustomGeometry().GetTargetValues() != null && txDrawingshape.GetCustomGeometry().GetTargetValues().ContainsKey("adj3") ? this.adjustValue3 : 25000;
                txAdjust = new AngleAdjustHandle(new ShapePoint(Right / 12700, headBase / 12700, false), "Adj3", 0, this.maxAdjust3, dValue, txDrawingshape, false);
                txAdjust.SetCurValue(25000);
                txDrawingshape.GetCustomGeometry().GetAdjustData().Add(txAdjust);
            }
            else
            {
                // The same three points used at creation are written back here, so handles follow
                // the geometry when the shape is resized.
                txDrawingshape.GetCustomGeometry().GetAdjustData()[0].GetUiPos().GetPosition().SetPos(new ShapePoint(innerHeadPos / 12700, headBase / 12700, false));
                txDrawingshape.GetCustomGeometry().GetAdjustData()[1].GetUiPos().GetPosition().SetPos(new ShapePoint(headStart / 12700, Top / 12700, false));
                txDrawingshape.GetCustomGeometry().GetAdjustData()[2].GetUiPos().GetPosition().SetPos(new ShapePoint(Right / 12700, headBase / 12700, false));
            }
            // Target values are dropped after one build. A later build that creates handles afresh
            // then falls back to the literal defaults.
            txDrawingshape.GetCustomGeometry().SetTargetValues(null);

            ShapePoint txStartPt;
            System.Windows.Media.PathFigure txFigure;
            PathSegmentGroup txGroup;
            PathSegmentGroup[] txArray = new PathSegmentGroup[3];


            PathGeometry txPathGeometry = new System.Windows.Media.PathGeometry();

            // The first group is a closed figure: from the tip down to both head base corners,
            // then two arcs along the band back to headStart.
            txFigure = PathBuilder.NewFigure();
            txFigure = PathBuilder.NewFigure();
            txGroup = new PathSegmentGroup(false, SegmentKind.Normal);
            txStartPt = PathBuilder.MoveTo(txFigure, tipPos, Top, txPathGeometry, out txFigure);
            txStartPt = PathBuilder.LineTo(txFigure, headEnd, headBase);
            txStartPt = PathBuilder.LineTo(txFigure, innerHeadPos, headBase);
            txStartPt = PathBuilder.ArcTo(txFigure, this.radius, Height, this.startAngle3, this.sweepAngle3, txStartPt);
            txStartPt = PathBuilder.ArcTo(txFigure, this.radius, Height, this.startAngle2, this.sweepAngle2, txStartPt);
            txStartPt = PathBuilder.LineTo(txFigure, headStart, headBase);
            PathBuilder.Close(txFigure);
            txPathGeometry.Figures.Add(txFigure);
            txGroup.GetGeometries().Add(txPathGeometry);
            txArray[0] = txGroup;
            txPathGeometry = new System.Windows.Media.PathGeometry();

            txFigure = PathBuilder.NewFigure();
            // The second group, of kind DarkenLess, covers the band's other end: a quarter arc
            // from (radius, Bottom), a line to (thickness, Top), then a reverse quarter arc,
            // closed.
            txGroup = new PathSegmentGroup(false, SegmentKind.DarkenLess);
            txStartPt = PathBuilder.MoveTo(txFigure, this.radius, Bottom, txPathGeometry, out txFigure);
            txStartPt = PathBuilder.ArcTo(txFigure, this.radius, Height, Angle90, Angle90, txStartPt);
            txStartPt = PathBuilder.LineTo(txFigure, this.thickness, Top);
            txStartPt = PathBuilder.ArcTo(txFigure, this.radius, Height, Angle180, -5400000, txStartPt);
            PathBuilder.Close(txFigure);
            txPathGeometry.Figures.Add(txFigure);
            txGroup.GetGeometries().Add(txPathGeometry);
            txArray[1] = txGroup;

            txPathGeometry = new System.Windows.Media.PathGeometry();
            txFigure = PathBuilder.NewFigure();
            // The third group, of kind None, retraces the head and both band edges as one figure.
            // It is added without a Close call, so its ends stay unjoined.
            txGroup = new PathSegmentGroup(true, SegmentKind.None);
            txStartPt = PathBuilder.MoveTo(txFigure, this.innerX, this.innerY, txPathGeometry, out txFigure);
            txStartPt = PathBuilder.ArcTo(txFigure, this.radius, Height, this.startAngle2, this.sweepAngle2, txStartPt);
            txStartPt = PathBuilder.LineTo(txFigure, headStart, headBase);
            txStartPt = PathBuilder.LineTo(txFigure, tipPos, Top);
            txStartPt = PathBuilder.LineTo(txFigure, headEnd, headBase);
            txStartPt = PathBuilder.LineTo(txFigure, innerHeadPos, headBase);
            txStartPt = PathBuilder.ArcTo(txFigure, this.radius, Height, this.startAngle3, this.sweepAngle, txStartPt);
            txStartPt = PathBuilder.LineTo(txFigure, this.radius, Bottom);
            txStartPt = PathBuilder.ArcTo(txFigure, this.radius, Height, Angle90, Angle90, txStartPt);
            txStartPt = PathBuilder.LineTo(txFigure, this.thickness, Top);
            txStartPt = PathBuilder.ArcTo(txFigure, this.radius, Height, Angle180, -5400000, txStartPt);

            txPathGeometry.Figures.Add(txFigure);
            txGroup.GetGeometries().Add(txPathGeometry);
            txArray[2] = txGroup;
            txPathGeometry = new System.Windows.Media.PathGeometry();
            // The groups replace the geometry's children in this order: head and band at 0,
            // shading at 1, outline at 2.
            txDrawingshape.GetCustomGeometry().SetShapesChilds(txArray);
        }
    }
}
