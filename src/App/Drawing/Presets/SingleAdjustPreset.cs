using System.Windows.Media;
using NorvoZo.Drawing;

namespace App.Drawing.Presets
{
internal partial class SingleAdjustPreset : PresetShapeBase
{
  /// <summary>
  /// Preset for the left bracket; the single adjustment sets the corner curve height.
  /// </summary>
  public SingleAdjustPreset(Shape shape)
  {
    this.shape = shape;
    this.shape.GetPresetData().GetAdjustHandles().Clear();
    this.adjustValue = GeometryMath.Value(8333.0);
    base.Initialize(this.shape);
  }

  internal override void Recalculate()
  {
    base.UpdateGuides(this.shape);
    // Two corner curves must fit in the height, so the cap is half the height as a short-side
    // fraction.
    this.maxAdjust = GeometryMath.MultiplyDivide(50000.0, this.height, this.shortSide);
    this.adjust = GeometryMath.Pin(0.0, this.adjustValue, this.maxAdjust);
    this.arcHeight = GeometryMath.MultiplyDivide(this.shortSide, this.adjust, 100000.0);
    this.lowerArcY = GeometryMath.AddSubtract(this.bottom, 0.0, this.arcHeight);
    this.arcDeltaX = GeometryMath.Cos(this.width, 2700000.0);
    this.arcDeltaY = GeometryMath.Sin(this.arcHeight, 2700000.0);
    this.innerLeft = GeometryMath.AddSubtract(this.right, 0.0, this.arcDeltaX);
    this.innerTop = GeometryMath.AddSubtract(this.arcHeight, 0.0, this.arcDeltaY);
    this.innerBottom = GeometryMath.AddSubtract(this.bottom, this.arcDeltaY, this.arcHeight);
    ShapeAdjustment handle;
    double value;
    // The handle is created on the first pass only; afterwards it is just repositioned.
    if (this.shape.GetPresetData().GetAdjustHandles().Count == 0)
    {
      value = this.shape.GetPresetData().GetAdjustValues() != null && this.shape.GetPresetData().GetAdjustValues().ContainsKey("adj") ? this.adjustValue : 8333.0;
      handle = new AngleAdjustHandle(new ShapePoint(this.left / 12700.0, this.arcHeight / 12700.0, false), "Adj", 0.0, this.maxAdjust, value, this.shape, false);
      handle.SetDefaultValue(8333.0);
      this.shape.GetPresetData().GetAdjustHandles().Add(handle);
    }
    else
    {
      this.shape.GetPresetData().GetAdjustHandles().GetAt(0).GetAdjustment().GetPosition().Update(new ShapePoint(this.left / 12700.0, this.arcHeight / 12700.0, false));
    }
    this.shape.GetPresetData().SetAdjustValues(null);
    ShapePoint num;
    PathFigure figure;
    PathSegmentGroup pathSegment;
    // As with the brace, group 0 fills the closed shape and group 1 strokes the open bracket
    // without its right edge.
    PathSegmentGroup[] pathSegmentArray = new PathSegmentGroup[2];
    PathGeometry pathGeometry = new PathGeometry();
    figure = PathBuilder.CreateFigure();
    pathSegment = new PathSegmentGroup(false, SegmentKind.Normal);
    num = PathBuilder.MoveTo(figure, this.right, this.bottom, pathGeometry, out figure);
    num = PathBuilder.ArcTo(figure, this.width, this.arcHeight, this.quarterAngle, this.quarterAngle, num);
    num = PathBuilder.LineTo(figure, this.left, this.arcHeight);
    num = PathBuilder.ArcTo(figure, this.width, this.arcHeight, this.halfAngle, this.quarterAngle, num);
    PathBuilder.Close(figure);
    pathGeometry.Figures.Add(figure);
    pathSegment.GetGeometries().Add(pathGeometry);
    pathSegmentArray[0] = pathSegment;
    pathGeometry = new PathGeometry();
    figure = PathBuilder.CreateFigure();
    pathSegment = new PathSegmentGroup(true, SegmentKind.None);
    num = PathBuilder.MoveTo(figure, this.right, this.bottom, pathGeometry, out figure);
    num = PathBuilder.ArcTo(figure, this.width, this.arcHeight, this.quarterAngle, this.quarterAngle, num);
    num = PathBuilder.LineTo(figure, this.left, this.arcHeight);
    num = PathBuilder.ArcTo(figure, this.width, this.arcHeight, this.halfAngle, this.quarterAngle, num);
    pathGeometry.Figures.Add(figure);
    pathSegment.GetGeometries().Add(pathGeometry);
    pathSegmentArray[1] = pathSegment;
    this.shape.GetPresetData().SetSegmentGroups(pathSegmentArray);
  }
}
}
