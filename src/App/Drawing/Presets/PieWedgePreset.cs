/*
 * Builds a face-like figure from one adjust value: a closed outer ellipse, two small ellipses
 * starting at (x2, y1) and (x3, y1), and a quadratic curve below them whose bend follows the
 * adjust value. The constructor empties the adjust-handle list and seeds adj before
 * SetLoadedAvLstValues runs. CreateGraphicsPaths then derives every coordinate, creates or
 * repositions the single handle, drops the adjust-value table and passes four paths to SetPaths.
 */
#nullable disable
using System.Collections.Generic;
using System.Windows.Media;
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;

namespace App.Drawing.Presets
{
  internal class PieWedgePreset : ShapeObject
  {
    private double x1, x2, x3, x4, y1, y3, dy2, y2, y4, dy3, y5, idx, idy, il, ir, it, ib;
    public PieWedgePreset(Shape e)
    {
      m_shShape = e;
      m_shShape.GetGeometry().GetAdjustHandles().Clear();
      // SetLoadedAvLstValues runs after this literal, so anything it assigns to adj takes
      // precedence over 4653.
      this.adj = Helper.FmlaLiteralValue(4653.0);
      base.SetLoadedAvLstValues(m_shShape);
    }

    internal override void CreateGraphicsPaths()
    {
      base.CreateBaseVariables(m_shShape);
      // The working value is pinned to -4653..4653, the same range the handle gets below, so
      // negative values are allowed and flip the direction of the curve.
      double adjust = Helper.FmlaPinTo(-4653.0, this.adj, 4653.0);
      this.x1 = Helper.FmlaMultiplyDivide(this.w, 4969.0, 21699.0);
      this.x2 = Helper.FmlaMultiplyDivide(this.w, 6215.0, 21600.0);
      this.x3 = Helper.FmlaMultiplyDivide(this.w, 13135.0, 21600.0);
      this.x4 = Helper.FmlaMultiplyDivide(this.w, 16640.0, 21600.0);
      this.y1 = Helper.FmlaMultiplyDivide(base.h, 7570.0, 21600.0);
      this.y3 = Helper.FmlaMultiplyDivide(base.h, 16515.0, 21600.0);
      // The curve's end points sit at y2 = y3 - dy2 and its control point at y5 = y3 + 3·dy2,
      // because dy3 is twice dy2. Example with h = 21600 and adjust 4653: dy2 ≈ 1005 and y3 =
      // 16515, so y2 ≈ 15510, y4 ≈ 17520 and y5 ≈ 19530, putting the control point at a larger y
      // than the ends; with -4653 it lands on the other side.
      this.dy2 = Helper.FmlaMultiplyDivide(base.h, adjust, 100000.0);
      this.y2 = Helper.FmlaAddSubtract(this.y3, 0.0, this.dy2);
      this.y4 = Helper.FmlaAddSubtract(this.y3, this.dy2, 0.0);
      this.dy3 = Helper.FmlaMultiplyDivide(base.h, adjust, 50000.0);
      this.y5 = Helper.FmlaAddSubtract(this.y4, this.dy3, 0.0);
      this.idx = Helper.FmlaCosine(this.wd2, 2700000.0);
      this.idy = Helper.FmlaSine(base.hd2, 2700000.0);
      this.il = Helper.FmlaAddSubtract(base.hc, 0.0, this.idx);
      this.ir = Helper.FmlaAddSubtract(base.hc, this.idx, 0.0);
      this.it = Helper.FmlaAddSubtract(vc, 0.0, this.idy);
      this.ib = Helper.FmlaAddSubtract(vc, this.idy, 0.0);
      // Both eye radii use the same 1125/21600 fraction of their own dimension, so the small
      // ellipses stretch with the shape.
      double eyeRadiusX = Helper.FmlaMultiplyDivide(this.w, 1125.0, 21600.0);
      double eyeRadiusY = Helper.FmlaMultiplyDivide(base.h, 1125.0, 21600.0);
      // The constructor cleared the handle list, so the first build creates the handle, and later
      // builds that find it present move handle 0 to (hc, y4), which follows the adjust value
      // through y4.
      if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
      {
        // A saved "adj" entry makes the handle start at the loaded value; otherwise it starts at
        // 4653.
        double defaultValue = m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj") ? this.adj : 4653.0;
        // Handle coordinates are divided by 12700 while the path points below are not.
        AdjustObject adjustment = new ShapeGeometry.AdjustHandle3(new ShapeGeometry.AdjustPoint(base.hc / 12700.0, this.y4 / 12700.0, false), "Adj", -4653.0, 4653.0, defaultValue, m_shShape, false);
        adjustment.DefaultValue = 4653.0;
        m_shShape.GetGeometry().GetAdjustHandles().Add(adjustment);
      }
      else
        m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(base.hc / 12700.0, this.y4 / 12700.0, false));
      // The table is cleared after the ContainsKey check above has used it.
      m_shShape.GetGeometry().SetAdjustValues(null);
      // Four paths go to SetPaths in this order: outer ellipse, eyes with DarkenLess, curve, and
      // outer ellipse again.
      ShapeGeometry.ShapePath[] groups = new ShapeGeometry.ShapePath[4];
      PathGeometry pathGeometry1 = new PathGeometry();
      PathFigure pathFigure1 = DrawHelper.PathBegin();
      PathFigure figure = DrawHelper.PathBegin();
      ShapeGeometry.ShapePath group = new ShapeGeometry.ShapePath(false, ShapeGeometry.PathSegmentKind.Normal);
      // The outline starts at (l, vc) with radii wd2 and hd2, start angle cd2 and sweep 21600000,
      // and is closed.
      ShapeGeometry.AdjustPoint lastPoint = DrawHelper.MoveTo(pathFigure1, l, vc, pathGeometry1, out figure);
      lastPoint = DrawHelper.ArcTo(figure, this.wd2, base.hd2, base.cd2, 21600000.0, lastPoint);
      DrawHelper.Close(figure);
      pathGeometry1.Figures.Add(figure);
      group.PathManager.Add(pathGeometry1);
      groups[0] = group;
      pathGeometry1 = new PathGeometry();
      figure = DrawHelper.PathBegin();
      group = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.DarkenLess);
      // Each eye is its own MoveTo plus arc on the same geometry, with shared radii; the figure
      // from the second MoveTo is the one added at the end.
      lastPoint = DrawHelper.MoveTo(figure, this.x2, this.y1, pathGeometry1, out figure);
      lastPoint = DrawHelper.ArcTo(figure, eyeRadiusX, eyeRadiusY, base.cd2, 21600000.0, lastPoint);
      lastPoint = DrawHelper.MoveTo(figure, this.x3, this.y1, pathGeometry1, out figure);
      lastPoint = DrawHelper.ArcTo(figure, eyeRadiusX, eyeRadiusY, base.cd2, 21600000.0, lastPoint);
      pathGeometry1.Figures.Add(figure);
      group.PathManager.Add(pathGeometry1);
      groups[1] = group;
      pathGeometry1 = new PathGeometry();
      figure = DrawHelper.PathBegin();
      group = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.None);
      // The curve runs from (x1, y2) to (x4, y2) through control point (hc, y5); ipt2 and ipt3 are
      // base-class members overwritten on every build.
      lastPoint = DrawHelper.MoveTo(figure, this.x1, this.y2, pathGeometry1, out figure);
      ipt2 = new ShapeGeometry.AdjustPoint(base.hc, this.y5, true);
      ipt3 = new ShapeGeometry.AdjustPoint(this.x4, this.y2, true);
      lastPoint = DrawHelper.QuadBezTo(figure, ipt2, ipt3);
      pathGeometry1.Figures.Add(figure);
      group.PathManager.Add(pathGeometry1);
      groups[2] = group;
      pathGeometry1 = new PathGeometry();
      figure = DrawHelper.PathBegin();
      group = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.None);
      // The outer ellipse is drawn again as the last path, with flags (true, None) instead of the
      // first path's (false, Normal).
      lastPoint = DrawHelper.MoveTo(figure, l, vc, pathGeometry1, out figure);
      lastPoint = DrawHelper.ArcTo(figure, this.wd2, base.hd2, base.cd2, 21600000.0, lastPoint);
      DrawHelper.Close(figure);
      pathGeometry1.Figures.Add(figure);
      group.PathManager.Add(pathGeometry1);
      groups[3] = group;
      m_shShape.GetGeometry().SetPaths(groups);
    }
  }
}
