/*
 * Draws one straight segment from the top-left to the bottom-right corner of the shape's bounds,
 * with no adjust handles; BuildPath refreshes the guides and then writes a single path group.
 */
using System.Collections.Generic;
using System.Windows.Media;
using System.Windows;
using ᜀ;
namespace App.Drawing.Presets {
internal class CapsulePathGeometry : PresetShapeBase {
internal override void BuildPath() {
base.UpdateGuides(TargetShape);
PathFigure figure;
var segments = new PathSegmentGroup[1];
var geometry = new PathGeometry();
figure = PathBuilder.CreateFigure();
var group = new PathSegmentGroup(true, SegmentKind.PathLineToken);
PathBuilder.MoveTo(figure, Left, Top, geometry, out figure);
// The figure is never closed, so it stays an open line.
PathBuilder.LineTo(figure, Right, Bottom);
geometry.Figures.Add(figure);
((List<object>)group.GetPaths()).Add(geometry);
segments[0] = group;
TargetShape.GetGeometry().SetPaths(segments);
}
public CapsulePathGeometry(NorvoZo.Drawing.Shape shape) {
TargetShape = shape;
TargetShape.GetGeometry().GetAdjustHandles().Clear();
}
}
}
