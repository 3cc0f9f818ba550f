#nullable disable
using System.Collections.Generic;
using System.Windows.Media;
using NorvoZo.Drawing;

namespace App.Drawing.Presets
{
  /// <summary>
  /// Rounded box with one adjustment, "adj", clamped to 0..50000, which sets the corner radius as a
  /// fraction of the shorter side.
  /// </summary>
  internal class RoundRectanglePreset : PresetShapeBase
  {
    public RoundRectanglePreset(Shape e)
    {
      __n595c7b38217c1132528da2a7 = e;
      __n595c7b38217c1132528da2a7.ᜀ().ᜀ().Clear();
      // Default adjustment 16667 gives a corner radius of about one sixth of the shorter side.
      this.ᜩ = GeometryMath.ᜂ(16667.0);
      base.ᜁ(__n595c7b38217c1132528da2a7);
    }

    internal override void Build()
    {
      base.ᜀ(__n595c7b38217c1132528da2a7);
      // The clamp keeps the radius at most half the shorter side, so opposite corner arcs can meet
      // but never overlap.
      double adjust = GeometryMath.ᜆ(0.0, this.ᜩ, 50000.0);
      this.ᜁ = GeometryMath.ᜀ(__n8e460346e8391531988bbcb9, adjust, 100000.0);
      this.ᜂ = GeometryMath.ᜁ(__n6235e2d6b703075f237d6e78, 0.0, this.ᜁ);
      this.ᜃ = GeometryMath.ᜁ(base.ᜄ, 0.0, this.ᜁ);
      // 29289/100000 is 1 - cos 45°, so this inset puts text-area guides where each corner arc
      // crosses its diagonal. For example, a radius of 100 gives an inset of about 29.3.
      this.ᜄ = GeometryMath.ᜀ(this.ᜁ, 29289.0, 100000.0);
      this.ᜅ = GeometryMath.ᜁ(__n6235e2d6b703075f237d6e78, 0.0, this.ᜄ);
      this.ᜆ = GeometryMath.ᜁ(base.ᜄ, 0.0, this.ᜄ);
      // The handle is created only on the first build. Later builds move the existing handle at
      // index 0, so handles are not duplicated.
      if (__n595c7b38217c1132528da2a7.ᜀ().ᜀ().Count == 0)
      {
        // A stored "adj" value is kept as the handle's value, and 16667 is used only when none was
        // read.
        double defaultValue = __n595c7b38217c1132528da2a7.ᜀ().ᜀ() != null && __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ContainsKey("adj") ? this.ᜩ : 16667.0;
        // Guide values are divided by 12700 to convert them from EMU to points for the handle
        // position.
        ShapeAdjustment adjustment = new AdjustHandle2(new ShapePoint(this.ᜁ / 12700.0, __n956e6de7a9f35b6174829277 / 12700.0, false), "Adj", 0.0, 50000.0, defaultValue, __n595c7b38217c1132528da2a7, false);
        adjustment.ᜀ(16667.0);
        __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(adjustment);
      }
      else
        __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(0).ᜀ().ᜀ().ᜁ(new ShapePoint(this.ᜁ / 12700.0, __n956e6de7a9f35b6174829277 / 12700.0, false));
      // The adjustment dictionary is cleared after use, so a later build reads the values already
      // in the fields and does not re-import them.
      __n595c7b38217c1132528da2a7.ᜀ().ᜀ((Dictionary<string, string>) null);
      PathSegmentGroup[] groups = new PathSegmentGroup[1];
      PathGeometry pathGeometry1 = new PathGeometry();
      PathFigure pathFigure = PathBuilder.ᜀ();
      PathFigure figure = PathBuilder.ᜀ();
      PathSegmentGroup group = new PathSegmentGroup(true, SegmentKind.ᜅ);
      // The outline starts at the left edge one radius down, then alternates corner arcs and
      // straight edges clockwise.
      ShapePoint lastPoint = PathBuilder.ᜀ(pathFigure, __ndaa8f60f065c43639695d66b, this.ᜁ, pathGeometry1, out figure);
      lastPoint = PathBuilder.ᜀ(figure, this.ᜁ, this.ᜁ, base.ᜅ, base.ᜆ, lastPoint);
      lastPoint = PathBuilder.ᜀ(figure, this.ᜂ, __n956e6de7a9f35b6174829277);
      lastPoint = PathBuilder.ᜀ(figure, this.ᜁ, this.ᜁ, base.ᜀ, base.ᜆ, lastPoint);
      lastPoint = PathBuilder.ᜀ(figure, __n6235e2d6b703075f237d6e78, this.ᜃ);
      lastPoint = PathBuilder.ᜀ(figure, this.ᜁ, this.ᜁ, 0.0, base.ᜆ, lastPoint);
      lastPoint = PathBuilder.ᜀ(figure, this.ᜁ, base.ᜄ);
      lastPoint = PathBuilder.ᜀ(figure, this.ᜁ, this.ᜁ, base.ᜆ, base.ᜆ, lastPoint);
      PathBuilder.ᜀ(figure);
      pathGeometry1.Figures.Add(figure);
      group.ᜀ().Add((object) pathGeometry1);
      groups[0] = group;
      __n595c7b38217c1132528da2a7.ᜀ().ᜀ(groups);
    }
  }
}
