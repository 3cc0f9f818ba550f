/*
 * Builds the five drawing paths of a preset shape: a rectangle through l, t, r and b, a circle
 * about hc and vc, and inside the circle a small dot above a stem-and-foot glyph.
 * CreateGraphicsPaths calls CreateBaseVariables, derives every coordinate from ss, hc and vc into
 * the private fields, then draws each path as its own PathGeometry wrapped in a ShapePath.
 * SetPaths replaces the shape's paths with the finished array, so each call rebuilds the whole
 * drawing from current values.
 */
namespace PresetShapes
{
  using System.Windows;
  using System.Windows.Media;
  using NorvoZo.Drawing;
  using NorvoZo.WPF.Drawing;

  internal class BevelFrameShape : ShapeObject
  {
    /// <summary>
    /// circleTop and circleLeft are vc and hc moved back by radius; they are the origin for every
    /// icon coordinate below.
    /// </summary>
    private double radius;
    private double circleTop;
    private double circleLeft;
    /// <summary>
    /// iconSize takes ss at ratio 3/4, twice the 3/8 used for radius, so the icon box spans the
    /// circle's diameter; the offsets below are sixteenths and thirty-seconds of it.
    /// </summary>
    private double iconSize;
    private double dotOffset;
    private double serifOffset;
    private double serifBottomOffset;
    private double stemLeftOffset;
    private double stemRightOffset;
    private double baseRightOffset;
    private double baseTopOffset;
    private double baseBottomOffset;
    private double dotTop;
    private double serifTop;
    private double serifBottom;
    private double baseTop;
    private double baseBottom;
    private double baseLeft;
    private double stemLeft;
    private double stemRight;
    private double baseRight;
    private double dotRadius;

    /// <summary>
    /// Keeps the shape that CreateGraphicsPaths reads through CreateBaseVariables and overwrites
    /// through SetPaths.
    /// </summary>
    public BevelFrameShape(Shape shape)
    {
      m_shShape = shape;
      // Clears any handles left from an earlier build; this shape adds none.
      m_shShape.GetGeometry().GetAdjustHandles().Clear();
    }

    internal override void CreateGraphicsPaths()
    {
      // Called before any inherited value such as ss, hc or vc is read, so every coordinate below
      // comes from the shape as it stands at this call.
      base.CreateBaseVariables(m_shShape);
      this.radius = Helper.FmlaMultiplyDivide(this.ss, 3.0, 8.0);
      this.circleTop = Helper.FmlaAddSubtract(this.vc, 0.0, this.radius);
      this.circleLeft = Helper.FmlaAddSubtract(this.hc, 0.0, this.radius);
      this.iconSize = Helper.FmlaMultiplyDivide(this.ss, 3.0, 4.0);
      // The dot starts at 1/32 of iconSize and dotRadius is 3/32, so it reaches down to 7/32,
      // clear of the glyph, which starts at 10/32.
      this.dotOffset = Helper.FmlaMultiplyDivide(this.iconSize, 1.0, 32.0);
      // Glyph rows: serifTop at 5/16 (10/32) and serifBottom at 3/8 (12/32) bound the flag at the
      // stem's top, and baseTop at 13/16 and baseBottom at 7/8 bound the foot.
      this.serifOffset = Helper.FmlaMultiplyDivide(this.iconSize, 5.0, 16.0);
      this.serifBottomOffset = Helper.FmlaMultiplyDivide(this.iconSize, 3.0, 8.0);
      // The stem sits at 13/32 and 19/32 and the foot at 10/32 and 22/32, so both pairs are
      // symmetric about 16/32 and the glyph centres on hc.
      this.stemLeftOffset = Helper.FmlaMultiplyDivide(this.iconSize, 13.0, 32.0);
      this.stemRightOffset = Helper.FmlaMultiplyDivide(this.iconSize, 19.0, 32.0);
      this.baseRightOffset = Helper.FmlaMultiplyDivide(this.iconSize, 11.0, 16.0);
      this.baseTopOffset = Helper.FmlaMultiplyDivide(this.iconSize, 13.0, 16.0);
      this.baseBottomOffset = Helper.FmlaMultiplyDivide(this.iconSize, 7.0, 8.0);
      this.dotTop = Helper.FmlaAddSubtract(this.circleTop, this.dotOffset, 0.0);
      this.serifTop = Helper.FmlaAddSubtract(this.circleTop, this.serifOffset, 0.0);
      this.serifBottom = Helper.FmlaAddSubtract(this.circleTop, this.serifBottomOffset, 0.0);
      this.baseTop = Helper.FmlaAddSubtract(this.circleTop, this.baseTopOffset, 0.0);
      this.baseBottom = Helper.FmlaAddSubtract(this.circleTop, this.baseBottomOffset, 0.0);
      this.baseLeft = Helper.FmlaAddSubtract(this.circleLeft, this.serifOffset, 0.0);
      this.stemLeft = Helper.FmlaAddSubtract(this.circleLeft, this.stemLeftOffset, 0.0);
      this.stemRight = Helper.FmlaAddSubtract(this.circleLeft, this.stemRightOffset, 0.0);
      this.baseRight = Helper.FmlaAddSubtract(this.circleLeft, this.baseRightOffset, 0.0);
      this.dotRadius = Helper.FmlaMultiplyDivide(this.iconSize, 3.0, 32.0);
      ShapeGeometry.ShapePath[] paths = new ShapeGeometry.ShapePath[5];
      PathGeometry geometry = new PathGeometry();
      PathFigure figure = DrawHelper.PathBegin();
      ShapeGeometry.ShapePath path = new ShapeGeometry.ShapePath(false, ShapeGeometry.PathSegmentKind.Normal);
      ShapeGeometry.AdjustPoint point = DrawHelper.MoveTo(figure, l, t, geometry, out figure);
      point = DrawHelper.LnTo(figure, r, t);
      point = DrawHelper.LnTo(figure, r, b);
      point = DrawHelper.LnTo(figure, l, b);
      DrawHelper.Close(figure);
      // The second subpath of the same Normal path is the circle, begun at its top point, so the
      // rectangle and circle share one geometry.
      point = DrawHelper.MoveTo(figure, this.hc, this.circleTop, geometry, out figure);
      // ArcTo starts from the point MoveTo returned, with the start angle _3cd4 and sweep
      // 21600000.0 that every arc here uses.
      point = DrawHelper.ArcTo(figure, this.radius, this.radius, _3cd4, 21600000.0, point);
      DrawHelper.Close(figure);
      // Only the current figure is added by Figures.Add; earlier subpaths reach the geometry only
      // through the argument passed to each MoveTo.
      geometry.Figures.Add(figure);
      path.PathManager.Add(geometry);
      paths[0] = path;
      geometry = new PathGeometry();
      figure = DrawHelper.PathBegin();
      path = new ShapeGeometry.ShapePath(false, ShapeGeometry.PathSegmentKind.Darken);
      point = DrawHelper.MoveTo(figure, this.hc, this.circleTop, geometry, out figure);
      point = DrawHelper.ArcTo(figure, this.radius, this.radius, _3cd4, 21600000.0, point);
      DrawHelper.Close(figure);
      point = DrawHelper.MoveTo(figure, this.hc, this.dotTop, geometry, out figure);
      point = DrawHelper.ArcTo(figure, this.dotRadius, this.dotRadius, _3cd4, 21600000.0, point);
      // A ten-vertex outline runs down the flag, in to the stem, down to the foot, across the
      // foot, up, and in to stemRight before Close.
      point = DrawHelper.MoveTo(figure, this.baseLeft, this.serifTop, geometry, out figure);
      point = DrawHelper.LnTo(figure, this.baseLeft, this.serifBottom);
      point = DrawHelper.LnTo(figure, this.stemLeft, this.serifBottom);
      point = DrawHelper.LnTo(figure, this.stemLeft, this.baseTop);
      point = DrawHelper.LnTo(figure, this.baseLeft, this.baseTop);
      point = DrawHelper.LnTo(figure, this.baseLeft, this.baseBottom);
      point = DrawHelper.LnTo(figure, this.baseRight, this.baseBottom);
      point = DrawHelper.LnTo(figure, this.baseRight, this.baseTop);
      point = DrawHelper.LnTo(figure, this.stemRight, this.baseTop);
      point = DrawHelper.LnTo(figure, this.stemRight, this.serifTop);
      DrawHelper.Close(figure);
      geometry.Figures.Add(figure);
      path.PathManager.Add(geometry);
      paths[1] = path;
      geometry = new PathGeometry();
      figure = DrawHelper.PathBegin();
      // The Lighten path has no circle; it holds the dot and the same ten glyph vertices traced in
      // reverse from the same start.
      path = new ShapeGeometry.ShapePath(false, ShapeGeometry.PathSegmentKind.Lighten);
      point = DrawHelper.MoveTo(figure, this.hc, this.dotTop, geometry, out figure);
      point = DrawHelper.ArcTo(figure, this.dotRadius, this.dotRadius, _3cd4, 21600000.0, point);
      point = DrawHelper.MoveTo(figure, this.baseLeft, this.serifTop, geometry, out figure);
      point = DrawHelper.LnTo(figure, this.stemRight, this.serifTop);
      point = DrawHelper.LnTo(figure, this.stemRight, this.baseTop);
      point = DrawHelper.LnTo(figure, this.baseRight, this.baseTop);
      point = DrawHelper.LnTo(figure, this.baseRight, this.baseBottom);
      point = DrawHelper.LnTo(figure, this.baseLeft, this.baseBottom);
      point = DrawHelper.LnTo(figure, this.baseLeft, this.baseTop);
      point = DrawHelper.LnTo(figure, this.stemLeft, this.baseTop);
      point = DrawHelper.LnTo(figure, this.stemLeft, this.serifBottom);
      point = DrawHelper.LnTo(figure, this.baseLeft, this.serifBottom);
      DrawHelper.Close(figure);
      geometry.Figures.Add(figure);
      path.PathManager.Add(geometry);
      paths[2] = path;
      geometry = new PathGeometry();
      figure = DrawHelper.PathBegin();
      // The last two paths pass true with kind None; this one repeats the circle, the dot and the
      // reverse-traced glyph.
      path = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.None);
      point = DrawHelper.MoveTo(figure, this.hc, this.circleTop, geometry, out figure);
      point = DrawHelper.ArcTo(figure, this.radius, this.radius, _3cd4, 21600000.0, point);
      DrawHelper.Close(figure);
      point = DrawHelper.MoveTo(figure, this.hc, this.dotTop, geometry, out figure);
      point = DrawHelper.ArcTo(figure, this.dotRadius, this.dotRadius, _3cd4, 21600000.0, point);
      point = DrawHelper.MoveTo(figure, this.baseLeft, this.serifTop, geometry, out figure);
      point = DrawHelper.LnTo(figure, this.stemRight, this.serifTop);
      point = DrawHelper.LnTo(figure, this.stemRight, this.baseTop);
      point = DrawHelper.LnTo(figure, this.baseRight, this.baseTop);
      point = DrawHelper.LnTo(figure, this.baseRight, this.baseBottom);
      point = DrawHelper.LnTo(figure, this.baseLeft, this.baseBottom);
      point = DrawHelper.LnTo(figure, this.baseLeft, this.baseTop);
      point = DrawHelper.LnTo(figure, this.stemLeft, this.baseTop);
      point = DrawHelper.LnTo(figure, this.stemLeft, this.serifBottom);
      point = DrawHelper.LnTo(figure, this.baseLeft, this.serifBottom);
      DrawHelper.Close(figure);
      geometry.Figures.Add(figure);
      path.PathManager.Add(geometry);
      paths[3] = path;
      geometry = new PathGeometry();
      figure = DrawHelper.PathBegin();
      path = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.None);
      point = DrawHelper.MoveTo(figure, l, t, geometry, out figure);
      point = DrawHelper.LnTo(figure, r, t);
      point = DrawHelper.LnTo(figure, r, b);
      point = DrawHelper.LnTo(figure, l, b);
      DrawHelper.Close(figure);
      geometry.Figures.Add(figure);
      path.PathManager.Add(geometry);
      paths[4] = path;
      // All five slots are filled above, and they replace the shape's paths in one call.
      m_shShape.GetGeometry().SetPaths(paths);
    }
  }

}
