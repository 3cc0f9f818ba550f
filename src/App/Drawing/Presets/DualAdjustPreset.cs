/*
 * Builds the outline and two adjust handles of a preset shape driven by adj1 and adj2, which
 * become an arc height (arcHeight) and a tip position (tipY). The constructor empties the shape's
 * handle list and seeds both values. CreateGraphicsPaths then derives the limits and either
 * creates the handles or moves the existing ones by index. It finishes by handing the shape two
 * ShapePath entries built from one arc-and-line sequence.
 */
using System.Windows.Media;
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;
using ShapeGeometry;

namespace App.Drawing.Presets
{
internal partial class DualAdjustPreset : ShapeObject
{
  private double adjust1, adjust2, adjust2Complement, arcDeltaX, arcDeltaY, arcHeight, halfMinAdjust2, innerBottom, innerLeft, innerTop, lowerArcY, maxAdjust1, minAdjust2, tipY;
  public DualAdjustPreset(Shape shape)
  {
    this.m_shShape = shape;
    // Emptying the list sends the first CreateGraphicsPaths call into the branch that creates the
    // handles.
    this.m_shShape.GetGeometry().GetAdjustHandles().Clear();
    // Defaults are assigned before SetLoadedAvLstValues, so they cannot overwrite anything that
    // call assigns to adj1 or adj2.
    this.adj1 = Helper.FmlaLiteralValue(8333.0);
    this.adj2 = Helper.FmlaLiteralValue(50000.0);
    base.SetLoadedAvLstValues(this.m_shShape);
  }

  internal override void CreateGraphicsPaths()
  {
    base.CreateBaseVariables(this.m_shShape);
    this.adjust2 = Helper.FmlaPinTo(0.0, this.adj2, 100000.0);
    // The smaller of adjust2 and its complement, halved and scaled by h over ss, caps adj1.
    // Example with h equal to ss and adj2 = 20000: the complement is 80000, the minimum 20000 and
    // the half 10000, so maxAdjust1 is 10000 and the default 8333 fits.
    this.adjust2Complement = Helper.FmlaAddSubtract(100000.0, 0.0, this.adjust2);
    this.minAdjust2 = Helper.FmlaMinimumValue(this.adjust2Complement, this.adjust2);
    this.halfMinAdjust2 = Helper.FmlaMultiplyDivide(this.minAdjust2, 1.0, 2.0);
    this.maxAdjust1 = Helper.FmlaMultiplyDivide(this.halfMinAdjust2, this.h, this.ss);
    this.adjust1 = Helper.FmlaPinTo(0.0, this.adj1, this.maxAdjust1);
    // With that cap, arcHeight is at most half the smaller of tipY and h minus tipY, and lowerArcY
    // lies one arcHeight past tipY.
    this.arcHeight = Helper.FmlaMultiplyDivide(this.ss, this.adjust1, 100000.0);
    this.tipY = Helper.FmlaMultiplyDivide(this.h, this.adjust2, 100000.0);
    this.lowerArcY = Helper.FmlaAddSubtract(this.tipY, this.arcHeight, 0.0);
    this.arcDeltaX = Helper.FmlaCosine(this.wd2, 2700000.0);
    this.arcDeltaY = Helper.FmlaSine(this.arcHeight, 2700000.0);
    this.innerLeft = Helper.FmlaAddSubtract(this.r, 0.0, this.arcDeltaX);
    this.innerTop = Helper.FmlaAddSubtract(this.arcHeight, 0.0, this.arcDeltaY);
    this.innerBottom = Helper.FmlaAddSubtract(this.b, this.arcDeltaY, this.arcHeight);
    AdjustObject handle;
    double value;
    if (this.m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
    {
      // The handle starts at the loaded adj1 only when adjust values exist and contain that key.
      // Its upper bound, maxAdjust1, follows the current adj2.
      value = this.m_shShape.GetGeometry().GetAdjustValues() != null && this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1") ? this.adj1 : 8333.0;
      handle = new AdjustHandle3(new AdjustPoint(this.hc / 12700.0, this.arcHeight / 12700.0, false), "Adj1", 0.0, this.maxAdjust1, value, this.m_shShape, false);
      handle.DefaultValue = 8333.0;
      this.m_shShape.GetGeometry().GetAdjustHandles().Add(handle);
      value = this.m_shShape.GetGeometry().GetAdjustValues() != null && this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj2") ? this.adj2 : 50000.0;
      handle = new AdjustHandle3(new AdjustPoint(this.l / 12700.0, this.tipY / 12700.0, false), "Adj2", 0.0, 100000.0, value, this.m_shShape, false);
      handle.DefaultValue = 50000.0;
      this.m_shShape.GetGeometry().GetAdjustHandles().Add(handle);
    }
    else
    {
      // Existing handles are moved, not rebuilt, so index 0 must stay Adj1 and index 1 Adj2, in
      // creation order.
      this.m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new AdjustPoint(this.hc / 12700.0, this.arcHeight / 12700.0, false));
      this.m_shShape.GetGeometry().GetAdjustHandles()[1].AdjustRectangle.Handle.SetPosition(new AdjustPoint(this.l / 12700.0, this.tipY / 12700.0, false));
    }
    // Cleared only after both ContainsKey checks have read the adjust values.
    this.m_shShape.GetGeometry().SetAdjustValues(null);
    AdjustPoint num;
    PathFigure figure;
    ShapePath pathSegment;
    ShapePath[] pathSegmentArray = new ShapePath[2];
    PathGeometry pathGeometry = new PathGeometry();
    figure = DrawHelper.PathBegin();
    pathSegment = new ShapePath(false, PathSegmentKind.Normal);
    // Each ArcTo takes the point returned by the call before it, so these steps must keep their
    // order. This figure is closed.
    num = DrawHelper.MoveTo(figure, this.r, this.b, pathGeometry, out figure);
    num = DrawHelper.ArcTo(figure, this.wd2, this.arcHeight, this.cd4, this.cd4, num);
    num = DrawHelper.LnTo(figure, this.hc, this.lowerArcY);
    num = DrawHelper.ArcTo(figure, this.wd2, this.arcHeight, 0.0, -5400000.0, num);
    num = DrawHelper.ArcTo(figure, this.wd2, this.arcHeight, this.cd4, -5400000.0, num);
    num = DrawHelper.LnTo(figure, this.hc, this.arcHeight);
    num = DrawHelper.ArcTo(figure, this.wd2, this.arcHeight, this.cd2, this.cd4, num);
    DrawHelper.Close(figure);
    pathGeometry.Figures.Add(figure);
    pathSegment.PathManager.Add(pathGeometry);
    pathSegmentArray[0] = pathSegment;
    pathGeometry = new PathGeometry();
    figure = DrawHelper.PathBegin();
    // The second entry repeats the same moves with true and None and leaves its figure unclosed.
    pathSegment = new ShapePath(true, PathSegmentKind.None);
    num = DrawHelper.MoveTo(figure, this.r, this.b, pathGeometry, out figure);
    num = DrawHelper.ArcTo(figure, this.wd2, this.arcHeight, this.cd4, this.cd4, num);
    num = DrawHelper.LnTo(figure, this.hc, this.lowerArcY);
    num = DrawHelper.ArcTo(figure, this.wd2, this.arcHeight, 0.0, -5400000.0, num);
    num = DrawHelper.ArcTo(figure, this.wd2, this.arcHeight, this.cd4, -5400000.0, num);
    num = DrawHelper.LnTo(figure, this.hc, this.arcHeight);
    num = DrawHelper.ArcTo(figure, this.wd2, this.arcHeight, this.cd2, this.cd4, num);
    pathGeometry.Figures.Add(figure);
    pathSegment.PathManager.Add(pathGeometry);
    pathSegmentArray[1] = pathSegment;
    this.m_shShape.GetGeometry().SetPaths(pathSegmentArray);
  }
}
}
