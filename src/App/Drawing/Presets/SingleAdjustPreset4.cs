#nullable disable
using System.Collections.Generic;
using System.Windows.Media;
using NorvoZo.Drawing;

namespace App.Drawing.Presets
{
  /// <summary>
  /// Box with one clipped top-right corner, "adj", clamped to 0..50000 of the shorter side.
  /// </summary>
  internal class SingleAdjustPreset4 : PresetShapeBase
  {
    public SingleAdjustPreset4(Shape e)
    {
      __n595c7b38217c1132528da2a7 = e;
      __n595c7b38217c1132528da2a7.ᜀ().ᜀ().Clear();
      this.ᜩ = GeometryMath.ᜂ(16667.0);
      base.ᜁ(__n595c7b38217c1132528da2a7);
    }

    internal override void Build()
    {
      base.ᜀ(__n595c7b38217c1132528da2a7);
      double adjust = GeometryMath.ᜆ(0.0, this.ᜩ, 50000.0);
      this.ᜁ = GeometryMath.ᜀ(__n8e460346e8391531988bbcb9, adjust, 100000.0);
      this.ᜂ = GeometryMath.ᜁ(__n6235e2d6b703075f237d6e78, 0.0, this.ᜁ);
      // The text-area guides are half the clip size and the midpoint of the clipped edge.
      this.ᜃ = GeometryMath.ᜀ(this.ᜁ, 1.0, 2.0);
      this.ᜄ = GeometryMath.ᜂ(this.ᜂ, __n6235e2d6b703075f237d6e78, 2.0);
      if (__n595c7b38217c1132528da2a7.ᜀ().ᜀ().Count == 0)
      {
        double defaultValue = __n595c7b38217c1132528da2a7.ᜀ().ᜀ() != null && __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ContainsKey("adj") ? this.ᜩ : 16667.0;
        // Unlike the rounded box, this handle is created with true in its last argument.
        ShapeAdjustment adjustment = new AdjustHandle2(new ShapePoint(this.ᜂ / 12700.0, __n956e6de7a9f35b6174829277 / 12700.0, false), "Adj", 0.0, 50000.0, defaultValue, __n595c7b38217c1132528da2a7, true);
        adjustment.ᜀ(16667.0);
        __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(adjustment);
      }
      else
        __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(0).ᜀ().ᜀ().ᜁ(new ShapePoint(this.ᜂ / 12700.0, __n956e6de7a9f35b6174829277 / 12700.0, false));
      __n595c7b38217c1132528da2a7.ᜀ().ᜀ((Dictionary<string, string>) null);
      PathSegmentGroup[] groups = new PathSegmentGroup[1];
      PathGeometry pathGeometry1 = new PathGeometry();
      PathFigure pathFigure = PathBuilder.ᜀ();
      PathFigure figure = PathBuilder.ᜀ();
      PathSegmentGroup group = new PathSegmentGroup(true, SegmentKind.ᜅ);
      // Goes clockwise from the top-left corner, cuts the top-right corner diagonally, then closes
      // along the bottom and left edges.
      PathBuilder.ᜀ(pathFigure, __ndaa8f60f065c43639695d66b, __n956e6de7a9f35b6174829277, pathGeometry1, out figure);
      PathBuilder.ᜀ(figure, this.ᜂ, __n956e6de7a9f35b6174829277);
      PathBuilder.ᜀ(figure, __n6235e2d6b703075f237d6e78, this.ᜁ);
      PathBuilder.ᜀ(figure, __n6235e2d6b703075f237d6e78, base.ᜄ);
      PathBuilder.ᜀ(figure, __ndaa8f60f065c43639695d66b, base.ᜄ);
      PathBuilder.ᜀ(figure);
      pathGeometry1.Figures.Add(figure);
      group.ᜀ().Add((object) pathGeometry1);
      groups[0] = group;
      __n595c7b38217c1132528da2a7.ᜀ().ᜀ(groups);
    }
  }
}
