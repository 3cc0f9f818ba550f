/*
 * Builds an X of two crossing diagonal arms as one closed twelve-point outline. BuildPath pins
 * adj1 as the arm thickness scaled by ShortSide, takes the angle and length of the diagonal, and
 * places each arm's end inward from its corner along the diagonal. It offsets those ends sideways
 * by half the thickness, then reflects the points across the centre lines to reach the other arms.
 * A single handle on the left edge sets the thickness.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using ᜀ;
using static ᜀ.GeometryMath;
using static App.Drawing.Presets.PathBuilder;
namespace App.Drawing.Presets {
internal partial class FramePathGeometry : PresetShapeBase {
internal override void BuildPath() {
base.UpdateGuides(TargetShape);
double pinnedAdj1 = Pin(0d, adj1Value, 51965d);
thickness = MultiplyDivide(ShortSide, pinnedAdj1, 100000d);
angle = ATan2(Width, Height);
sine = Sin(1d, angle);
cosine = Cos(1d, angle);
tangent = Tan(1d, angle);
// Mod combines Width and Height into the diagonal length; armLength keeps the part of it left
// after removing 51965/100000. For a 100000 square, diagonal is about 141421, armLength about
// 67931, and armX = armY about 24017.
diagonal = Mod(Width, Height, 0d);
reducedWidth = MultiplyDivide(diagonal, 51965d, 100000d);
armLength = AddSubtract(diagonal, 0d, reducedWidth);
armX = MultiplyDivide(cosine, armLength, 2d);
armY = MultiplyDivide(sine, armLength, 2d);
// The offsets run perpendicular to the diagonal by half the thickness. With the default thickness
// of 23520 on that square, both offsets are about 8316, giving pointA about (15701, 32333) and
// pointB about (32333, 15701).
offsetX = MultiplyDivide(sine, thickness, 2d);
offsetY = MultiplyDivide(cosine, thickness, 2d);
pointAX = AddSubtract(armX, 0d, offsetX);
pointAY = AddSubtract(armY, offsetY, 0d);
pointBX = AddSubtract(armX, offsetX, 0d);
pointBY = AddSubtract(armY, 0d, offsetY);
// The inner notch at the top centre lies on the line through B parallel to the diagonal. On the
// square, pointCY = 17667+15701 = 33368, and the right notch pointFX = 84299-17667 = 66632.
double centerOffsetX = AddSubtract(HorizontalCenter, 0d, pointBX);
double centerOffsetY = MultiplyDivide(centerOffsetX, tangent, 1d);
double pointCY = AddSubtract(centerOffsetY, pointBY, 0d);
// Right, Bottom and the left-side pointLX mirror A, B and C, so the four arms stay symmetric.
double pointDX = AddSubtract(Right, 0d, pointBX);
double pointEX = AddSubtract(Right, 0d, pointAX);
double edgeOffsetY = AddSubtract(VerticalCenter, 0d, pointAY);
double edgeOffsetX = MultiplyDivide(edgeOffsetY, 1d, tangent);
double pointFX = AddSubtract(pointEX, 0d, edgeOffsetX);
double pointLX = AddSubtract(pointAX, edgeOffsetX, 0d);
double pointGY = AddSubtract(Bottom, 0d, pointAY);
double pointHY = AddSubtract(Bottom, 0d, pointBY);
double pointIY = AddSubtract(Bottom, 0d, pointCY);
ShapeAdjustment adjustment;
double adjustValue;
// The handle is created once and later only moved, so the else branch needs handle 0 to exist.
if (TargetShape.GetGeometry().GetAdjustHandles().Count == 0) {
adjustValue = TargetShape.GetGeometry().GetAdjustValues() != null && TargetShape.GetGeometry().GetAdjustValues().ContainsKey("adj1") ? adj1Value : 23520d;
adjustment = new AngleAdjustHandle(new ShapePoint(Left / 12700d, thickness / 12700d, false), "Adj1", 0d, 51965d, adjustValue, TargetShape, false);
adjustment.SetDefaultValue(23520d);
TargetShape.GetGeometry().GetAdjustHandles().Add(adjustment);
} else {
TargetShape.GetGeometry().GetAdjustHandles().GetAt(0).GetAdjustment().GetHandle().SetPosition(new ShapePoint(Left / 12700d, thickness / 12700d, false));
}
TargetShape.GetGeometry().SetAdjustValues(null);
PathFigure figure;
var segments = new PathSegmentGroup[1];
var geometry = new PathGeometry();
figure = CreateFigure();
var group = new PathSegmentGroup(true, SegmentKind.PathLineToken);
// The outline runs clockwise from the top-left arm, through the top notch, right arm, bottom notch
// and left notch, and back to its start.
MoveTo(figure, pointAX, pointAY, geometry, out figure);
LineTo(figure, pointBX, pointBY);
LineTo(figure, HorizontalCenter, pointCY);
LineTo(figure, pointDX, pointBY);
LineTo(figure, pointEX, pointAY);
LineTo(figure, pointFX, VerticalCenter);
LineTo(figure, pointEX, pointGY);
LineTo(figure, pointDX, pointHY);
LineTo(figure, HorizontalCenter, pointIY);
LineTo(figure, pointBX, pointHY);
LineTo(figure, pointAX, pointGY);
LineTo(figure, pointLX, VerticalCenter);
ClosePath(figure);
geometry.Figures.Add(figure);
((List<object>)group.GetPaths()).Add(geometry);
segments[0] = group;
TargetShape.GetGeometry().SetPaths(segments);
}
public FramePathGeometry(NorvoZo.Drawing.Shape shape) {
TargetShape = shape;
TargetShape.GetGeometry().GetAdjustHandles().Clear();
adj1Value = GeometryMath.Value(23520d);
base.Initialize(TargetShape);
}
}
}
