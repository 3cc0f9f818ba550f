using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using ᜀ;
using static ᜀ.GeometryMath;
using static App.Drawing.Presets.PathBuilder;
namespace App.Drawing.Presets {
internal partial class PiePathGeometry : PresetShapeBase {
/// <summary>
/// Minus sign: a single bar centred in both directions, with the bar's height set by adj1.
/// </summary>
internal override void BuildPath() {
base.UpdateGuides(TargetShape);
// adj1 = 100000 makes the bar fill the whole height; adj1 = 0 collapses it to a line.
double pinnedAdj1 = Pin(0d, adj1Value, 100000d);
barHalfHeight = MultiplyDivide(Height, pinnedAdj1, 200000d);
barHalfWidth = MultiplyDivide(Width, 73490d, 200000d);
barTop = AddSubtract(VerticalCenter, 0d, barHalfHeight);
barBottom = AddSubtract(VerticalCenter, barHalfHeight, 0d);
barLeft = AddSubtract(HorizontalCenter, 0d, barHalfWidth);
barRight = AddSubtract(HorizontalCenter, barHalfWidth, 0d);
ShapeAdjustment adjustment;
double adjustValue;
// The handle is created on the first build only and moved on later builds. A value stored on the
// shape takes precedence over the default of 23520.
if (TargetShape.GetGeometry().GetAdjustHandles().Count == 0) {
adjustValue = TargetShape.GetGeometry().GetAdjustValues() != null && TargetShape.GetGeometry().GetAdjustValues().ContainsKey("adj1") ? adj1Value : 23520d;
adjustment = new AngleAdjustHandle(new ShapePoint(Left / 12700d, barTop / 12700d, false), "Adj1", 0d, 100000d, adjustValue, TargetShape, true);
adjustment.SetDefaultValue(23520d);
TargetShape.GetGeometry().GetAdjustHandles().Add(adjustment);
} else {
TargetShape.GetGeometry().GetAdjustHandles().GetAt(0).GetAdjustment().GetHandle().SetPosition(new ShapePoint(Left / 12700d, barTop / 12700d, false));
}
// Stored values are dropped after their first use.
TargetShape.GetGeometry().SetAdjustValues(null);
PathFigure figure;
var segments = new PathSegmentGroup[1];
var geometry = new PathGeometry();
figure = CreateFigure();
var group = new PathSegmentGroup(true, SegmentKind.PathLineToken);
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
public PiePathGeometry(NorvoZo.Drawing.Shape shape) {
TargetShape = shape;
TargetShape.GetGeometry().GetAdjustHandles().Clear();
adj1Value = GeometryMath.Value(23520d);
base.Initialize(TargetShape);
}
}
}
