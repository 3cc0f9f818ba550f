/*
 * Builds a preset outline of a horizontal bar with one round dot centred above it and another
 * below it, all in one path. CreateGraphicsPaths clamps the three adjust values against each
 * other, derives the bar and dot edges from w, h and the shape's centre, creates or moves three
 * drag handles, then writes a single path group to the shape's geometry. The constructor clears
 * old handles and seeds default adjust values, so the first build takes the handle-creating
 * branch.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using NorvoZo.Drawing;
using ShapeGeometry;
using static NorvoZo.Drawing.Helper;
using static NorvoZo.WPF.Drawing.DrawHelper;
namespace App.Drawing.Presets {
internal partial class ArcPathGeometry : ShapeObject {
/// <summary>
/// Guide values recomputed on every CreateGraphicsPaths call; nothing else in this file reads them
/// between calls.
/// </summary>
private double barBottom, barHalfHeight, barHalfWidth, barTop, dotGap, dotOffset, dotRadius, maxAdj2, maxAdj3, maxAdj3ByHeight, maxAdj3ByWidth, negatedAdj1, pinnedAdj2, pinnedAdj3, scaledAdj3, upperDotBottom, upperDotTop;
internal override void CreateGraphicsPaths() {
base.CreateBaseVariables(m_shShape);
double pinnedAdj1 = FmlaPinTo(1000d, adj1, 36745d);
negatedAdj1 = FmlaAddSubtract(0d, 0d, pinnedAdj1);
// The dot radius limit is the smaller of a height-based and a width-based bound, and adj2's limit
// then shrinks by four dot radii and the bar thickness. With the defaults on a square, pinnedAdj1
// is 23520 and maxAdj3 is (73490-23520)/4 = 12492.5, so adj3 stays 11760. maxAdj2 =
// 73490-47040-23520 = 2930, which pins the default adj2 of 5880 down to 2930.
maxAdj3ByHeight = FmlaAddDivide(73490d, negatedAdj1, 4d);
maxAdj3ByWidth = FmlaMultiplyDivide(36745d, w, h);
maxAdj3 = FmlaMinimumValue(maxAdj3ByHeight, maxAdj3ByWidth);
pinnedAdj3 = FmlaPinTo(1000d, adj3, maxAdj3);
scaledAdj3 = FmlaMultiplyDivide(-4d, pinnedAdj3, 1d);
maxAdj2 = FmlaAddSubtract(73490d, scaledAdj3, pinnedAdj1);
pinnedAdj2 = FmlaPinTo(0d, adj2, maxAdj2);
// Bar thickness is h*pinnedAdj1/100000, halved here so the bar is centred on vc; dotGap and
// dotRadius use the full /100000 scale.
barHalfHeight = FmlaMultiplyDivide(h, pinnedAdj1, 200000d);
dotGap = FmlaMultiplyDivide(h, pinnedAdj2, 100000d);
dotRadius = FmlaMultiplyDivide(h, pinnedAdj3, 100000d);
barHalfWidth = FmlaMultiplyDivide(w, 73490d, 200000d);
barTop = FmlaAddSubtract(vc, 0d, barHalfHeight);
barBottom = FmlaAddSubtract(vc, barHalfHeight, 0d);
dotOffset = FmlaAddSubtract(dotGap, dotRadius, 0d);
// The upper dot sits dotGap above the bar's top edge, and upperDotTop is its top point, where its
// arc begins. lowerDotBottom reflects that point as b minus it, so the lower dot matches the upper
// one.
upperDotBottom = FmlaAddSubtract(barTop, 0d, dotOffset);
upperDotTop = FmlaAddSubtract(upperDotBottom, 0d, dotRadius);
double lowerDotBottom = FmlaAddSubtract(b, 0d, upperDotTop);
double barLeft = FmlaAddSubtract(hc, 0d, barHalfWidth);
double barRight = FmlaAddSubtract(hc, barHalfWidth, 0d);
double dotLeft = FmlaAddSubtract(hc, 0d, dotRadius);
AdjustObject adjustment;
double adjustValue;
// Handles are built only on the first pass; later builds just move the existing three, so the else
// branch needs at least three handles in this order. A key present in the loaded adjust values
// gives the handle its start value, otherwise the default is used.
if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0) {
adjustValue = m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1") ? adj1 : 23520d;
adjustment = new AdjustHandle3(new AdjustPoint(l / 12700d, barTop / 12700d, false), "Adj1", 1000d, 36745d, adjustValue, m_shShape, true);
adjustment.DefaultValue = 23520d;
m_shShape.GetGeometry().GetAdjustHandles().Add(adjustment);
adjustValue = m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj2") ? adj2 : 5880d;
adjustment = new AdjustHandle3(new AdjustPoint(r / 12700d, upperDotBottom / 12700d, false), "Adj2", 0d, maxAdj2, adjustValue, m_shShape, true);
adjustment.DefaultValue = 5880d;
m_shShape.GetGeometry().GetAdjustHandles().Add(adjustment);
adjustValue = m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj3") ? adj3 : 11760d;
adjustment = new AdjustHandle2(new AdjustPoint(dotLeft / 12700d, t / 12700d, false), "Adj3", 1000d, maxAdj3, adjustValue, m_shShape, true);
adjustment.DefaultValue = 11760d;
m_shShape.GetGeometry().GetAdjustHandles().Add(adjustment);
} else {
m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new AdjustPoint(l / 12700d, barTop / 12700d, false));
m_shShape.GetGeometry().GetAdjustHandles()[1].AdjustRectangle.Handle.SetPosition(new AdjustPoint(r / 12700d, upperDotBottom / 12700d, false));
m_shShape.GetGeometry().GetAdjustHandles()[2].AdjustRectangle.Handle.SetPosition(new AdjustPoint(dotLeft / 12700d, t / 12700d, false));
}
// Reached only after every handle has read its start value from the loaded values.
m_shShape.GetGeometry().SetAdjustValues(null);
AdjustPoint point;
PathFigure figure;
var segments = new ShapePath[1];
var geometry = new PathGeometry();
figure = PathBegin();
var group = new ShapePath(true, PathSegmentKind.Normal);
// Each dot is drawn from its top or bottom point as one arc of radius dotRadius and closed, then
// the bar is added as a closed rectangle.
point = MoveTo(figure, hc, upperDotTop, geometry, out figure);
point = ArcTo(figure, dotRadius, dotRadius, _3cd4, 2.16e+07, point);
Close(figure);
point = MoveTo(figure, hc, lowerDotBottom, geometry, out figure);
point = ArcTo(figure, dotRadius, dotRadius, cd4, 2.16e+07, point);
Close(figure);
MoveTo(figure, barLeft, barTop, geometry, out figure);
LnTo(figure, barRight, barTop);
LnTo(figure, barRight, barBottom);
LnTo(figure, barLeft, barBottom);
Close(figure);
// Figures started earlier are passed to MoveTo together with geometry; the last one is added here.
geometry.Figures.Add(figure);
group.PathManager.Add(geometry);
segments[0] = group;
m_shShape.GetGeometry().SetPaths(segments);
}
public ArcPathGeometry(NorvoZo.Drawing.Shape shape) {
m_shShape = shape;
// Clearing the handles makes the next CreateGraphicsPaths take its create branch. The defaults are
// set before SetLoadedAvLstValues, so any value that call assigns from the shape replaces them.
m_shShape.GetGeometry().GetAdjustHandles().Clear();
adj1 = Helper.FmlaLiteralValue(23520d);
adj2 = Helper.FmlaLiteralValue(5880d);
adj3 = Helper.FmlaLiteralValue(11760d);
base.SetLoadedAvLstValues(m_shShape);
}
}
}
