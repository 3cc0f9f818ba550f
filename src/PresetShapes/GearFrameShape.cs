/*
 * Builds the four drawing paths of a preset shape: a rectangle through l, t, r and b and, inside a
 * square box set by radius about hc and vc, a 19-vertex polygon icon. CreateGraphicsPaths calls
 * CreateBaseVariables, then computes the box edges. It then scales fixed numerators over a common
 * 21600 by iconSize and adds them to left and top, giving vertex columns x1 to x8 and rows y1 to
 * y9. Each path is its own PathGeometry in a ShapePath, and SetPaths installs the array. The
 * constructor empties the adjust handles, so the outline has no user-adjustable points.
 */
namespace PresetShapes
{
  using System.Windows;
  using System.Windows.Media;
  using NorvoZo.Drawing;
  using NorvoZo.WPF.Drawing;

  internal class GearFrameShape : ShapeObject
  {
    /// <summary>
    /// top, bottom, left and right are vc and hc moved by radius in each direction; the outline
    /// uses left, right and top directly and measures all other points from left and top.
    /// </summary>
    private double radius;
    private double top;
    private double bottom;
    private double left;
    private double right;
    /// <summary>
    /// iconSize takes ss at ratio 3/4 against 3/8 for radius, so it equals the distance from left
    /// to right; each offset is iconSize times its numerator over 21600.
    /// </summary>
    private double iconSize;
    private double xOffset1;
    private double xOffset2;
    private double xOffset3;
    private double xOffset4;
    private double xOffset5;
    private double xOffset6;
    private double xOffset7;
    private double xOffset8;
    private double yOffset1;
    private double yOffset2;
    private double yOffset3;
    private double yOffset4;
    private double yOffset5;
    private double yOffset6;
    private double yOffset7;
    private double yOffset8;
    private double yOffset9;
    private double x1;
    private double x2;
    private double x3;
    private double x4;
    private double x5;
    private double x6;
    private double x7;
    private double x8;
    private double y1;
    private double y2;
    private double y3;
    private double y4;
    private double y5;
    private double y6;
    private double y7;
    private double y8;
    private double y9;
    private double y10;

    /// <summary>
    /// Keeps the shape whose values CreateGraphicsPaths reads and whose paths it replaces.
    /// </summary>
    public GearFrameShape(Shape shape)
    {
      m_shShape = shape;
      // Clears any handles left from an earlier build; this shape adds none.
      m_shShape.GetGeometry().GetAdjustHandles().Clear();
    }

    internal override void CreateGraphicsPaths()
    {
      // Called before ss, hc, vc or the corner values are read, so the box and outline follow the
      // shape as it is at this call.
      base.CreateBaseVariables(m_shShape);
      this.radius = Helper.FmlaMultiplyDivide(this.ss, 3.0, 8.0);
      this.top = Helper.FmlaAddSubtract(this.vc, 0.0, this.radius);
      this.bottom = Helper.FmlaAddSubtract(this.vc, this.radius, 0.0);
      this.left = Helper.FmlaAddSubtract(this.hc, 0.0, this.radius);
      this.right = Helper.FmlaAddSubtract(this.hc, this.radius, 0.0);
      this.iconSize = Helper.FmlaMultiplyDivide(this.ss, 3.0, 4.0);
      // With iconSize 216, xOffset1 is 216 × 1455 / 21600 = 14.55 and xOffset8 is 216 × 20595 /
      // 21600 = 205.95, just short of 216; the outline's rightmost column therefore uses right
      // itself rather than an offset.
      this.xOffset1 = Helper.FmlaMultiplyDivide(this.iconSize, 1455.0, 21600.0);
      this.xOffset2 = Helper.FmlaMultiplyDivide(this.iconSize, 1905.0, 21600.0);
      this.xOffset3 = Helper.FmlaMultiplyDivide(this.iconSize, 2325.0, 21600.0);
      this.xOffset4 = Helper.FmlaMultiplyDivide(this.iconSize, 16155.0, 21600.0);
      this.xOffset5 = Helper.FmlaMultiplyDivide(this.iconSize, 17010.0, 21600.0);
      this.xOffset6 = Helper.FmlaMultiplyDivide(this.iconSize, 19335.0, 21600.0);
      this.xOffset7 = Helper.FmlaMultiplyDivide(this.iconSize, 19725.0, 21600.0);
      this.xOffset8 = Helper.FmlaMultiplyDivide(this.iconSize, 20595.0, 21600.0);
      // The row numerators rise from 5280 to 15592 in order, so for a positive iconSize y1 through
      // y9 run downward in that order, just as x1 through x8 run left to right.
      this.yOffset1 = Helper.FmlaMultiplyDivide(this.iconSize, 5280.0, 21600.0);
      this.yOffset2 = Helper.FmlaMultiplyDivide(this.iconSize, 5730.0, 21600.0);
      this.yOffset3 = Helper.FmlaMultiplyDivide(this.iconSize, 6630.0, 21600.0);
      this.yOffset4 = Helper.FmlaMultiplyDivide(this.iconSize, 7492.0, 21600.0);
      this.yOffset5 = Helper.FmlaMultiplyDivide(this.iconSize, 9067.0, 21600.0);
      this.yOffset6 = Helper.FmlaMultiplyDivide(this.iconSize, 9555.0, 21600.0);
      this.yOffset7 = Helper.FmlaMultiplyDivide(this.iconSize, 13342.0, 21600.0);
      this.yOffset8 = Helper.FmlaMultiplyDivide(this.iconSize, 14580.0, 21600.0);
      this.yOffset9 = Helper.FmlaMultiplyDivide(this.iconSize, 15592.0, 21600.0);
      // Absolute columns: left plus each horizontal offset.
      this.x1 = Helper.FmlaAddSubtract(this.left, this.xOffset1, 0.0);
      this.x2 = Helper.FmlaAddSubtract(this.left, this.xOffset2, 0.0);
      this.x3 = Helper.FmlaAddSubtract(this.left, this.xOffset3, 0.0);
      this.x4 = Helper.FmlaAddSubtract(this.left, this.xOffset4, 0.0);
      this.x5 = Helper.FmlaAddSubtract(this.left, this.xOffset5, 0.0);
      this.x6 = Helper.FmlaAddSubtract(this.left, this.xOffset6, 0.0);
      this.x7 = Helper.FmlaAddSubtract(this.left, this.xOffset7, 0.0);
      this.x8 = Helper.FmlaAddSubtract(this.left, this.xOffset8, 0.0);
      // Absolute rows: top plus each vertical offset.
      this.y1 = Helper.FmlaAddSubtract(this.top, this.yOffset1, 0.0);
      this.y2 = Helper.FmlaAddSubtract(this.top, this.yOffset2, 0.0);
      this.y3 = Helper.FmlaAddSubtract(this.top, this.yOffset3, 0.0);
      this.y4 = Helper.FmlaAddSubtract(this.top, this.yOffset4, 0.0);
      this.y5 = Helper.FmlaAddSubtract(this.top, this.yOffset5, 0.0);
      this.y6 = Helper.FmlaAddSubtract(this.top, this.yOffset6, 0.0);
      this.y7 = Helper.FmlaAddSubtract(this.top, this.yOffset7, 0.0);
      this.y8 = Helper.FmlaAddSubtract(this.top, this.yOffset8, 0.0);
      this.y9 = Helper.FmlaAddSubtract(this.top, this.yOffset9, 0.0);
      this.y10 = Helper.FmlaAddSubtract(this.top, this.x1, 0.0);
      // There are four slots: two paths passing false with Normal and Darken, then two passing
      // true with None.
      ShapeGeometry.ShapePath[] paths = new ShapeGeometry.ShapePath[4];
      PathGeometry geometry = new PathGeometry();
      PathFigure figure = DrawHelper.PathBegin();
      // The first path holds the rectangle and then the icon outline as a second subpath in the
      // same geometry.
      ShapeGeometry.ShapePath path = new ShapeGeometry.ShapePath(false, ShapeGeometry.PathSegmentKind.Normal);
      DrawHelper.MoveTo(figure, l, t, geometry, out figure);
      DrawHelper.LnTo(figure, r, t);
      DrawHelper.LnTo(figure, r, b);
      DrawHelper.LnTo(figure, l, b);
      DrawHelper.Close(figure);
      // The outline starts at left, y1 and runs down the left edge to y6. It crosses the bottom
      // from x3 to x5 at y9 (the lowest row) and climbs the right edge from y8 to y3. It then
      // returns along the top through x4 and x2 to x1, y1 before Close.
      DrawHelper.MoveTo(figure, this.left, this.y1, geometry, out figure);
      DrawHelper.LnTo(figure, this.left, this.y6);
      DrawHelper.LnTo(figure, this.x1, this.y6);
      DrawHelper.LnTo(figure, this.x2, this.y5);
      DrawHelper.LnTo(figure, this.x3, this.y5);
      DrawHelper.LnTo(figure, this.x3, this.y9);
      DrawHelper.LnTo(figure, this.x5, this.y9);
      DrawHelper.LnTo(figure, this.x5, this.y7);
      DrawHelper.LnTo(figure, this.x6, this.y7);
      DrawHelper.LnTo(figure, this.x8, this.y8);
      DrawHelper.LnTo(figure, this.right, this.y8);
      DrawHelper.LnTo(figure, this.right, this.y3);
      DrawHelper.LnTo(figure, this.x8, this.y3);
      DrawHelper.LnTo(figure, this.x7, this.y4);
      DrawHelper.LnTo(figure, this.x5, this.y4);
      DrawHelper.LnTo(figure, this.x5, this.y3);
      DrawHelper.LnTo(figure, this.x4, this.y2);
      DrawHelper.LnTo(figure, this.x2, this.y2);
      DrawHelper.LnTo(figure, this.x1, this.y1);
      DrawHelper.Close(figure);
      // Only the current figure is added explicitly; the rectangle subpath reaches the geometry
      // only through the argument given to the second MoveTo.
      geometry.Figures.Add(figure);
      path.PathManager.Add(geometry);
      paths[0] = path;
      geometry = new PathGeometry();
      figure = DrawHelper.PathBegin();
      // The Darken path holds the icon outline alone, without the rectangle, in the same vertex
      // order as path 0.
      path = new ShapeGeometry.ShapePath(false, ShapeGeometry.PathSegmentKind.Darken);
      DrawHelper.MoveTo(figure, this.left, this.y1, geometry, out figure);
      DrawHelper.LnTo(figure, this.left, this.y6);
      DrawHelper.LnTo(figure, this.x1, this.y6);
      DrawHelper.LnTo(figure, this.x2, this.y5);
      DrawHelper.LnTo(figure, this.x3, this.y5);
      DrawHelper.LnTo(figure, this.x3, this.y9);
      DrawHelper.LnTo(figure, this.x5, this.y9);
      DrawHelper.LnTo(figure, this.x5, this.y7);
      DrawHelper.LnTo(figure, this.x6, this.y7);
      DrawHelper.LnTo(figure, this.x8, this.y8);
      DrawHelper.LnTo(figure, this.right, this.y8);
      DrawHelper.LnTo(figure, this.right, this.y3);
      DrawHelper.LnTo(figure, this.x8, this.y3);
      DrawHelper.LnTo(figure, this.x7, this.y4);
      DrawHelper.LnTo(figure, this.x5, this.y4);
      DrawHelper.LnTo(figure, this.x5, this.y3);
      DrawHelper.LnTo(figure, this.x4, this.y2);
      DrawHelper.LnTo(figure, this.x2, this.y2);
      DrawHelper.LnTo(figure, this.x1, this.y1);
      DrawHelper.Close(figure);
      geometry.Figures.Add(figure);
      path.PathManager.Add(geometry);
      paths[1] = path;
      geometry = new PathGeometry();
      figure = DrawHelper.PathBegin();
      // This path, passing true with None, uses the same 19 vertices traced in the opposite
      // direction from the same start, going first along the top to x1, y1 instead of down the
      // left edge.
      path = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.None);
      DrawHelper.MoveTo(figure, this.left, this.y1, geometry, out figure);
      DrawHelper.LnTo(figure, this.x1, this.y1);
      DrawHelper.LnTo(figure, this.x2, this.y2);
      DrawHelper.LnTo(figure, this.x4, this.y2);
      DrawHelper.LnTo(figure, this.x5, this.y3);
      DrawHelper.LnTo(figure, this.x5, this.y4);
      DrawHelper.LnTo(figure, this.x7, this.y4);
      DrawHelper.LnTo(figure, this.x8, this.y3);
      DrawHelper.LnTo(figure, this.right, this.y3);
      DrawHelper.LnTo(figure, this.right, this.y8);
      DrawHelper.LnTo(figure, this.x8, this.y8);
      DrawHelper.LnTo(figure, this.x6, this.y7);
      DrawHelper.LnTo(figure, this.x5, this.y7);
      DrawHelper.LnTo(figure, this.x5, this.y9);
      DrawHelper.LnTo(figure, this.x3, this.y9);
      DrawHelper.LnTo(figure, this.x3, this.y5);
      DrawHelper.LnTo(figure, this.x2, this.y5);
      DrawHelper.LnTo(figure, this.x1, this.y6);
      DrawHelper.LnTo(figure, this.left, this.y6);
      DrawHelper.Close(figure);
      geometry.Figures.Add(figure);
      path.PathManager.Add(geometry);
      paths[2] = path;
      geometry = new PathGeometry();
      figure = DrawHelper.PathBegin();
      // The last path is the bare rectangle, with the same corners as the first subpath of path 0.
      path = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.None);
      DrawHelper.MoveTo(figure, l, t, geometry, out figure);
      DrawHelper.LnTo(figure, r, t);
      DrawHelper.LnTo(figure, r, b);
      DrawHelper.LnTo(figure, l, b);
      DrawHelper.Close(figure);
      geometry.Figures.Add(figure);
      path.PathManager.Add(geometry);
      paths[3] = path;
      // Every slot is filled above, and all four paths are installed in one call.
      m_shShape.GetGeometry().SetPaths(paths);
    }
  }

}
