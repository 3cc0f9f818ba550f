/*
 * Builds one closed outline and four adjust handles for a preset driven by four adjust values. The
 * constructor clears the shape's handle list and seeds the defaults. CreateGraphicsPaths pins each
 * value against a limit that depends on the values before it and derives the head, shaft and box
 * coordinates. It then creates the handles or moves the existing ones by index, and hands the
 * shape a single ShapePath.
 */
using System.Windows.Media;
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;

namespace App.Drawing.Presets
{
internal partial class QuadAdjustPreset : ShapeObject
{
  private double maxAdjust2, adjust2, maxAdjust1, adjust1, maxAdjust3, adjust3, adjust3Ratio, maxAdjust4, adjust4, headHalfHeight, shaftHalfHeight, headTop, shaftTop, shaftBottom, headBottom, headLength, boxWidth, boxLeft, boxCenter;
  public QuadAdjustPreset(Shape shape)
  {
    this.m_shShape = shape;
    // With the list empty, the first CreateGraphicsPaths call creates all four handles.
    this.m_shShape.GetGeometry().GetAdjustHandles().Clear();
    // Defaults come before SetLoadedAvLstValues, so they cannot overwrite anything that call
    // assigns.
    this.adj1 = Helper.FmlaLiteralValue(25000.0);
    this.adj2 = Helper.FmlaLiteralValue(25000.0);
    this.adj3 = Helper.FmlaLiteralValue(25000.0);
    this.adj4 = Helper.FmlaLiteralValue(64977.0);
    base.SetLoadedAvLstValues(this.m_shShape);
  }

  internal override void CreateGraphicsPaths()
  {
    base.CreateBaseVariables(this.m_shShape);
    this.maxAdjust2 = Helper.FmlaMultiplyDivide(50000.0, this.h, this.ss);
    this.adjust2 = Helper.FmlaPinTo(0.0, this.adj2, this.maxAdjust2);
    // Capping adj1 at twice adjust2 keeps shaftHalfHeight (ss*adjust1/200000) no larger than
    // headHalfHeight (ss*adjust2/100000).
    this.maxAdjust1 = Helper.FmlaMultiplyDivide(this.adjust2, 2.0, 1.0);
    this.adjust1 = Helper.FmlaPinTo(0.0, this.adj1, this.maxAdjust1);
    this.maxAdjust3 = Helper.FmlaMultiplyDivide(100000.0, this.w, this.ss);
    this.adjust3 = Helper.FmlaPinTo(0.0, this.adj3, this.maxAdjust3);
    // adjust3Ratio restates adjust3 relative to w, and capping adjust4 at 100000 minus it keeps
    // headLength plus boxWidth within w. Example with w = 2*ss: maxAdjust3 is 200000, adjust3
    // 25000 gives a ratio of 12500, maxAdjust4 becomes 87500, and the default 64977 passes
    // unchanged.
    this.adjust3Ratio = Helper.FmlaMultiplyDivide(this.adjust3, this.ss, this.w);
    this.maxAdjust4 = Helper.FmlaAddSubtract(100000.0, 0.0, this.adjust3Ratio);
    this.adjust4 = Helper.FmlaPinTo(0.0, this.adj4, this.maxAdjust4);
    this.headHalfHeight = Helper.FmlaMultiplyDivide(this.ss, this.adjust2, 100000.0);
    this.shaftHalfHeight = Helper.FmlaMultiplyDivide(this.ss, this.adjust1, 200000.0);
    // Each top value has a mirror on the other side of vc at the same distance, so the outline is
    // symmetric about vc.
    this.headTop = Helper.FmlaAddSubtract(this.vc, 0.0, this.headHalfHeight);
    this.shaftTop = Helper.FmlaAddSubtract(this.vc, 0.0, this.shaftHalfHeight);
    this.shaftBottom = Helper.FmlaAddSubtract(this.vc, this.shaftHalfHeight, 0.0);
    this.headBottom = Helper.FmlaAddSubtract(this.vc, this.headHalfHeight, 0.0);
    this.headLength = Helper.FmlaMultiplyDivide(this.ss, this.adjust3, 100000.0);
    this.boxWidth = Helper.FmlaMultiplyDivide(this.w, this.adjust4, 100000.0);
    this.boxLeft = Helper.FmlaAddSubtract(this.r, 0.0, this.boxWidth);
    this.boxCenter = Helper.FmlaAddDivide(this.boxLeft, this.r, 2.0);
    AdjustObject handle;
    double value;
    if (this.m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
    {
      // Each handle starts at its loaded value only when adjust values exist and hold its key,
      // otherwise at its literal default. Its upper bound is the limit just computed, so the
      // ranges of Adj1 and Adj4 follow adjust2 and adjust3.
      value = this.m_shShape.GetGeometry().GetAdjustValues() != null && this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1") ? this.adj1 : 25000.0;
      handle = new ShapeGeometry.AdjustHandle3(new ShapeGeometry.AdjustPoint(this.headLength / 12700.0, this.shaftTop / 12700.0, false), "Adj1", 0.0, this.maxAdjust1, value, this.m_shShape, true);
      handle.DefaultValue = 25000.0;
      this.m_shShape.GetGeometry().GetAdjustHandles().Add(handle);
      value = this.m_shShape.GetGeometry().GetAdjustValues() != null && this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj2") ? this.adj2 : 25000.0;
      handle = new ShapeGeometry.AdjustHandle3(new ShapeGeometry.AdjustPoint(this.l / 12700.0, this.headTop / 12700.0, false), "Adj2", 0.0, this.maxAdjust2, value, this.m_shShape, true);
      handle.DefaultValue = 25000.0;
      this.m_shShape.GetGeometry().GetAdjustHandles().Add(handle);
      value = this.m_shShape.GetGeometry().GetAdjustValues() != null && this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj3") ? this.adj3 : 25000.0;
      handle = new ShapeGeometry.AdjustHandle2(new ShapeGeometry.AdjustPoint(this.headLength / 12700.0, this.t / 12700.0, false), "Adj3", 0.0, this.maxAdjust3, value, this.m_shShape, false);
      handle.DefaultValue = 25000.0;
      this.m_shShape.GetGeometry().GetAdjustHandles().Add(handle);
      value = this.m_shShape.GetGeometry().GetAdjustValues() != null && this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj4") ? this.adj4 : 64977.0;
      handle = new ShapeGeometry.AdjustHandle2(new ShapeGeometry.AdjustPoint(this.boxLeft / 12700.0, this.b / 12700.0, false), "Adj4", 0.0, this.maxAdjust4, value, this.m_shShape, true);
      handle.DefaultValue = 64977.0;
      this.m_shShape.GetGeometry().GetAdjustHandles().Add(handle);
    }
    else
    {
      // Repositioning relies on the creation order above: index 0 is Adj1 through index 3 Adj4,
      // and all four must exist.
      this.m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(this.headLength / 12700.0, this.shaftTop / 12700.0, false));
      this.m_shShape.GetGeometry().GetAdjustHandles()[1].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(this.l / 12700.0, this.headTop / 12700.0, false));
      this.m_shShape.GetGeometry().GetAdjustHandles()[2].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(this.headLength / 12700.0, this.t / 12700.0, false));
      this.m_shShape.GetGeometry().GetAdjustHandles()[3].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(this.boxLeft / 12700.0, this.b / 12700.0, false));
    }
    // Cleared only after every ContainsKey check has read the adjust values.
    this.m_shShape.GetGeometry().SetAdjustValues(null);
    PathFigure figure;
    ShapeGeometry.ShapePath pathSegment;
    ShapeGeometry.ShapePath[] pathSegmentArray = new ShapeGeometry.ShapePath[1];
    PathGeometry pathGeometry1 = new PathGeometry();
    figure = DrawHelper.PathBegin();
    pathSegment = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.Normal);
    // The outline runs from (l, vc) through the upper head and shaft corners to the box spanning
    // boxLeft to r. It returns along the mirrored lower corners, and Close joins the last head
    // corner back to the start.
    DrawHelper.MoveTo(figure, this.l, this.vc, pathGeometry1, out figure);
    DrawHelper.LnTo(figure, this.headLength, this.headTop);
    DrawHelper.LnTo(figure, this.headLength, this.shaftTop);
    DrawHelper.LnTo(figure, this.boxLeft, this.shaftTop);
    DrawHelper.LnTo(figure, this.boxLeft, this.t);
    DrawHelper.LnTo(figure, this.r, this.t);
    DrawHelper.LnTo(figure, this.r, this.b);
    DrawHelper.LnTo(figure, this.boxLeft, this.b);
    DrawHelper.LnTo(figure, this.boxLeft, this.shaftBottom);
    DrawHelper.LnTo(figure, this.headLength, this.shaftBottom);
    DrawHelper.LnTo(figure, this.headLength, this.headBottom);
    DrawHelper.Close(figure);
    pathGeometry1.Figures.Add(figure);
    pathSegment.PathManager.Add(pathGeometry1);
    pathSegmentArray[0] = pathSegment;
    this.m_shShape.GetGeometry().SetPaths(pathSegmentArray);
  }
}
}
