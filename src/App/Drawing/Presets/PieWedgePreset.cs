#nullable disable
using System.Collections.Generic;
using System.Windows.Media;
using NorvoZo.Drawing;

namespace App.Drawing.Presets
{
  /// <summary>
  /// Smiley face with one adjustment, "adj", which ranges from -4653 to 4653 and controls mouth
  /// curvature. Negative values turn the smile into a frown.
  /// </summary>
  internal class PieWedgePreset : PresetShapeBase
  {
    public PieWedgePreset(Shape e)
    {
      __n595c7b38217c1132528da2a7 = e;
      __n595c7b38217c1132528da2a7.ᜀ().ᜀ().Clear();
      this.ᜩ = GeometryMath.ᜂ(4653.0);
      base.ᜁ(__n595c7b38217c1132528da2a7);
    }

    internal override void Build()
    {
      base.ᜀ(__n595c7b38217c1132528da2a7);
      // The clamp is symmetric around zero, so zero gives a flat mouth.
      double adjust = GeometryMath.ᜆ(-4653.0, this.ᜩ, 4653.0);
      // Eye and mouth positions are fixed fractions of a 21600-unit design grid. 4969 is divided
      // by 21699 here, not 21600 as the other guides are.
      this.ᜁ = GeometryMath.ᜀ(this.ᜟ, 4969.0, 21699.0);
      this.ᜂ = GeometryMath.ᜀ(this.ᜟ, 6215.0, 21600.0);
      this.ᜃ = GeometryMath.ᜀ(this.ᜟ, 13135.0, 21600.0);
      this.ᜄ = GeometryMath.ᜀ(this.ᜟ, 16640.0, 21600.0);
      this.ᜅ = GeometryMath.ᜀ(base.ᜈ, 7570.0, 21600.0);
      this.ᜆ = GeometryMath.ᜀ(base.ᜈ, 16515.0, 21600.0);
      // The mouth offset is the adjustment times the height divided by 100000. For example, a
      // height of 21600 at the maximum 4653 gives about 1005.
      this.ᜇ = GeometryMath.ᜀ(base.ᜈ, adjust, 100000.0);
      this.ᜈ = GeometryMath.ᜁ(this.ᜆ, 0.0, this.ᜇ);
      this.ᜉ = GeometryMath.ᜁ(this.ᜆ, this.ᜇ, 0.0);
      // Dividing by 50000 gives twice the offset above. This control point keeps the curve's apex
      // at the adjusted depth.
      this.ᜊ = GeometryMath.ᜀ(base.ᜈ, adjust, 50000.0);
      this.ᜋ = GeometryMath.ᜁ(this.ᜉ, this.ᜊ, 0.0);
      // 2700000 is 45° in 60000ths of a degree. These are the face-circle points on the diagonals.
      this.ᜌ = GeometryMath.ᜁ(this.ᜠ, 2700000.0);
      this.ᜍ = GeometryMath.ᜄ(base.ᜊ, 2700000.0);
      this.ᜎ = GeometryMath.ᜁ(base.ᜉ, 0.0, this.ᜌ);
      this.ᜏ = GeometryMath.ᜁ(base.ᜉ, this.ᜌ, 0.0);
      this.ᜐ = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, 0.0, this.ᜍ);
      this.ᜑ = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, this.ᜍ, 0.0);
      double eyeRadiusX = GeometryMath.ᜀ(this.ᜟ, 1125.0, 21600.0);
      double eyeRadiusY = GeometryMath.ᜀ(base.ᜈ, 1125.0, 21600.0);
      // The handle is created on the first build only, and later builds move it.
      if (__n595c7b38217c1132528da2a7.ᜀ().ᜀ().Count == 0)
      {
        double defaultValue = __n595c7b38217c1132528da2a7.ᜀ().ᜀ() != null && __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ContainsKey("adj") ? this.ᜩ : 4653.0;
        // The handle sits on the horizontal centre at the mouth's adjusted height.
        ShapeAdjustment adjustment = new AngleAdjustHandle(new ShapePoint(base.ᜉ / 12700.0, this.ᜉ / 12700.0, false), "Adj", -4653.0, 4653.0, defaultValue, __n595c7b38217c1132528da2a7, false);
        adjustment.ᜀ(4653.0);
        __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(adjustment);
      }
      else
        __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(0).ᜀ().ᜀ().ᜁ(new ShapePoint(base.ᜉ / 12700.0, this.ᜉ / 12700.0, false));
      __n595c7b38217c1132528da2a7.ᜀ().ᜀ((Dictionary<string, string>) null);
      // There are four groups: filled face, eyes, stroke-only mouth, and the face outline stroked
      // again so it draws on top.
      PathSegmentGroup[] groups = new PathSegmentGroup[4];
      PathGeometry pathGeometry1 = new PathGeometry();
      PathFigure pathFigure1 = PathBuilder.ᜀ();
      PathFigure figure = PathBuilder.ᜀ();
      // The first group is created with false, unlike the later ones. That distinction separates
      // this fill-only pass from the stroked passes.
      PathSegmentGroup group = new PathSegmentGroup(false, SegmentKind.ᜅ);
      ShapePoint lastPoint = PathBuilder.ᜀ(pathFigure1, __ndaa8f60f065c43639695d66b, __n7e6de8310002e8a3b1672ab1, pathGeometry1, out figure);
      // 21600000 is a full 360° sweep, so the face is one complete ellipse.
      lastPoint = PathBuilder.ᜀ(figure, this.ᜠ, base.ᜊ, base.ᜅ, 21600000.0, lastPoint);
      PathBuilder.ᜀ(figure);
      pathGeometry1.Figures.Add(figure);
      group.ᜀ().Add((object) pathGeometry1);
      groups[0] = group;
      pathGeometry1 = new PathGeometry();
      figure = PathBuilder.ᜀ();
      group = new PathSegmentGroup(true, SegmentKind.ᜁ);
      lastPoint = PathBuilder.ᜀ(figure, this.ᜂ, this.ᜅ, pathGeometry1, out figure);
      lastPoint = PathBuilder.ᜀ(figure, eyeRadiusX, eyeRadiusY, base.ᜅ, 21600000.0, lastPoint);
      // Each eye starts a new figure inside the same geometry, so both eyes share one group.
      lastPoint = PathBuilder.ᜀ(figure, this.ᜃ, this.ᜅ, pathGeometry1, out figure);
      lastPoint = PathBuilder.ᜀ(figure, eyeRadiusX, eyeRadiusY, base.ᜅ, 21600000.0, lastPoint);
      pathGeometry1.Figures.Add(figure);
      group.ᜀ().Add((object) pathGeometry1);
      groups[1] = group;
      pathGeometry1 = new PathGeometry();
      figure = PathBuilder.ᜀ();
      group = new PathSegmentGroup(true, SegmentKind.ᜄ);
      // The mouth is a single quadratic curve from the left corner to the right corner, left open.
      lastPoint = PathBuilder.ᜀ(figure, this.ᜁ, this.ᜈ, pathGeometry1, out figure);
      __nd1d331877692f8f41256dc49 = new ShapePoint(base.ᜉ, this.ᜋ, true);
      __n353581f5e56762bc03effb33 = new ShapePoint(this.ᜄ, this.ᜈ, true);
      lastPoint = PathBuilder.ᜀ(figure, __nd1d331877692f8f41256dc49, __n353581f5e56762bc03effb33);
      pathGeometry1.Figures.Add(figure);
      group.ᜀ().Add((object) pathGeometry1);
      groups[2] = group;
      pathGeometry1 = new PathGeometry();
      figure = PathBuilder.ᜀ();
      group = new PathSegmentGroup(true, SegmentKind.ᜄ);
      lastPoint = PathBuilder.ᜀ(figure, __ndaa8f60f065c43639695d66b, __n7e6de8310002e8a3b1672ab1, pathGeometry1, out figure);
      lastPoint = PathBuilder.ᜀ(figure, this.ᜠ, base.ᜊ, base.ᜅ, 21600000.0, lastPoint);
      PathBuilder.ᜀ(figure);
      pathGeometry1.Figures.Add(figure);
      group.ᜀ().Add((object) pathGeometry1);
      groups[3] = group;
      __n595c7b38217c1132528da2a7.ᜀ().ᜀ(groups);
    }
  }
}
