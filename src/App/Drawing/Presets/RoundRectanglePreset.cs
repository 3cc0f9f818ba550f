/*
 * Draws a closed outline of four arcs of radius x1 joined by straight lines, so the corner
 * rounding follows one adjust value. The constructor clears the handles and seeds adj at 16667.
 * CreateGraphicsPaths pins adj, derives x1, creates or moves the single handle to (x1, t), clears
 * the adjust-value table and stores one path.
 */
#nullable disable
using System.Collections.Generic;
using System.Windows.Media;
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;

namespace App.Drawing.Presets
{
  internal class RoundRectanglePreset : ShapeObject
  {
    private double x1, x2, y2, il, ir, ib;
    public RoundRectanglePreset(Shape e)
    {
      m_shShape = e;
      m_shShape.GetGeometry().GetAdjustHandles().Clear();
      this.adj = Helper.FmlaLiteralValue(16667.0);
      base.SetLoadedAvLstValues(m_shShape);
    }

    internal override void CreateGraphicsPaths()
    {
      base.CreateBaseVariables(m_shShape);
      // Pinned to 0..50000, so x1 is at most half of ss. Example: ss = 120 with the default 16667
      // gives x1 ≈ 20.0; at 0 every arc has zero radius and x2, y2 fall on r and b.
      double adjust = Helper.FmlaPinTo(0.0, this.adj, 50000.0);
      this.x1 = Helper.FmlaMultiplyDivide(ss, adjust, 100000.0);
      this.x2 = Helper.FmlaAddSubtract(r, 0.0, this.x1);
      this.y2 = Helper.FmlaAddSubtract(base.b, 0.0, this.x1);
      this.il = Helper.FmlaMultiplyDivide(this.x1, 29289.0, 100000.0);
      this.ir = Helper.FmlaAddSubtract(r, 0.0, this.il);
      this.ib = Helper.FmlaAddSubtract(base.b, 0.0, this.il);
      // The first build creates the handle; later builds move handle 0 to (x1, t), so its x tracks
      // the radius while its y stays on t.
      if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
      {
        // A saved "adj" entry wins over the 16667 literal.
        double defaultValue = m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj") ? this.adj : 16667.0;
        AdjustObject adjustment = new ShapeGeometry.AdjustHandle2(new ShapeGeometry.AdjustPoint(this.x1 / 12700.0, t / 12700.0, false), "Adj", 0.0, 50000.0, defaultValue, m_shShape, false);
        adjustment.DefaultValue = 16667.0;
        m_shShape.GetGeometry().GetAdjustHandles().Add(adjustment);
      }
      else
        m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(this.x1 / 12700.0, t / 12700.0, false));
      m_shShape.GetGeometry().SetAdjustValues(null);
      ShapeGeometry.ShapePath[] groups = new ShapeGeometry.ShapePath[1];
      PathGeometry pathGeometry1 = new PathGeometry();
      PathFigure pathFigure = DrawHelper.PathBegin();
      PathFigure figure = DrawHelper.PathBegin();
      ShapeGeometry.ShapePath group = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.Normal);
      // Starting at (l, x1), each arc of radius x1 sweeps cd4, starting in turn at cd2, _3cd4, 0
      // and cd4, and straight lines run between them to (x2, t), (r, y2) and (x1, b).
      ShapeGeometry.AdjustPoint lastPoint = DrawHelper.MoveTo(pathFigure, l, this.x1, pathGeometry1, out figure);
      lastPoint = DrawHelper.ArcTo(figure, this.x1, this.x1, base.cd2, base.cd4, lastPoint);
      lastPoint = DrawHelper.LnTo(figure, this.x2, t);
      lastPoint = DrawHelper.ArcTo(figure, this.x1, this.x1, base._3cd4, base.cd4, lastPoint);
      lastPoint = DrawHelper.LnTo(figure, r, this.y2);
      lastPoint = DrawHelper.ArcTo(figure, this.x1, this.x1, 0.0, base.cd4, lastPoint);
      lastPoint = DrawHelper.LnTo(figure, this.x1, base.b);
      lastPoint = DrawHelper.ArcTo(figure, this.x1, this.x1, base.cd4, base.cd4, lastPoint);
      DrawHelper.Close(figure);
      pathGeometry1.Figures.Add(figure);
      group.PathManager.Add(pathGeometry1);
      groups[0] = group;
      m_shShape.GetGeometry().SetPaths(groups);
    }
  }
}
