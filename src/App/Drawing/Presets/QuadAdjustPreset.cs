using System.Windows.Media;
using NorvoZo.Drawing;

namespace App.Drawing.Presets
{
internal partial class QuadAdjustPreset : PresetShapeBase
{
  /// <summary>
  /// Preset for the callout with a left-pointing arrow; four adjustments set shaft thickness, head
  /// width, head length and box width.
  /// </summary>
  public QuadAdjustPreset(Shape shape)
  {
    this.shape = shape;
    // Handles are cleared so that the first Recalculate builds them fresh instead of moving stale
    // ones.
    this.shape.GetPresetData().GetAdjustHandles().Clear();
    this.adjustValue1 = GeometryMath.Value(25000.0);
    this.adjustValue2 = GeometryMath.Value(25000.0);
    this.adjustValue3 = GeometryMath.Value(25000.0);
    this.adjustValue4 = GeometryMath.Value(64977.0);
    base.Initialize(this.shape);
  }

  internal override void Recalculate()
  {
    base.UpdateGuides(this.shape);
    // Head half-width is capped at half the height: with height 100 and short side 50, maxAdjust2
    // = 50000*100/50 = 100000.
    this.maxAdjust2 = GeometryMath.MultiplyDivide(50000.0, this.height, this.shortSide);
    this.adjust2 = GeometryMath.Pin(0.0, this.adjustValue2, this.maxAdjust2);
    // Shaft thickness may not exceed the head width, so its cap is twice adjust2 (adjust1 is
    // halved again later).
    this.maxAdjust1 = GeometryMath.MultiplyDivide(this.adjust2, 2.0, 1.0);
    this.adjust1 = GeometryMath.Pin(0.0, this.adjustValue1, this.maxAdjust1);
    this.maxAdjust3 = GeometryMath.MultiplyDivide(100000.0, this.width, this.shortSide);
    this.adjust3 = GeometryMath.Pin(0.0, this.adjustValue3, this.maxAdjust3);
    // Head length as a fraction of width, so the box width limit leaves room for it: adjust3
    // 25000, short side 50, width 200 gives 6250, and the box may take at most 93750.
    this.adjust3Ratio = GeometryMath.MultiplyDivide(this.adjust3, this.shortSide, this.width);
    this.maxAdjust4 = GeometryMath.AddSubtract(100000.0, 0.0, this.adjust3Ratio);
    this.adjust4 = GeometryMath.Pin(0.0, this.adjustValue4, this.maxAdjust4);
    this.headHalfHeight = GeometryMath.MultiplyDivide(this.shortSide, this.adjust2, 100000.0);
    // Divided by 200000 rather than 100000 because adjust1 spans the full shaft thickness and this
    // is half of it.
    this.shaftHalfHeight = GeometryMath.MultiplyDivide(this.shortSide, this.adjust1, 200000.0);
    this.headTop = GeometryMath.AddSubtract(this.verticalCenter, 0.0, this.headHalfHeight);
    this.shaftTop = GeometryMath.AddSubtract(this.verticalCenter, 0.0, this.shaftHalfHeight);
    this.shaftBottom = GeometryMath.AddSubtract(this.verticalCenter, this.shaftHalfHeight, 0.0);
    this.headBottom = GeometryMath.AddSubtract(this.verticalCenter, this.headHalfHeight, 0.0);
    this.headLength = GeometryMath.MultiplyDivide(this.shortSide, this.adjust3, 100000.0);
    this.boxWidth = GeometryMath.MultiplyDivide(this.width, this.adjust4, 100000.0);
    this.boxLeft = GeometryMath.AddSubtract(this.right, 0.0, this.boxWidth);
    this.boxCenter = GeometryMath.AddDivide(this.boxLeft, this.right, 2.0);
    ShapeAdjustment handle;
    double value;
    // Handles are created only on the first pass; later passes move them in place, keeping the
    // index order 0 to 3 fixed.
    if (this.shape.GetPresetData().GetAdjustHandles().Count == 0)
    {
      // A stored adj value is used only when one was supplied; otherwise the handle starts at the
      // preset default.
      value = this.shape.GetPresetData().GetAdjustValues() != null && this.shape.GetPresetData().GetAdjustValues().ContainsKey("adj1") ? this.adjustValue1 : 25000.0;
      // Positions are divided by 12700, converting from the internal units to points.
      handle = new AngleAdjustHandle(new ShapePoint(this.headLength / 12700.0, this.shaftTop / 12700.0, false), "Adj1", 0.0, this.maxAdjust1, value, this.shape, true);
      handle.SetDefaultValue(25000.0);
      this.shape.GetPresetData().GetAdjustHandles().Add(handle);
      value = this.shape.GetPresetData().GetAdjustValues() != null && this.shape.GetPresetData().GetAdjustValues().ContainsKey("adj2") ? this.adjustValue2 : 25000.0;
      handle = new AngleAdjustHandle(new ShapePoint(this.left / 12700.0, this.headTop / 12700.0, false), "Adj2", 0.0, this.maxAdjust2, value, this.shape, true);
      handle.SetDefaultValue(25000.0);
      this.shape.GetPresetData().GetAdjustHandles().Add(handle);
      value = this.shape.GetPresetData().GetAdjustValues() != null && this.shape.GetPresetData().GetAdjustValues().ContainsKey("adj3") ? this.adjustValue3 : 25000.0;
      handle = new AdjustHandle2(new ShapePoint(this.headLength / 12700.0, this.top / 12700.0, false), "Adj3", 0.0, this.maxAdjust3, value, this.shape, false);
      handle.SetDefaultValue(25000.0);
      this.shape.GetPresetData().GetAdjustHandles().Add(handle);
      value = this.shape.GetPresetData().GetAdjustValues() != null && this.shape.GetPresetData().GetAdjustValues().ContainsKey("adj4") ? this.adjustValue4 : 64977.0;
      handle = new AdjustHandle2(new ShapePoint(this.boxLeft / 12700.0, this.bottom / 12700.0, false), "Adj4", 0.0, this.maxAdjust4, value, this.shape, true);
      handle.SetDefaultValue(64977.0);
      this.shape.GetPresetData().GetAdjustHandles().Add(handle);
    }
    else
    {
      this.shape.GetPresetData().GetAdjustHandles().GetAt(0).GetAdjustment().GetPosition().Update(new ShapePoint(this.headLength / 12700.0, this.shaftTop / 12700.0, false));
      this.shape.GetPresetData().GetAdjustHandles().GetAt(1).GetAdjustment().GetPosition().Update(new ShapePoint(this.left / 12700.0, this.headTop / 12700.0, false));
      this.shape.GetPresetData().GetAdjustHandles().GetAt(2).GetAdjustment().GetPosition().Update(new ShapePoint(this.headLength / 12700.0, this.top / 12700.0, false));
      this.shape.GetPresetData().GetAdjustHandles().GetAt(3).GetAdjustment().GetPosition().Update(new ShapePoint(this.boxLeft / 12700.0, this.bottom / 12700.0, false));
    }
    // Supplied values are cleared after they are applied, so they seed the handles only once.
    this.shape.GetPresetData().SetAdjustValues(null);
    PathFigure figure;
    PathSegmentGroup pathSegment;
    PathSegmentGroup[] pathSegmentArray = new PathSegmentGroup[1];
    PathGeometry pathGeometry1 = new PathGeometry();
    figure = PathBuilder.CreateFigure();
    pathSegment = new PathSegmentGroup(true, SegmentKind.Normal);
    // One closed filled and stroked outline: the arrow tip, the head, the shaft, the box, and back
    // down the shaft.
    PathBuilder.MoveTo(figure, this.left, this.verticalCenter, pathGeometry1, out figure);
    PathBuilder.LineTo(figure, this.headLength, this.headTop);
    PathBuilder.LineTo(figure, this.headLength, this.shaftTop);
    PathBuilder.LineTo(figure, this.boxLeft, this.shaftTop);
    PathBuilder.LineTo(figure, this.boxLeft, this.top);
    PathBuilder.LineTo(figure, this.right, this.top);
    PathBuilder.LineTo(figure, this.right, this.bottom);
    PathBuilder.LineTo(figure, this.boxLeft, this.bottom);
    PathBuilder.LineTo(figure, this.boxLeft, this.shaftBottom);
    PathBuilder.LineTo(figure, this.headLength, this.shaftBottom);
    PathBuilder.LineTo(figure, this.headLength, this.headBottom);
    PathBuilder.Close(figure);
    pathGeometry1.Figures.Add(figure);
    pathSegment.GetGeometries().Add(pathGeometry1);
    pathSegmentArray[0] = pathSegment;
    this.shape.GetPresetData().SetSegmentGroups(pathSegmentArray);
  }
}
}
