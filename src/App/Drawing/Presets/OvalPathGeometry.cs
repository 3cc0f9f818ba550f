/*
 * Draws one straight segment from the bottom-left to the top-right corner of the shape's bounds,
 * with no adjust handles; BuildPath refreshes the guides and then writes a single path group.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using ᜀ;
namespace App.Drawing.Presets {
internal class OvalPathGeometry : PresetShapeBase {
internal override void BuildPath() {
base.UpdateGuides(TargetShape);
PathFigure figure;
var segments = new PathSegmentGroup[1];
var geometry = new PathGeometry();
figure = PathBuilder.CreateFigure();
var group = new PathSegmentGroup(true, SegmentKind.PathLineToken);
PathBuilder.MoveTo(figure, Left, Bottom, geometry, out figure);
// The figure is never closed, so it stays an open line.
PathBuilder.LineTo(figure, Right, Top);
geometry.Figures.Add(figure);
((List<object>)group.GetPaths()).Add(geometry);
segments[0] = group;
TargetShape.GetGeometry().SetPaths(segments);
}
public OvalPathGeometry(NorvoZo.Drawing.Shape shape) {
TargetShape = shape;
TargetShape.GetGeometry().GetAdjustHandles().Clear();
}
}
}
