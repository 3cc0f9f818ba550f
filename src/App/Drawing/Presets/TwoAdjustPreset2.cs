/*
 * Builds one closed eight-point path from two adjust values, each with an AdjustHandle2 placed on
 * the same y. The constructor clears the adjustment collection and seeds ᜪ and ᜫ, then base.ᜁ
 * receives the shape. Build calls base.ᜀ, derives coordinates, creates or moves Adj1 and Adj2,
 * passes a null table to the shape and gives it a single PathSegmentGroup.
 */
#nullable disable
using System.Collections.Generic;
using System.Windows.Media;
using NorvoZo.Drawing;

namespace App.Drawing.Presets
{
  internal class TwoAdjustPreset2 : PresetShapeBase
  {
    public TwoAdjustPreset2(Shape e)
    {
      __n595c7b38217c1132528da2a7 = e;
      __n595c7b38217c1132528da2a7.ᜀ().ᜀ().Clear();
      // Adj1 seeds at 0 and Adj2 at 16667, matching the fallback defaults the handles receive in
      // Build.
      this.ᜪ = GeometryMath.ᜂ(0.0);
      this.ᜫ = GeometryMath.ᜂ(16667.0);
      base.ᜁ(__n595c7b38217c1132528da2a7);
    }

    internal override void Build()
    {
      base.ᜀ(__n595c7b38217c1132528da2a7);
      // Both values pass through GeometryMath.ᜆ with bounds 0 and 50000; ᜪ, via adjust1, sets ᜂ
      // and from it ᜃ and ᜄ, while ᜫ, via ᜁ, sets ᜅ and from it ᜆ and ᜇ.
      double adjust1 = GeometryMath.ᜆ(0.0, this.ᜪ, 50000.0);
      this.ᜁ = GeometryMath.ᜆ(0.0, this.ᜫ, 50000.0);
      this.ᜂ = GeometryMath.ᜀ(__n8e460346e8391531988bbcb9, adjust1, 100000.0);
      this.ᜃ = GeometryMath.ᜁ(__n6235e2d6b703075f237d6e78, 0.0, this.ᜂ);
      this.ᜄ = GeometryMath.ᜁ(base.ᜄ, 0.0, this.ᜂ);
      this.ᜅ = GeometryMath.ᜀ(__n8e460346e8391531988bbcb9, this.ᜁ, 100000.0);
      this.ᜆ = GeometryMath.ᜁ(__n6235e2d6b703075f237d6e78, 0.0, this.ᜅ);
      this.ᜇ = GeometryMath.ᜁ(base.ᜄ, 0.0, this.ᜅ);
      this.ᜈ = GeometryMath.ᜁ(this.ᜂ, 0.0, this.ᜅ);
      this.ᜉ = GeometryMath.ᜃ(this.ᜈ, this.ᜂ, this.ᜅ);
      this.ᜊ = GeometryMath.ᜀ(this.ᜉ, 1.0, 2.0);
      this.ᜋ = GeometryMath.ᜁ(__n6235e2d6b703075f237d6e78, 0.0, this.ᜊ);
      this.ᜌ = GeometryMath.ᜁ(base.ᜄ, 0.0, this.ᜊ);
      // Only the first Build finds the collection empty and adds Adj1 then Adj2; later builds move
      // entries 0 and 1, so this creation order must match the else branch.
      if (__n595c7b38217c1132528da2a7.ᜀ().ᜀ().Count == 0)
      {
        // defaultValue is reused for both handles; each takes the loaded value only when its own
        // key, "adj1" or "adj2", is present.
        double defaultValue = __n595c7b38217c1132528da2a7.ᜀ().ᜀ() != null && __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ContainsKey("adj1") ? this.ᜪ : 0.0;
        // Both handles share y __n956e6de7a9f35b6174829277 scaled by 12700, Adj1 at x ᜂ and Adj2
        // at x ᜆ.
        ShapeAdjustment adjustment = new AdjustHandle2(new ShapePoint(this.ᜂ / 12700.0, __n956e6de7a9f35b6174829277 / 12700.0, false), "Adj1", 0.0, 50000.0, defaultValue, __n595c7b38217c1132528da2a7, false);
        adjustment.ᜀ(0.0);
        __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(adjustment);
        defaultValue = __n595c7b38217c1132528da2a7.ᜀ().ᜀ() != null && __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ContainsKey("adj2") ? this.ᜫ : 16667.0;
        adjustment = new AdjustHandle2(new ShapePoint(this.ᜆ / 12700.0, __n956e6de7a9f35b6174829277 / 12700.0, false), "Adj2", 0.0, 50000.0, defaultValue, __n595c7b38217c1132528da2a7, true);
        adjustment.ᜀ(16667.0);
        __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(adjustment);
      }
      else
      {
        __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(0).ᜀ().ᜀ().ᜁ(new ShapePoint(this.ᜂ / 12700.0, __n956e6de7a9f35b6174829277 / 12700.0, false));
        __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(1).ᜀ().ᜀ().ᜁ(new ShapePoint(this.ᜆ / 12700.0, __n956e6de7a9f35b6174829277 / 12700.0, false));
      }
      __n595c7b38217c1132528da2a7.ᜀ().ᜀ((Dictionary<string, string>) null);
      PathSegmentGroup[] groups = new PathSegmentGroup[1];
      PathGeometry pathGeometry1 = new PathGeometry();
      PathFigure pathFigure = PathBuilder.ᜀ();
      PathFigure figure = PathBuilder.ᜀ();
      PathSegmentGroup group = new PathSegmentGroup(true, SegmentKind.ᜅ);
      // The figure starts at the point Adj1 marks and goes next to the one Adj2 marks; the other
      // six points come in pairs on x __n6235e2d6b703075f237d6e78, y base.ᜄ and x
      // __ndaa8f60f065c43639695d66b.
      PathBuilder.ᜀ(pathFigure, this.ᜂ, __n956e6de7a9f35b6174829277, pathGeometry1, out figure);
      PathBuilder.ᜀ(figure, this.ᜆ, __n956e6de7a9f35b6174829277);
      PathBuilder.ᜀ(figure, __n6235e2d6b703075f237d6e78, this.ᜅ);
      PathBuilder.ᜀ(figure, __n6235e2d6b703075f237d6e78, this.ᜄ);
      PathBuilder.ᜀ(figure, this.ᜃ, base.ᜄ);
      PathBuilder.ᜀ(figure, this.ᜅ, base.ᜄ);
      PathBuilder.ᜀ(figure, __ndaa8f60f065c43639695d66b, this.ᜇ);
      PathBuilder.ᜀ(figure, __ndaa8f60f065c43639695d66b, this.ᜂ);
      PathBuilder.ᜀ(figure);
      pathGeometry1.Figures.Add(figure);
      // The group holds this one geometry, and the array passed to the shape has just this group.
      group.ᜀ().Add((object) pathGeometry1);
      groups[0] = group;
      __n595c7b38217c1132528da2a7.ᜀ().ᜀ(groups);
    }
  }
}
