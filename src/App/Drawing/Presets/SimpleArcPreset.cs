/*
 * Draws one closed three-point figure, (l, b) to (l, t) to (r, b), with no adjust value and no
 * handles: the constructor empties the handle list and nothing here adds to it.
 */
#nullable disable
using System.Windows.Media;
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;

namespace App.Drawing.Presets
{
  internal class SimpleArcPreset : ShapeObject
  {
    private double ir, ib;
    public SimpleArcPreset(Shape e)
    {
      m_shShape = e;
      m_shShape.GetGeometry().GetAdjustHandles().Clear();
    }

    internal override void CreateGraphicsPaths()
    {
      base.CreateBaseVariables(m_shShape);
      this.ir = Helper.FmlaMultiplyDivide(this.w, 7.0, 12.0);
      this.ib = Helper.FmlaMultiplyDivide(this.h, 11.0, 12.0);
      ShapeGeometry.ShapePath[] groups = new ShapeGeometry.ShapePath[1];
      PathGeometry pathGeometry1 = new PathGeometry();
      PathFigure pathFigure = DrawHelper.PathBegin();
      PathFigure figure = DrawHelper.PathBegin();
      ShapeGeometry.ShapePath group = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.Normal);
      // The first and second points share l and the first and third share b, so the outline is a
      // right triangle with its right angle at (l, b).
      DrawHelper.MoveTo(pathFigure, l, this.b, pathGeometry1, out figure);
      DrawHelper.LnTo(figure, l, t);
      DrawHelper.LnTo(figure, r, this.b);
      DrawHelper.Close(figure);
      pathGeometry1.Figures.Add(figure);
      group.PathManager.Add(pathGeometry1);
      groups[0] = group;
      m_shShape.GetGeometry().SetPaths(groups);
    }
  }
}
