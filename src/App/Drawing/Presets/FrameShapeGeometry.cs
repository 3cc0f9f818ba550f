using System.Linq;
using System.Windows;
using System.Windows.Media;
using NorvoZo.Drawing;
using ᜀ;
using App.Drawing.Presets;

namespace App.Drawing.Presets
{
    internal class FrameShapeGeometry : PresetShapeBase
    {
        public FrameShapeGeometry(NorvoZo.Drawing.Shape shape)
        {
            TargetShape = shape;
            TargetShape.GetPresetGeometry().GetAdjustHandles().Clear();
            // Adjust values are in 100000ths of a reference length, so 25000 is a quarter of the
            // short side.
            this.Adj1 = GeometryMath.FromValue(25000.0);
            this.Adj2 = GeometryMath.FromValue(25000.0);
            this.Adj3 = GeometryMath.FromValue(25000.0);
            this.Adj4 = GeometryMath.FromValue(43750.0);
            this.Adj5 = GeometryMath.FromValue(75000.0);
            base.LoadAdjustValues(TargetShape);
        }

        internal override void BuildGeometry()
        {
            
            base.CalculateShapeGuides(TargetShape);
      

            double arrowAdjust = GeometryMath.Pin(0.0, this.Adj2, 25000.0);
            double maxThicknessAdjust = GeometryMath.MultiplyDivide(arrowAdjust, 2.0, 1.0);
            
            // Adj1 is capped at twice Adj2, which keeps the shaft no wider than the arrowhead and
            // headOverhang at zero or more.
            double thicknessAdjust = GeometryMath.Pin(0.0, this.Adj1, maxThicknessAdjust);
            
            double thicknessRatio = GeometryMath.MultiplyDivide(thicknessAdjust, ShortSide, Height);
            double remainingRatio = GeometryMath.AddSubtract(100000.0, 0.0, thicknessRatio);
            double maxHeadAdjust = GeometryMath.MultiplyDivide(remainingRatio, Height, ShortSide);
            // Adj3 is capped so the head length plus the bar thickness never exceed the height;
            // the tip can then never rise above the top edge.
            double headAdjust = GeometryMath.Pin(0.0, this.Adj3, maxHeadAdjust);
            double headAndThickness = GeometryMath.AddSubtract(headAdjust, thicknessAdjust, 0.0);
            double minTipAdjust = GeometryMath.MultiplyDivide(headAndThickness, ShortSide, Height);
            // The tip is pinned from below by head plus thickness in height terms, so headBaseY
            // stays at or below the bar thickness.
            double tipAdjust = GeometryMath.Pin(minTipAdjust, this.Adj5, 100000.0);
            double thickness = GeometryMath.MultiplyDivide(ShortSide, thicknessAdjust, 100000.0);
            double arrowHalfWidth = GeometryMath.MultiplyDivide(ShortSide, arrowAdjust, 100000.0);
            

            double halfThickness = GeometryMath.MultiplyDivide(thickness, 1.0, 2.0);
            double headOverhang = GeometryMath.AddSubtract(arrowHalfWidth, 0.0, halfThickness);
            double tipY = GeometryMath.MultiplyDivide(Height, tipAdjust, 100000.0);
            double headLength = GeometryMath.MultiplyDivide(ShortSide, headAdjust, 100000.0);
            double headBaseY = GeometryMath.AddSubtract(tipY, 0.0, headLength);
            double shaftRightX = GeometryMath.AddSubtract(Right, 0.0, headOverhang);
            double halfShaftRightX = GeometryMath.MultiplyDivide(shaftRightX, 1.0, 2.0);
            // The bend radius is limited by half the span left of the shaft and by the room above
            // the head base, so the two arcs cannot overlap each other or run into the head.
            double bendSpace = GeometryMath.Min(halfShaftRightX, headBaseY);
            double maxBendAdjust = GeometryMath.MultiplyDivide(bendSpace, 100000.0, ShortSide);
            double bendAdjust = GeometryMath.Pin(0.0, this.Adj4, maxBendAdjust);
            double bendRadius = GeometryMath.MultiplyDivide(ShortSide, bendAdjust, 100000.0);
            double innerRadiusOffset = GeometryMath.AddSubtract(bendRadius, 0.0, thickness);
            // With a thick bar the radius can be smaller than the thickness; clamping at zero
            // makes the inner corner square instead of giving a negative radius.
            double innerRadius = GeometryMath.Max(innerRadiusOffset, 0.0);
            // Example: thickness 20 and bendRadius 50 give innerRadius 30 and innerCornerOffset
            // 50, so the inner arcs start where the outer ones do.
            double innerCornerOffset = GeometryMath.AddSubtract(thickness, innerRadius, 0.0);
            double tipX = GeometryMath.AddSubtract(Right, 0.0, arrowHalfWidth);
            double headLeftX = GeometryMath.AddSubtract(tipX, 0.0, arrowHalfWidth);
            double shaftLeftX = GeometryMath.AddSubtract(headLeftX, headOverhang, 0.0);
            double outerBendX = GeometryMath.AddSubtract(shaftRightX, 0.0, bendRadius);
            // Width is overwritten with the midpoint between the left bar's center line and the
            // shaft's.
            this.Width = GeometryMath.AddDivide(thickness, shaftLeftX, 2.0);
            // Handles are created only on the first build; later builds just move the existing
            // markers, so indexes 0 to 4 must keep the order of Adj1 to Adj5 used below.
            if (TargetShape.GetPresetGeometry().GetAdjustHandles().Count == 0)
            {
                // A stored "adj1" value wins over the default; otherwise the handle starts at
                // 25000 even though Adj1 has already been set.
                double val = (TargetShape.GetPresetGeometry().GetAdjustValues() != null && TargetShape.GetPresetGeometry().GetAdjustValues().ContainsKey("adj1")) ? this.Adj1 : 25000.0;
                // Handle positions are divided by 12700, turning the guide units into points
                // (12700 per point).
                ShapeAdjustment adjustment = new AdjustHandle2(new ShapePoint(thickness / 12700.0, Bottom / 12700.0, false), "Adj1", 0.0, maxThicknessAdjust, val, TargetShape, false);
                adjustment.SetDefaultValue(25000.0);
                TargetShape.GetPresetGeometry().GetAdjustHandles().AddAdjustment(adjustment);
                val = (TargetShape.GetPresetGeometry().GetAdjustValues() != null && TargetShape.GetPresetGeometry().GetAdjustValues().ContainsKey("adj2")) ? this.Adj2 : 25000.0;
                // Adj2's range is fixed at 0 to 25000, the same bound pinned on arrowAdjust above.
                adjustment = new AdjustHandle2(new ShapePoint(headLeftX / 12700.0, Bottom / 12700.0, false), "Adj2", 0.0, 25000.0, val, TargetShape, true);
                adjustment.SetDefaultValue(25000.0);
                TargetShape.GetPresetGeometry().GetAdjustHandles().AddAdjustment(adjustment);
                val = (TargetShape.GetPresetGeometry().GetAdjustValues() != null && TargetShape.GetPresetGeometry().GetAdjustValues().ContainsKey("adj3")) ? this.Adj3 : 25000.0;
                adjustment = new AngleAdjustHandle(new ShapePoint(headLeftX / 12700.0, headBaseY / 12700.0, false), "Adj3", 0.0, maxHeadAdjust, val, TargetShape, true);
                adjustment.SetDefaultValue(25000.0);
                TargetShape.GetPresetGeometry().GetAdjustHandles().AddAdjustment(adjustment);
                val = (TargetShape.GetPresetGeometry().GetAdjustValues() != null && TargetShape.GetPresetGeometry().GetAdjustValues().ContainsKey("adj4")) ? this.Adj4 : 43750.0;
                adjustment = new AdjustHandle2(new ShapePoint(bendRadius / 12700.0, Top / 12700.0, false), "Adj4", 0.0, maxBendAdjust, val, TargetShape, false);
                adjustment.SetDefaultValue(43750.0);
                TargetShape.GetPresetGeometry().GetAdjustHandles().AddAdjustment(adjustment);
                val = (TargetShape.GetPresetGeometry().GetAdjustValues() != null && TargetShape.GetPresetGeometry().GetAdjustValues().ContainsKey("adj5")) ? this.Adj5 : 75000.0;
                // The tip handle's lower limit is the computed minTipAdjust, so its range changes
                // with the head and thickness.
                adjustment = new AngleAdjustHandle(new ShapePoint(Right / 12700.0, tipY / 12700.0, false), "Adj5", minTipAdjust, 100000.0, val, TargetShape, false);
                adjustment.SetDefaultValue(75000.0);
                TargetShape.GetPresetGeometry().GetAdjustHandles().AddAdjustment(adjustment);
            }
            else
            {
                TargetShape.GetPresetGeometry().GetAdjustHandles().GetAdjustment(0).GetHandle().GetMarker()
                    .SetPosition(new ShapePoint(thickness / 12700.0, Bottom / 12700.0, false));
                TargetShape.GetPresetGeometry().GetAdjustHandles().GetAdjustment(1).GetHandle().GetMarker()
                    .SetPosition(new ShapePoint(headLeftX / 12700.0, Bottom / 12700.0, false));
                TargetShape.GetPresetGeometry().GetAdjustHandles().GetAdjustment(2).GetHandle().GetMarker()
                    .SetPosition(new ShapePoint(headLeftX / 12700.0, headBaseY / 12700.0, false));
                TargetShape.GetPresetGeometry().GetAdjustHandles().GetAdjustment(3).GetHandle().GetMarker()
                    .SetPosition(new ShapePoint(bendRadius / 12700.0, Top / 12700.0, false));
                TargetShape.GetPresetGeometry().GetAdjustHandles().GetAdjustment(4).GetHandle().GetMarker()
                    .SetPosition(new ShapePoint(Right / 12700.0, tipY / 12700.0, false));
            }

            // Stored adjust values are dropped after use, so the next build takes its values from
            // the handles instead of the saved ones.
            TargetShape.GetPresetGeometry().SetAdjustValues(null);
            ShapePoint current = default(ShapePoint);
            // One filled and stroked group forms the whole arrow outline.
            PathSegmentGroup[] groups = new PathSegmentGroup[1];
            PathGeometry pathGeometry = new PathGeometry();
            PathFigure output = PathBuilder.CreateFigure();
            output = PathBuilder.CreateFigure();
            PathSegmentGroup group = new PathSegmentGroup(true, SegmentKind.Norm);
            // The outline runs up the left bar, around the outer bend, down to the head, then back
            // through the inner bend to the bottom of the bar.
            current = PathBuilder.MoveTo(output, Left, Bottom, pathGeometry, out output);
            current = PathBuilder.LineTo(output, Left, bendRadius);
            current = PathBuilder.ArcTo(output, bendRadius, bendRadius, HalfCircle, QuarterCircle, current);
            current = PathBuilder.LineTo(output, outerBendX, Top);
            current = PathBuilder.ArcTo(output, bendRadius, bendRadius, ThreeQuarterCircle, QuarterCircle, current);
            current = PathBuilder.LineTo(output, shaftRightX, headBaseY);
            current = PathBuilder.LineTo(output, Right, headBaseY);
            current = PathBuilder.LineTo(output, tipX, tipY);
            current = PathBuilder.LineTo(output, headLeftX, headBaseY);
            current = PathBuilder.LineTo(output, shaftLeftX, headBaseY);
            current = PathBuilder.LineTo(output, shaftLeftX, innerCornerOffset);
            // Negative sweeps turn the inner arcs the other way from the outer ones; -5400000 is a
            // quarter turn counterclockwise in 60000ths of a degree.
            current = PathBuilder.ArcTo(output, innerRadius, innerRadius, 0.0, -5400000.0, current);
            current = PathBuilder.LineTo(output, innerCornerOffset, thickness);
            current = PathBuilder.ArcTo(output, innerRadius, innerRadius, ThreeQuarterCircle, -5400000.0, current);
            current = PathBuilder.LineTo(output, thickness, Bottom);
            PathBuilder.CloseFigure(output);
            pathGeometry.Figures.Add(output);
            group.GetGeometries().Add(pathGeometry);
            groups[0] = group;
            TargetShape.GetPresetGeometry().SetSegmentGroups(groups);
        }
    }
    internal class CanShapeGeometry : PresetShapeBase
    {
        public CanShapeGeometry(NorvoZo.Drawing.Shape shape)
        {
            TargetShape = shape;
            TargetShape.GetPresetGeometry().GetAdjustHandles().Clear();
            this.Adj = GeometryMath.FromValue(12500.0);
            base.LoadAdjustValues(TargetShape);
        }

        internal override void BuildGeometry()
        {
            base.CalculateShapeGuides(TargetShape);

            // Adj is clamped to 0..25000, so the roll is at most a quarter of the short side; at
            // zero every roll collapses to a point.
            double scrollAdjust = GeometryMath.Pin(0.0, this.Adj, 25000.0);
            // Example: short side 400 and Adj 12500 give scrollSize 50, halfScroll 25,
            // quarterScroll 12.5.
            double scrollSize = GeometryMath.MultiplyDivide(ShortSide, scrollAdjust, 100000.0);
            double halfScroll = GeometryMath.MultiplyDivide(scrollSize, 1.0, 2.0);
            double quarterScroll = GeometryMath.MultiplyDivide(scrollSize, 1.0, 4.0);
            double leftRollX = GeometryMath.AddSubtract(scrollSize, halfScroll, 0.0);
            // This is twice scrollSize, the right end of the curl on the top-left roll.
            double leftRollEndX = GeometryMath.AddSubtract(scrollSize, scrollSize, 0.0);
            double rightRollX = GeometryMath.AddSubtract(Right, 0.0, scrollSize);
            double rightRollCenterX = GeometryMath.AddSubtract(Right, 0.0, halfScroll);
            double bottomRollY = GeometryMath.AddSubtract(Bottom, 0.0, scrollSize);
            double bottomRollCenterY = GeometryMath.AddSubtract(Bottom, 0.0, halfScroll);
            if (TargetShape.GetPresetGeometry().GetAdjustHandles().Count == 0)
            {
                double val = (TargetShape.GetPresetGeometry().GetAdjustValues() != null && TargetShape.GetPresetGeometry().GetAdjustValues().ContainsKey("adj")) ? this.Adj : 12500.0;
                ShapeAdjustment adjustment = new AngleAdjustHandle(new ShapePoint(Left / 12700.0, scrollSize / 12700.0, false), "Adj", 0.0, 25000.0, val, TargetShape, false);
                adjustment.SetDefaultValue(12500.0);
                TargetShape.GetPresetGeometry().GetAdjustHandles().AddAdjustment(adjustment);
            }
            else
            {
                TargetShape.GetPresetGeometry().GetAdjustHandles().GetAdjustment(0).GetHandle().GetMarker()
                    .SetPosition(new ShapePoint(Left / 12700.0, scrollSize / 12700.0, false));
            }

            TargetShape.GetPresetGeometry().SetAdjustValues(null);
            ShapePoint current = default(ShapePoint);
            // Three groups: the filled body without stroke, the darker curl faces, and the stroked
            // detail lines without fill.
            PathSegmentGroup[] groups = new PathSegmentGroup[3];
            PathGeometry pathGeometry = new PathGeometry();
            PathFigure output = PathBuilder.CreateFigure();
            output = PathBuilder.CreateFigure();
            PathSegmentGroup group = new PathSegmentGroup(false, SegmentKind.Norm);
            current = PathBuilder.MoveTo(output, halfScroll, Bottom, pathGeometry, out output);
            current = PathBuilder.ArcTo(output, halfScroll, halfScroll, QuarterCircle, -5400000.0, current);
            current = PathBuilder.LineTo(output, halfScroll, bottomRollCenterY);
            current = PathBuilder.ArcTo(output, quarterScroll, quarterScroll, QuarterCircle, -10800000.0, current);
            current = PathBuilder.LineTo(output, scrollSize, bottomRollY);
            current = PathBuilder.LineTo(output, scrollSize, halfScroll);
            current = PathBuilder.ArcTo(output, halfScroll, halfScroll, HalfCircle, QuarterCircle, current);
            current = PathBuilder.LineTo(output, rightRollCenterX, Top);
            current = PathBuilder.ArcTo(output, halfScroll, halfScroll, ThreeQuarterCircle, HalfCircle, current);
            current = PathBuilder.LineTo(output, rightRollX, scrollSize);
            current = PathBuilder.LineTo(output, rightRollX, bottomRollCenterY);
            current = PathBuilder.ArcTo(output, halfScroll, halfScroll, 0.0, QuarterCircle, current);
            PathBuilder.CloseFigure(output);
            // This second figure in the same geometry fills the curl at the top-left; it repeats
            // the curl drawn again in the darker group below.
            current = PathBuilder.MoveTo(output, leftRollEndX, halfScroll, pathGeometry, out output);
            current = PathBuilder.ArcTo(output, halfScroll, halfScroll, 0.0, QuarterCircle, current);
            current = PathBuilder.ArcTo(output, quarterScroll, quarterScroll, QuarterCircle, HalfCircle, current);
            PathBuilder.CloseFigure(output);
            pathGeometry.Figures.Add(output);
            group.GetGeometries().Add(pathGeometry);
            groups[0] = group;
            pathGeometry = new PathGeometry();
            output = PathBuilder.CreateFigure();
            // DarkenLess shades the visible roll ends so they stand out against the body.
            group = new PathSegmentGroup(false, SegmentKind.DarkenLess);
            current = PathBuilder.MoveTo(output, leftRollEndX, halfScroll, pathGeometry, out output);
            current = PathBuilder.ArcTo(output, halfScroll, halfScroll, 0.0, QuarterCircle, current);
            current = PathBuilder.ArcTo(output, quarterScroll, quarterScroll, QuarterCircle, HalfCircle, current);
            PathBuilder.CloseFigure(output);
            current = PathBuilder.MoveTo(output, scrollSize, bottomRollCenterY, pathGeometry, out output);
            current = PathBuilder.ArcTo(output, halfScroll, halfScroll, 0.0, ThreeQuarterCircle, current);
            current = PathBuilder.ArcTo(output, quarterScroll, quarterScroll, ThreeQuarterCircle, HalfCircle, current);
            PathBuilder.CloseFigure(output);
            pathGeometry.Figures.Add(output);
            group.GetGeometries().Add(pathGeometry);
            groups[1] = group;
            pathGeometry = new PathGeometry();
            output = PathBuilder.CreateFigure();
            // Only this group is stroked, and it has no fill, so the inner roll lines are drawn
            // without covering the body.
            group = new PathSegmentGroup(true, SegmentKind.None);
            current = PathBuilder.MoveTo(output, scrollSize, bottomRollY, pathGeometry, out output);
            current = PathBuilder.LineTo(output, scrollSize, halfScroll);
            current = PathBuilder.ArcTo(output, halfScroll, halfScroll, HalfCircle, QuarterCircle, current);
            current = PathBuilder.LineTo(output, rightRollCenterX, Top);
            current = PathBuilder.ArcTo(output, halfScroll, halfScroll, ThreeQuarterCircle, HalfCircle, current);
            current = PathBuilder.LineTo(output, rightRollX, scrollSize);
            current = PathBuilder.LineTo(output, rightRollX, bottomRollCenterY);
            current = PathBuilder.ArcTo(output, halfScroll, halfScroll, 0.0, QuarterCircle, current);
            current = PathBuilder.LineTo(output, halfScroll, Bottom);
            current = PathBuilder.ArcTo(output, halfScroll, halfScroll, QuarterCircle, HalfCircle, current);
            PathBuilder.CloseFigure(output);
            current = PathBuilder.MoveTo(output, leftRollX, Top, pathGeometry, out output);
            current = PathBuilder.ArcTo(output, halfScroll, halfScroll, ThreeQuarterCircle, HalfCircle, current);
            current = PathBuilder.ArcTo(output, quarterScroll, quarterScroll, QuarterCircle, HalfCircle, current);
            current = PathBuilder.LineTo(output, leftRollEndX, halfScroll);
            // Sub-paths started by MoveTo here are left open, so they draw loose lines rather than
            // closed shapes.
            current = PathBuilder.MoveTo(output, rightRollX, scrollSize, pathGeometry, out output);
            current = PathBuilder.LineTo(output, leftRollX, scrollSize);
            current = PathBuilder.MoveTo(output, halfScroll, bottomRollY, pathGeometry, out output);
            current = PathBuilder.ArcTo(output, quarterScroll, quarterScroll, ThreeQuarterCircle, HalfCircle, current);
            current = PathBuilder.LineTo(output, scrollSize, bottomRollCenterY);
            current = PathBuilder.MoveTo(output, halfScroll, Bottom, pathGeometry, out output);
            current = PathBuilder.ArcTo(output, halfScroll, halfScroll, QuarterCircle, -5400000.0, current);
            current = PathBuilder.LineTo(output, scrollSize, bottomRollY);
            pathGeometry.Figures.Add(output);
            group.GetGeometries().Add(pathGeometry);
            groups[2] = group;
            TargetShape.GetPresetGeometry().SetSegmentGroups(groups);
        }
    }
    internal class ArcShapeGeometry : PresetShapeBase
    {
        public ArcShapeGeometry(NorvoZo.Drawing.Shape shape)
        {
            TargetShape = shape;
            TargetShape.GetPresetGeometry().GetAdjustHandles().Clear();
            this.Adj1 = GeometryMath.FromValue(12500.0);
            this.Adj2 = GeometryMath.FromValue(0.0);
            base.LoadAdjustValues(TargetShape);
        }

        internal override void BuildGeometry()
        {
            base.CalculateShapeGuides(TargetShape);

            // Depth is capped at 20% of the height so the top and bottom waves cannot cross.
            double depthAdjust = GeometryMath.Pin(0.0, this.Adj1, 20000.0);
            double shiftAdjust = GeometryMath.Pin(-10000.0, this.Adj2, 10000.0);
            double waveDepth = GeometryMath.MultiplyDivide(Height, depthAdjust, 100000.0);
            // Control points sit 10/3 of the depth above and below the base line, which makes the
            // curve peaks come out at about the depth.
            double controlOffset = GeometryMath.MultiplyDivide(waveDepth, 10.0, 3.0);
            double topControlY1 = GeometryMath.AddSubtract(waveDepth, 0.0, controlOffset);
            double topControlY2 = GeometryMath.AddSubtract(waveDepth, controlOffset, 0.0);
            double bottomWaveY = GeometryMath.AddSubtract(Bottom, 0.0, waveDepth);
            double bottomControlY1 = GeometryMath.AddSubtract(bottomWaveY, 0.0, controlOffset);
            double bottomControlY2 = GeometryMath.AddSubtract(bottomWaveY, controlOffset, 0.0);
            double shift = GeometryMath.MultiplyDivide(this.Width, shiftAdjust, 100000.0);
            // The shift is doubled on the edge that moves, so the wave ends are offset by twice
            // what the handle shows.
            double doubleShift = GeometryMath.MultiplyDivide(this.Width, shiftAdjust, 50000.0);
            // Only one side moves: a negative shift pushes the top-left corner right and a
            // positive one pulls the top-right corner left.
            double leftShift = GeometryMath.IfPositive(doubleShift, 0.0, doubleShift);
            double topLeftX = GeometryMath.AddSubtract(Left, 0.0, leftShift);
            double rightShift = GeometryMath.IfPositive(doubleShift, doubleShift, 0.0);
            double topRightX = GeometryMath.AddSubtract(Right, 0.0, rightShift);
            // Example: with no shift, Right 300 gives thirdSpan 100, so the controls sit at about
            // a third and two thirds of the top edge.
            double thirdSpan = GeometryMath.AddDivide(leftShift, topRightX, 3.0);
            double topControlX1 = GeometryMath.AddSubtract(topLeftX, thirdSpan, 0.0);
            double topControlX2 = GeometryMath.AddDivide(topControlX1, topRightX, 2.0);
            // The bottom edge is shifted by the opposite side's amount, so the top and bottom
            // waves lean in opposite directions and the strip keeps an even width.
            double bottomLeftX = GeometryMath.AddSubtract(Left, rightShift, 0.0);
            double bottomRightX = GeometryMath.AddSubtract(Right, leftShift, 0.0);
            double bottomControlX1 = GeometryMath.AddSubtract(bottomLeftX, thirdSpan, 0.0);
            double bottomControlX2 = GeometryMath.AddDivide(bottomControlX1, bottomRightX, 2.0);
            // The shift handle sits at the center plus the single, undoubled shift.
            double shiftHandleX = GeometryMath.AddSubtract(HorizontalCenter, shift, 0.0);
            if (TargetShape.GetPresetGeometry().GetAdjustHandles().Count == 0)
            {
                double val = (TargetShape.GetPresetGeometry().GetAdjustValues() != null && TargetShape.GetPresetGeometry().GetAdjustValues().ContainsKey("adj1")) ? this.Adj1 : 12500.0;
                ShapeAdjustment adjustment = new AngleAdjustHandle(new ShapePoint(Left / 12700.0, waveDepth / 12700.0, false), "Adj1", 0.0, 20000.0, val, TargetShape, false);
                adjustment.SetDefaultValue(12500.0);
                TargetShape.GetPresetGeometry().GetAdjustHandles().AddAdjustment(adjustment);
                // Adj2 may be negative; its handle range is -10000..10000, matching the pin on
                // shiftAdjust.
                val = ((TargetShape.GetPresetGeometry().GetAdjustValues() != null && TargetShape.GetPresetGeometry().GetAdjustValues().ContainsKey("adj2")) ? this.Adj2 : 0.0);
                adjustment = new AdjustHandle2(new ShapePoint(shiftHandleX / 12700.0, Bottom / 12700.0, false), "Adj2", -10000.0, 10000.0, val, TargetShape, false);
                adjustment.SetDefaultValue(0.0);
                TargetShape.GetPresetGeometry().GetAdjustHandles().AddAdjustment(adjustment);
            }
            else
            {
                TargetShape.GetPresetGeometry().GetAdjustHandles().GetAdjustment(0).GetHandle().GetMarker()
                    .SetPosition(new ShapePoint(Left / 12700.0, waveDepth / 12700.0, false));
                TargetShape.GetPresetGeometry().GetAdjustHandles().GetAdjustment(1).GetHandle().GetMarker()
                    .SetPosition(new ShapePoint(shiftHandleX / 12700.0, Bottom / 12700.0, false));
            }

            TargetShape.GetPresetGeometry().SetAdjustValues(null);
            PathSegmentGroup[] groups = new PathSegmentGroup[1];
            PathGeometry pathGeometry = new PathGeometry();
            PathFigure output = PathBuilder.CreateFigure();
            output = PathBuilder.CreateFigure();
            PathSegmentGroup group = new PathSegmentGroup(true, SegmentKind.Norm);
            PathBuilder.MoveTo(output, topLeftX, waveDepth, pathGeometry, out output);
            BezierPoint1 = new ShapePoint(topControlX1, topControlY1, true);
            BezierPoint2 = new ShapePoint(topControlX2, topControlY2, true);
            BezierPoint3 = new ShapePoint(topRightX, waveDepth, true);
            PathBuilder.CubicBezierTo(output, BezierPoint1, BezierPoint2, BezierPoint3);
            PathBuilder.LineTo(output, bottomRightX, bottomWaveY);
            // The bottom wave is traced right to left, so its control points are taken in reverse
            // order.
            BezierPoint1 = new ShapePoint(bottomControlX2, bottomControlY2, true);
            BezierPoint2 = new ShapePoint(bottomControlX1, bottomControlY1, true);
            BezierPoint3 = new ShapePoint(bottomLeftX, bottomWaveY, true);
            PathBuilder.CubicBezierTo(output, BezierPoint1, BezierPoint2, BezierPoint3);
            PathBuilder.CloseFigure(output);
            pathGeometry.Figures.Add(output);
            group.GetGeometries().Add(pathGeometry);
            groups[0] = group;
            TargetShape.GetPresetGeometry().SetSegmentGroups(groups);
        }
    }
}
