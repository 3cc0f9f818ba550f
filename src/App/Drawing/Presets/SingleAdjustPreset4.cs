/*
 * Draws a five-point closed outline with one corner cut diagonally, the size of the cut following
 * a single adjust value. The constructor clears the handles and seeds adj at 16667.
 * CreateGraphicsPaths pins adj, derives the cut dx1, creates or moves the handle to (x1, t),
 * clears the adjust-value table and stores one path.
 */
#nullable disable
using System.Collections.Generic;
using System.Windows.Media;
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;

namespace App.Drawing.Presets
{
  internal class SingleAdjustPreset4 : ShapeObject
  {
    private double dx1, x1, it, ir;
    public SingleAdjustPreset4(Shape e)
    {
      m_shShape = e;
      m_shShape.GetGeometry().GetAdjustHandles().Clear();
      this.adj = Helper.FmlaLiteralValue(16667.0);
      base.SetLoadedAvLstValues(m_shShape);
    }

    internal override void CreateGraphicsPaths()
    {
      base.CreateBaseVariables(m_shShape);
      // Pinned to 0..50000, matching the handle. Example: ss = 60, r = 100 and 16667 give dx1 ≈ 10
      // and x1 ≈ 90; at 50000 dx1 = 30 and x1 = 70; at 0 the cut vanishes and the outline has four
      // distinct corners.
      double adjust = Helper.FmlaPinTo(0.0, this.adj, 50000.0);
      this.dx1 = Helper.FmlaMultiplyDivide(ss, adjust, 100000.0);
      this.x1 = Helper.FmlaAddSubtract(r, 0.0, this.dx1);
      this.it = Helper.FmlaMultiplyDivide(this.dx1, 1.0, 2.0);
      this.ir = Helper.FmlaAddDivide(this.x1, r, 2.0);
      // Handle 0 is created on the first build and moved on later ones; its x is x1, where the cut
      // meets the t edge.
      if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
      {
        double defaultValue = m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj") ? this.adj : 16667.0;
        AdjustObject adjustment = new ShapeGeometry.AdjustHandle2(new ShapeGeometry.AdjustPoint(this.x1 / 12700.0, t / 12700.0, false), "Adj", 0.0, 50000.0, defaultValue, m_shShape, true);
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
      DrawHelper.MoveTo(pathFigure, l, t, pathGeometry1, out figure);
      DrawHelper.LnTo(figure, this.x1, t);
      // The cut runs from (x1, t) to (r, dx1), across the corner between the t edge and the r
      // side.
      DrawHelper.LnTo(figure, r, this.dx1);
      DrawHelper.LnTo(figure, r, base.b);
      DrawHelper.LnTo(figure, l, base.b);
      DrawHelper.Close(figure);
      pathGeometry1.Figures.Add(figure);
      group.PathManager.Add(pathGeometry1);
      groups[0] = group;
      m_shShape.GetGeometry().SetPaths(groups);
    }
  }
}
