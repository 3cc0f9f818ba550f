/*
 * Builds two equal horizontal bars stacked around the vertical centre with a gap between them, as
 * one path holding two closed rectangles. BuildPath pins adj1 as the bar thickness, then limits
 * adj2 as the gap so that both bars plus the gap fit within the height. It derives the edges from
 * Width, Height and the centre, creates or moves two drag handles, and writes a single path group
 * to the shape. The constructor clears handles and seeds defaults before base initialisation.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using ᜀ;
using static ᜀ.GeometryMath;
using static App.Drawing.Presets.PathBuilder;
namespace App.Drawing.Presets {
internal partial class ChordPathGeometry : PresetShapeBase {
internal override void BuildPath() {
base.UpdateGuides(TargetShape);
double pinnedAdj1 = Pin(0d, adj1Value, 36745d);
// maxAdj2 = 100000 - 2*adj1 keeps two bar thicknesses plus the gap within the height. With the
// defaults, adj1 23520 gives maxAdj2 = 52960, so adj2 11760 is kept; adj1 at its cap of 36745
// leaves 26510.
doubleAdj1 = MultiplyDivide(pinnedAdj1, 2d, 1d);
maxAdj2 = AddSubtract(100000d, 0d, doubleAdj1);
pinnedAdj2 = Pin(0d, adj2Value, maxAdj2);
// barHeight divides by 100000 while halfGap divides by 200000, so the gap is split evenly around
// VerticalCenter. For Height 100000 with the defaults, halfGap is 5880, innerTop is vc-5880 and
// upperBarTop is innerTop-23520.
barHeight = MultiplyDivide(Height, pinnedAdj1, 100000d);
halfGap = MultiplyDivide(Height, pinnedAdj2, 200000d);
barHalfWidth = MultiplyDivide(Width, 73490d, 200000d);
innerTop = AddSubtract(VerticalCenter, 0d, halfGap);
innerBottom = AddSubtract(VerticalCenter, halfGap, 0d);
upperBarTop = AddSubtract(innerTop, 0d, barHeight);
lowerBarBottom = AddSubtract(innerBottom, barHeight, 0d);
barLeft = AddSubtract(HorizontalCenter, 0d, barHalfWidth);
barRight = AddSubtract(HorizontalCenter, barHalfWidth, 0d);
upperBarCenter = AddDivide(upperBarTop, innerTop, 2d);
lowerBarCenter = AddDivide(innerBottom, lowerBarBottom, 2d);
ShapeAdjustment adjustment;
double adjustValue;
// Handles are created once; later builds move handles 0 and 1, which must already exist. Adj1's
// handle sits at the upper bar's top on the left edge, Adj2's at the gap's top on the right edge,
// and Adj2's upper limit is the maxAdj2 value from the build that created it.
if (TargetShape.GetGeometry().GetAdjustHandles().Count == 0) {
adjustValue = TargetShape.GetGeometry().GetAdjustValues() != null && TargetShape.GetGeometry().GetAdjustValues().ContainsKey("adj1") ? adj1Value : 23520d;
adjustment = new AngleAdjustHandle(new ShapePoint(Left / 12700d, upperBarTop / 12700d, false), "Adj1", 0d, 36745d, adjustValue, TargetShape, true);
adjustment.SetDefaultValue(23520d);
TargetShape.GetGeometry().GetAdjustHandles().Add(adjustment);
adjustValue = TargetShape.GetGeometry().GetAdjustValues() != null && TargetShape.GetGeometry().GetAdjustValues().ContainsKey("adj2") ? adj2Value : 11760d;
adjustment = new AngleAdjustHandle(new ShapePoint(Right / 12700d, innerTop / 12700d, false), "Adj2", 0d, maxAdj2, adjustValue, TargetShape, true);
adjustment.SetDefaultValue(11760d);
TargetShape.GetGeometry().GetAdjustHandles().Add(adjustment);
} else {
TargetShape.GetGeometry().GetAdjustHandles().GetAt(0).GetAdjustment().GetHandle().SetPosition(new ShapePoint(Left / 12700d, upperBarTop / 12700d, false));
TargetShape.GetGeometry().GetAdjustHandles().GetAt(1).GetAdjustment().GetHandle().SetPosition(new ShapePoint(Right / 12700d, innerTop / 12700d, false));
}
TargetShape.GetGeometry().SetAdjustValues(null);
PathFigure figure;
var segments = new PathSegmentGroup[1];
var geometry = new PathGeometry();
figure = CreateFigure();
var group = new PathSegmentGroup(true, SegmentKind.PathLineToken);
// The upper bar spans upperBarTop to innerTop and the lower bar spans innerBottom to
// lowerBarBottom, both from barLeft to barRight.
MoveTo(figure, barLeft, upperBarTop, geometry, out figure);
LineTo(figure, barRight, upperBarTop);
LineTo(figure, barRight, innerTop);
LineTo(figure, barLeft, innerTop);
ClosePath(figure);
MoveTo(figure, barLeft, innerBottom, geometry, out figure);
LineTo(figure, barRight, innerBottom);
LineTo(figure, barRight, lowerBarBottom);
LineTo(figure, barLeft, lowerBarBottom);
ClosePath(figure);
geometry.Figures.Add(figure);
((List<object>)group.GetPaths()).Add(geometry);
segments[0] = group;
TargetShape.GetGeometry().SetPaths(segments);
}
public ChordPathGeometry(NorvoZo.Drawing.Shape shape) {
TargetShape = shape;
TargetShape.GetGeometry().GetAdjustHandles().Clear();
adj1Value = GeometryMath.Value(23520d);
adj2Value = GeometryMath.Value(11760d);
base.Initialize(TargetShape);
}
}
}
