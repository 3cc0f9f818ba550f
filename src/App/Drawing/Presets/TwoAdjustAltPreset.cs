/*
 * Builds one closed eight-point path driven by two adjust values, each with its own AdjustHandle2.
 * The constructor clears the shape's adjustment collection and seeds ᜪ and ᜫ before base.ᜁ
 * receives the shape. Build calls base.ᜀ first, derives coordinates from both values, then creates
 * Adj1 and Adj2 or moves the existing ones. It then passes a null table to the shape and hands it
 * a one-element PathSegmentGroup array.
 */
#nullable disable
using System.Collections.Generic;
using System.Windows.Media;
using NorvoZo.Drawing;

namespace App.Drawing.Presets
{
  internal class TwoAdjustAltPreset : PresetShapeBase
  {
    public TwoAdjustAltPreset(Shape e)
    {
      __n595c7b38217c1132528da2a7 = e;
      __n595c7b38217c1132528da2a7.ᜀ().ᜀ().Clear();
      // These seeds, 16667 and 0, match the fallback defaults Adj1 and Adj2 get in Build.
      this.ᜪ = GeometryMath.ᜂ(16667.0);
      this.ᜫ = GeometryMath.ᜂ(0.0);
      base.ᜁ(__n595c7b38217c1132528da2a7);
    }

    internal override void Build()
    {
      base.ᜀ(__n595c7b38217c1132528da2a7);
      // Both values go through GeometryMath.ᜆ with 0 and 50000, the range given to both handles; ᜪ
      // feeds ᜂ and ᜃ, while ᜫ, through ᜁ, feeds ᜄ and ᜅ.
      double adjust1 = GeometryMath.ᜆ(0.0, this.ᜪ, 50000.0);
      this.ᜁ = GeometryMath.ᜆ(0.0, this.ᜫ, 50000.0);
      this.ᜂ = GeometryMath.ᜀ(__n8e460346e8391531988bbcb9, adjust1, 100000.0);
      this.ᜃ = GeometryMath.ᜁ(__n6235e2d6b703075f237d6e78, 0.0, this.ᜂ);
      this.ᜄ = GeometryMath.ᜀ(__n8e460346e8391531988bbcb9, this.ᜁ, 100000.0);
      this.ᜅ = GeometryMath.ᜁ(__n6235e2d6b703075f237d6e78, 0.0, this.ᜄ);
      this.ᜆ = GeometryMath.ᜁ(base.ᜄ, 0.0, this.ᜄ);
      this.ᜇ = GeometryMath.ᜁ(this.ᜂ, 0.0, this.ᜄ);
      this.ᜈ = GeometryMath.ᜃ(this.ᜇ, this.ᜂ, this.ᜄ);
      this.ᜉ = GeometryMath.ᜀ(this.ᜈ, 1.0, 2.0);
      this.ᜊ = GeometryMath.ᜁ(__n6235e2d6b703075f237d6e78, 0.0, this.ᜉ);
      this.ᜋ = GeometryMath.ᜀ(this.ᜂ, 1.0, 2.0);
      this.ᜌ = GeometryMath.ᜂ(this.ᜆ, base.ᜄ, 2.0);
      // On the first Build the collection cleared in the constructor is empty, so Adj1 is added
      // before Adj2; the else branch relies on that order by addressing entries 0 and 1.
      if (__n595c7b38217c1132528da2a7.ᜀ().ᜀ().Count == 0)
      {
        // A loaded "adj1" key makes Adj1 start from ᜪ, otherwise from 16667; "adj2" works the same
        // way with ᜫ and 0.
        double defaultValue1 = __n595c7b38217c1132528da2a7.ᜀ().ᜀ() != null && __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ContainsKey("adj1") ? this.ᜪ : 16667.0;
        // Handle points are divided by 12700, unlike the path coordinates below.
        ShapeAdjustment adjustment = new AdjustHandle2(new ShapePoint(this.ᜃ / 12700.0, __n956e6de7a9f35b6174829277 / 12700.0, false), "Adj1", 0.0, 50000.0, defaultValue1, __n595c7b38217c1132528da2a7, true);
        adjustment.ᜀ(16667.0);
        __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(adjustment);
        double defaultValue2 = __n595c7b38217c1132528da2a7.ᜀ().ᜀ() != null && __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ContainsKey("adj2") ? this.ᜫ : 0.0;
        adjustment = new AdjustHandle2(new ShapePoint(this.ᜄ / 12700.0, base.ᜄ / 12700.0, false), "Adj2", 0.0, 50000.0, defaultValue2, __n595c7b38217c1132528da2a7, false);
        adjustment.ᜀ(0.0);
        __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(adjustment);
      }
      else
      {
        // Later builds keep the existing handles and give them the same points used at creation,
        // recomputed from the current values.
        __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(0).ᜀ().ᜀ().ᜁ(new ShapePoint(this.ᜃ / 12700.0, __n956e6de7a9f35b6174829277 / 12700.0, false));
        __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(1).ᜀ().ᜀ().ᜁ(new ShapePoint(this.ᜄ / 12700.0, base.ᜄ / 12700.0, false));
      }
      __n595c7b38217c1132528da2a7.ᜀ().ᜀ((Dictionary<string, string>) null);
      PathSegmentGroup[] groups = new PathSegmentGroup[1];
      PathGeometry pathGeometry1 = new PathGeometry();
      PathFigure pathFigure = PathBuilder.ᜀ();
      PathFigure figure = PathBuilder.ᜀ();
      PathSegmentGroup group = new PathSegmentGroup(true, SegmentKind.ᜅ);
      // The points pair up in order: the first two share y __n956e6de7a9f35b6174829277, the next
      // two x __n6235e2d6b703075f237d6e78, the next two y base.ᜄ and the last two x
      // __ndaa8f60f065c43639695d66b.
      PathBuilder.ᜀ(pathFigure, this.ᜂ, __n956e6de7a9f35b6174829277, pathGeometry1, out figure);
      PathBuilder.ᜀ(figure, this.ᜃ, __n956e6de7a9f35b6174829277);
      PathBuilder.ᜀ(figure, __n6235e2d6b703075f237d6e78, this.ᜂ);
      PathBuilder.ᜀ(figure, __n6235e2d6b703075f237d6e78, this.ᜆ);
      PathBuilder.ᜀ(figure, this.ᜅ, base.ᜄ);
      PathBuilder.ᜀ(figure, this.ᜄ, base.ᜄ);
      PathBuilder.ᜀ(figure, __ndaa8f60f065c43639695d66b, this.ᜆ);
      PathBuilder.ᜀ(figure, __ndaa8f60f065c43639695d66b, this.ᜂ);
      PathBuilder.ᜀ(figure);
      pathGeometry1.Figures.Add(figure);
      group.ᜀ().Add((object) pathGeometry1);
      groups[0] = group;
      __n595c7b38217c1132528da2a7.ᜀ().ᜀ(groups);
    }
  }
}
