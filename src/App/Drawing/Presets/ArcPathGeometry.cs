using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using ᜀ;
using static ᜀ.GeometryMath;
using static App.Drawing.Presets.PathBuilder;
namespace App.Drawing.Presets {
internal partial class ArcPathGeometry : PresetShapeBase {
/// <summary>
/// Division sign: a centred bar with one round dot above it and one below, sized by three adjust
/// values.
/// </summary>
internal override void BuildPath() {
base.UpdateGuides(TargetShape);
double pinnedAdj1 = Pin(1000d, adj1Value, 36745d);
negatedAdj1 = AddSubtract(0d, 0d, pinnedAdj1);
// The dot size is capped so that bar plus two dots plus gaps fit in the height; for example, adj1
// = 23520 gives (73490 - 23520) / 4 = 12492.5.
maxAdj3ByHeight = AddDivide(73490d, negatedAdj1, 4d);
// A second cap keeps the dot diameter no wider than the bar, which spans 73490/100000 of the
// width.
maxAdj3ByWidth = MultiplyDivide(36745d, Width, Height);
maxAdj3 = Min(maxAdj3ByHeight, maxAdj3ByWidth);
pinnedAdj3 = Pin(1000d, adj3Value, maxAdj3);
scaledAdj3 = MultiplyDivide(-4d, pinnedAdj3, 1d);
// The gap may only take what is left after the bar and the four dot radii; for example, with adj1
// = 23520 and adj3 = 11760 it gives 73490 - 47040 - 23520 = 2930.
maxAdj2 = AddSubtract(73490d, scaledAdj3, pinnedAdj1);
pinnedAdj2 = Pin(0d, adj2Value, maxAdj2);
barHalfHeight = MultiplyDivide(Height, pinnedAdj1, 200000d);
dotGap = MultiplyDivide(Height, pinnedAdj2, 100000d);
dotRadius = MultiplyDivide(Height, pinnedAdj3, 100000d);
barHalfWidth = MultiplyDivide(Width, 73490d, 200000d);
barTop = AddSubtract(VerticalCenter, 0d, barHalfHeight);
barBottom = AddSubtract(VerticalCenter, barHalfHeight, 0d);
dotOffset = AddSubtract(dotGap, dotRadius, 0d);
upperDotBottom = AddSubtract(barTop, 0d, dotOffset);
upperDotTop = AddSubtract(upperDotBottom, 0d, dotRadius);
// The lower dot's bottom mirrors the upper dot's top about the shape's height, so the two dots
// stay symmetric.
double lowerDotBottom = AddSubtract(Bottom, 0d, upperDotTop);
double barLeft = AddSubtract(HorizontalCenter, 0d, barHalfWidth);
double barRight = AddSubtract(HorizontalCenter, barHalfWidth, 0d);
double dotLeft = AddSubtract(HorizontalCenter, 0d, dotRadius);
ShapeAdjustment adjustment;
double adjustValue;
// Handles are created only on the first build. Later builds just move them, so the handle order
// (Adj1, Adj2, Adj3) must match the GetAt indexes below.
if (TargetShape.GetGeometry().GetAdjustHandles().Count == 0) {
// A value stored on the shape is used when present; otherwise the preset default is used.
adjustValue = TargetShape.GetGeometry().GetAdjustValues() != null && TargetShape.GetGeometry().GetAdjustValues().ContainsKey("adj1") ? adj1Value : 23520d;
adjustment = new AngleAdjustHandle(new ShapePoint(Left / 12700d, barTop / 12700d, false), "Adj1", 1000d, 36745d, adjustValue, TargetShape, true);
adjustment.SetDefaultValue(23520d);
TargetShape.GetGeometry().GetAdjustHandles().Add(adjustment);
adjustValue = TargetShape.GetGeometry().GetAdjustValues() != null && TargetShape.GetGeometry().GetAdjustValues().ContainsKey("adj2") ? adj2Value : 5880d;
adjustment = new AngleAdjustHandle(new ShapePoint(Right / 12700d, upperDotBottom / 12700d, false), "Adj2", 0d, maxAdj2, adjustValue, TargetShape, true);
adjustment.SetDefaultValue(5880d);
TargetShape.GetGeometry().GetAdjustHandles().Add(adjustment);
adjustValue = TargetShape.GetGeometry().GetAdjustValues() != null && TargetShape.GetGeometry().GetAdjustValues().ContainsKey("adj3") ? adj3Value : 11760d;
adjustment = new AdjustHandle2(new ShapePoint(dotLeft / 12700d, Top / 12700d, false), "Adj3", 1000d, maxAdj3, adjustValue, TargetShape, true);
adjustment.SetDefaultValue(11760d);
TargetShape.GetGeometry().GetAdjustHandles().Add(adjustment);
} else {
TargetShape.GetGeometry().GetAdjustHandles().GetAt(0).GetAdjustment().GetHandle().SetPosition(new ShapePoint(Left / 12700d, barTop / 12700d, false));
TargetShape.GetGeometry().GetAdjustHandles().GetAt(1).GetAdjustment().GetHandle().SetPosition(new ShapePoint(Right / 12700d, upperDotBottom / 12700d, false));
TargetShape.GetGeometry().GetAdjustHandles().GetAt(2).GetAdjustment().GetHandle().SetPosition(new ShapePoint(dotLeft / 12700d, Top / 12700d, false));
}
// Stored values are cleared after their first use, so later builds rely on the live adj fields and
// the existing handles.
TargetShape.GetGeometry().SetAdjustValues(null);
ShapePoint point;
PathFigure figure;
var segments = new PathSegmentGroup[1];
var geometry = new PathGeometry();
figure = CreateFigure();
var group = new PathSegmentGroup(true, SegmentKind.PathLineToken);
point = MoveTo(figure, HorizontalCenter, upperDotTop, geometry, out figure);
// Each dot is a full circle starting at its top or bottom point.
point = ArcTo(figure, dotRadius, dotRadius, ThreeQuarterAngle, 2.16e+07, point);
ClosePath(figure);
point = MoveTo(figure, HorizontalCenter, lowerDotBottom, geometry, out figure);
point = ArcTo(figure, dotRadius, dotRadius, QuarterAngle, 2.16e+07, point);
ClosePath(figure);
MoveTo(figure, barLeft, barTop, geometry, out figure);
LineTo(figure, barRight, barTop);
LineTo(figure, barRight, barBottom);
LineTo(figure, barLeft, barBottom);
ClosePath(figure);
geometry.Figures.Add(figure);
((List<object>)group.GetPaths()).Add(geometry);
segments[0] = group;
TargetShape.GetGeometry().SetPaths(segments);
}
public ArcPathGeometry(NorvoZo.Drawing.Shape shape) {
TargetShape = shape;
TargetShape.GetGeometry().GetAdjustHandles().Clear();
adj1Value = GeometryMath.Value(23520d);
adj2Value = GeometryMath.Value(5880d);
adj3Value = GeometryMath.Value(11760d);
base.Initialize(TargetShape);
}
}
}
