using System.Windows.Media;
using NorvoZo.Drawing;

namespace App.Drawing.Presets
{
internal partial class DualAdjustPreset : PresetShapeBase
{
  /// <summary>
  /// Preset for the left brace; adj1 sets the curl height and adj2 sets where the middle point sits
  /// vertically.
  /// </summary>
  public DualAdjustPreset(Shape shape)
  {
    this.shape = shape;
    this.shape.GetPresetData().GetAdjustHandles().Clear();
    this.adjustValue1 = GeometryMath.Value(8333.0);
    this.adjustValue2 = GeometryMath.Value(50000.0);
    base.Initialize(this.shape);
  }

  internal override void Recalculate()
  {
    base.UpdateGuides(this.shape);
    this.adjust2 = GeometryMath.Pin(0.0, this.adjustValue2, 100000.0);
    // The curls must fit on both sides of the point, so the smaller of adj2 and its complement
    // limits them: with adj2 at 30000, minAdjust2 is 30000 and halfMinAdjust2 is 15000.
    this.adjust2Complement = GeometryMath.AddSubtract(100000.0, 0.0, this.adjust2);
    this.minAdjust2 = GeometryMath.Min(this.adjust2Complement, this.adjust2);
    this.halfMinAdjust2 = GeometryMath.MultiplyDivide(this.minAdjust2, 1.0, 2.0);
    // Converted from a height fraction to a short-side fraction, because arcHeight is scaled by
    // the short side.
    this.maxAdjust1 = GeometryMath.MultiplyDivide(this.halfMinAdjust2, this.height, this.shortSide);
    this.adjust1 = GeometryMath.Pin(0.0, this.adjustValue1, this.maxAdjust1);
    this.arcHeight = GeometryMath.MultiplyDivide(this.shortSide, this.adjust1, 100000.0);
    this.tipY = GeometryMath.MultiplyDivide(this.height, this.adjust2, 100000.0);
    this.lowerArcY = GeometryMath.AddSubtract(this.tipY, this.arcHeight, 0.0);
    // 2700000 is 45 degrees in 60000ths of a degree; these offsets give the inner text box
    // corners.
    this.arcDeltaX = GeometryMath.Cos(this.halfWidth, 2700000.0);
    this.arcDeltaY = GeometryMath.Sin(this.arcHeight, 2700000.0);
    this.innerLeft = GeometryMath.AddSubtract(this.right, 0.0, this.arcDeltaX);
    this.innerTop = GeometryMath.AddSubtract(this.arcHeight, 0.0, this.arcDeltaY);
    this.innerBottom = GeometryMath.AddSubtract(this.bottom, this.arcDeltaY, this.arcHeight);
    ShapeAdjustment handle;
    double value;
    // Handles are built once, then only moved, so handle index 0 is always adj1 and index 1 adj2.
    if (this.shape.GetPresetData().GetAdjustHandles().Count == 0)
    {
      value = this.shape.GetPresetData().GetAdjustValues() != null && this.shape.GetPresetData().GetAdjustValues().ContainsKey("adj1") ? this.adjustValue1 : 8333.0;
      handle = new AngleAdjustHandle(new ShapePoint(this.horizontalCenter / 12700.0, this.arcHeight / 12700.0, false), "Adj1", 0.0, this.maxAdjust1, value, this.shape, false);
      handle.SetDefaultValue(8333.0);
      this.shape.GetPresetData().GetAdjustHandles().Add(handle);
      value = this.shape.GetPresetData().GetAdjustValues() != null && this.shape.GetPresetData().GetAdjustValues().ContainsKey("adj2") ? this.adjustValue2 : 50000.0;
      handle = new AngleAdjustHandle(new ShapePoint(this.left / 12700.0, this.tipY / 12700.0, false), "Adj2", 0.0, 100000.0, value, this.shape, false);
      handle.SetDefaultValue(50000.0);
      this.shape.GetPresetData().GetAdjustHandles().Add(handle);
    }
    else
    {
      this.shape.GetPresetData().GetAdjustHandles().GetAt(0).GetAdjustment().GetPosition().Update(new ShapePoint(this.horizontalCenter / 12700.0, this.arcHeight / 12700.0, false));
      this.shape.GetPresetData().GetAdjustHandles().GetAt(1).GetAdjustment().GetPosition().Update(new ShapePoint(this.left / 12700.0, this.tipY / 12700.0, false));
    }
    this.shape.GetPresetData().SetAdjustValues(null);
    ShapePoint num;
    PathFigure figure;
    PathSegmentGroup pathSegment;
    // Two groups share the same path: the first is fill-only and closed, the second is stroke-only
    // and left open so no closing line is drawn.
    PathSegmentGroup[] pathSegmentArray = new PathSegmentGroup[2];
    PathGeometry pathGeometry = new PathGeometry();
    figure = PathBuilder.CreateFigure();
    pathSegment = new PathSegmentGroup(false, SegmentKind.Normal);
    num = PathBuilder.MoveTo(figure, this.right, this.bottom, pathGeometry, out figure);
    num = PathBuilder.ArcTo(figure, this.halfWidth, this.arcHeight, this.quarterAngle, this.quarterAngle, num);
    num = PathBuilder.LineTo(figure, this.horizontalCenter, this.lowerArcY);
    // The two arcs around the point sweep -90 degrees each, turning the curve out to the left tip
    // and back.
    num = PathBuilder.ArcTo(figure, this.halfWidth, this.arcHeight, 0.0, -5400000.0, num);
    num = PathBuilder.ArcTo(figure, this.halfWidth, this.arcHeight, this.quarterAngle, -5400000.0, num);
    num = PathBuilder.LineTo(figure, this.horizontalCenter, this.arcHeight);
    num = PathBuilder.ArcTo(figure, this.halfWidth, this.arcHeight, this.halfAngle, this.quarterAngle, num);
    PathBuilder.Close(figure);
    pathGeometry.Figures.Add(figure);
    pathSegment.GetGeometries().Add(pathGeometry);
    pathSegmentArray[0] = pathSegment;
    pathGeometry = new PathGeometry();
    figure = PathBuilder.CreateFigure();
    pathSegment = new PathSegmentGroup(true, SegmentKind.None);
    num = PathBuilder.MoveTo(figure, this.right, this.bottom, pathGeometry, out figure);
    num = PathBuilder.ArcTo(figure, this.halfWidth, this.arcHeight, this.quarterAngle, this.quarterAngle, num);
    num = PathBuilder.LineTo(figure, this.horizontalCenter, this.lowerArcY);
    num = PathBuilder.ArcTo(figure, this.halfWidth, this.arcHeight, 0.0, -5400000.0, num);
    num = PathBuilder.ArcTo(figure, this.halfWidth, this.arcHeight, this.quarterAngle, -5400000.0, num);
    num = PathBuilder.LineTo(figure, this.horizontalCenter, this.arcHeight);
    num = PathBuilder.ArcTo(figure, this.halfWidth, this.arcHeight, this.halfAngle, this.quarterAngle, num);
    pathGeometry.Figures.Add(figure);
    pathSegment.GetGeometries().Add(pathGeometry);
    pathSegmentArray[1] = pathSegment;
    this.shape.GetPresetData().SetSegmentGroups(pathSegmentArray);
  }
}
}
