/*
 * Builds the outline and one adjust handle for a preset driven by a single value, adj, that sets
 * an arc height. The constructor clears the handle list and seeds the default before
 * SetLoadedAvLstValues. CreateGraphicsPaths pins the value and creates or moves the handle. It
 * then hands the shape two ShapePath entries built from the same arc-line-arc sequence.
 */
using System.Windows.Media;
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;

namespace App.Drawing.Presets
{
internal partial class SingleAdjustPreset : ShapeObject
{
  private double maxAdjust, adjust, arcHeight, lowerArcY, arcDeltaX, arcDeltaY, innerLeft, innerTop, innerBottom;
  public SingleAdjustPreset(Shape shape)
  {
    this.m_shShape = shape;
    // An empty list sends the first CreateGraphicsPaths call into the branch that creates the
    // handle.
    this.m_shShape.GetGeometry().GetAdjustHandles().Clear();
    this.adj = Helper.FmlaLiteralValue(8333.0);
    base.SetLoadedAvLstValues(this.m_shShape);
  }

  internal override void CreateGraphicsPaths()
  {
    base.CreateBaseVariables(this.m_shShape);
    this.maxAdjust = Helper.FmlaMultiplyDivide(50000.0, this.h, this.ss);
    // The cap 50000*h/ss keeps arcHeight at most half of h. With h equal to ss and the default
    // 8333, maxAdjust is 50000 and arcHeight is ss*8333/100000.
    this.adjust = Helper.FmlaPinTo(0.0, this.adj, this.maxAdjust);
    this.arcHeight = Helper.FmlaMultiplyDivide(this.ss, this.adjust, 100000.0);
    this.lowerArcY = Helper.FmlaAddSubtract(this.b, 0.0, this.arcHeight);
    this.arcDeltaX = Helper.FmlaCosine(this.w, 2700000.0);
    this.arcDeltaY = Helper.FmlaSine(this.arcHeight, 2700000.0);
    this.innerLeft = Helper.FmlaAddSubtract(this.r, 0.0, this.arcDeltaX);
    this.innerTop = Helper.FmlaAddSubtract(this.arcHeight, 0.0, this.arcDeltaY);
    this.innerBottom = Helper.FmlaAddSubtract(this.b, this.arcDeltaY, this.arcHeight);
    AdjustObject handle;
    double value;
    if (this.m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
    {
      // Starts from the loaded adj only when adjust values exist and contain that key, otherwise
      // from 8333.
      value = this.m_shShape.GetGeometry().GetAdjustValues() != null && this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj") ? this.adj : 8333.0;
      handle = new ShapeGeometry.AdjustHandle3(new ShapeGeometry.AdjustPoint(this.l / 12700.0, this.arcHeight / 12700.0, false), "Adj", 0.0, this.maxAdjust, value, this.m_shShape, false);
      handle.DefaultValue = 8333.0;
      this.m_shShape.GetGeometry().GetAdjustHandles().Add(handle);
    }
    else
    {
      // The handle at index 0 is moved to follow the new arcHeight instead of being recreated.
      this.m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(this.l / 12700.0, this.arcHeight / 12700.0, false));
    }
    this.m_shShape.GetGeometry().SetAdjustValues(null);
    ShapeGeometry.AdjustPoint num;
    PathFigure figure;
    ShapeGeometry.ShapePath pathSegment;
    ShapeGeometry.ShapePath[] pathSegmentArray = new ShapeGeometry.ShapePath[2];
    PathGeometry pathGeometry = new PathGeometry();
    figure = DrawHelper.PathBegin();
    pathSegment = new ShapeGeometry.ShapePath(false, ShapeGeometry.PathSegmentKind.Normal);
    // ArcTo takes the point returned by the previous call, so the steps must stay in order. This
    // figure is closed and the copy below is not.
    num = DrawHelper.MoveTo(figure, this.r, this.b, pathGeometry, out figure);
    num = DrawHelper.ArcTo(figure, this.w, this.arcHeight, this.cd4, this.cd4, num);
    num = DrawHelper.LnTo(figure, this.l, this.arcHeight);
    num = DrawHelper.ArcTo(figure, this.w, this.arcHeight, this.cd2, this.cd4, num);
    DrawHelper.Close(figure);
    pathGeometry.Figures.Add(figure);
    pathSegment.PathManager.Add(pathGeometry);
    pathSegmentArray[0] = pathSegment;
    pathGeometry = new PathGeometry();
    figure = DrawHelper.PathBegin();
    pathSegment = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.None);
    num = DrawHelper.MoveTo(figure, this.r, this.b, pathGeometry, out figure);
    num = DrawHelper.ArcTo(figure, this.w, this.arcHeight, this.cd4, this.cd4, num);
    num = DrawHelper.LnTo(figure, this.l, this.arcHeight);
    num = DrawHelper.ArcTo(figure, this.w, this.arcHeight, this.cd2, this.cd4, num);
    pathGeometry.Figures.Add(figure);
    pathSegment.PathManager.Add(pathGeometry);
    pathSegmentArray[1] = pathSegment;
    this.m_shShape.GetGeometry().SetPaths(pathSegmentArray);
  }
}
}
