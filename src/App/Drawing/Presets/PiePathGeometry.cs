/*
 * Builds a single horizontal bar centred in the shape as one closed rectangle. CreateGraphicsPaths
 * pins adj1 to 0..100000 as the bar's thickness relative to h, sets its half-width to 73490/200000
 * of w on each side of hc, and creates or moves one drag handle at the bar's top on the left edge.
 * The constructor clears handles and seeds adj1 before the loaded values are applied.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using NorvoZo.Drawing;
using ShapeGeometry;
using static NorvoZo.Drawing.Helper;
using static NorvoZo.WPF.Drawing.DrawHelper;
namespace App.Drawing.Presets {
internal partial class PiePathGeometry : ShapeObject {
private double barBottom, barHalfHeight, barHalfWidth, barLeft, barRight, barTop;
internal override void CreateGraphicsPaths() {
base.CreateBaseVariables(m_shShape);
double pinnedAdj1 = FmlaPinTo(0d, adj1, 100000d);
// With adj1 23520 and h 100000, the half-height is 11760, so the bar runs from vc-11760 to
// vc+11760; adj1 of 0 collapses it to a line.
barHalfHeight = FmlaMultiplyDivide(h, pinnedAdj1, 200000d);
barHalfWidth = FmlaMultiplyDivide(w, 73490d, 200000d);
barTop = FmlaAddSubtract(vc, 0d, barHalfHeight);
barBottom = FmlaAddSubtract(vc, barHalfHeight, 0d);
barLeft = FmlaAddSubtract(hc, 0d, barHalfWidth);
barRight = FmlaAddSubtract(hc, barHalfWidth, 0d);
AdjustObject adjustment;
double adjustValue;
// Only the first build creates the handle; afterwards handle 0 must exist and is only moved.
if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0) {
adjustValue = m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1") ? adj1 : 23520d;
adjustment = new AdjustHandle3(new AdjustPoint(l / 12700d, barTop / 12700d, false), "Adj1", 0d, 100000d, adjustValue, m_shShape, true);
adjustment.DefaultValue = 23520d;
m_shShape.GetGeometry().GetAdjustHandles().Add(adjustment);
} else {
m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new AdjustPoint(l / 12700d, barTop / 12700d, false));
}
m_shShape.GetGeometry().SetAdjustValues(null);
PathFigure figure;
var segments = new ShapePath[1];
var geometry = new PathGeometry();
figure = PathBegin();
var group = new ShapePath(true, PathSegmentKind.Normal);
MoveTo(figure, barLeft, barTop, geometry, out figure);
LnTo(figure, barRight, barTop);
LnTo(figure, barRight, barBottom);
LnTo(figure, barLeft, barBottom);
Close(figure);
geometry.Figures.Add(figure);
group.PathManager.Add(geometry);
segments[0] = group;
m_shShape.GetGeometry().SetPaths(segments);
}
public PiePathGeometry(NorvoZo.Drawing.Shape shape) {
m_shShape = shape;
m_shShape.GetGeometry().GetAdjustHandles().Clear();
adj1 = Helper.FmlaLiteralValue(23520d);
base.SetLoadedAvLstValues(m_shShape);
}
}
}
