#nullable disable
using System.Windows.Media;
using NorvoZo.Drawing;

namespace App.Drawing.Presets
{
  /// <summary>
  /// Open triangle outline with no adjustment handle, so the constructor only clears existing
  /// handles.
  /// </summary>
  internal class SimpleArcPreset : PresetShapeBase
  {
    public SimpleArcPreset(Shape e)
    {
      __n595c7b38217c1132528da2a7 = e;
      __n595c7b38217c1132528da2a7.ᜀ().ᜀ().Clear();
    }

    internal override void Build()
    {
      base.ᜀ(__n595c7b38217c1132528da2a7);
      this.ᜁ = GeometryMath.ᜀ(this.ᜟ, 7.0, 12.0);
      this.ᜂ = GeometryMath.ᜀ(this.ᜈ, 11.0, 12.0);
      PathSegmentGroup[] groups = new PathSegmentGroup[1];
      PathGeometry pathGeometry1 = new PathGeometry();
      PathFigure pathFigure = PathBuilder.ᜀ();
      PathFigure figure = PathBuilder.ᜀ();
      PathSegmentGroup group = new PathSegmentGroup(true, SegmentKind.ᜅ);
      // Starts at the left edge, runs up to the top-left corner, then across to the right edge and
      // closes back to the start.
      PathBuilder.ᜀ(pathFigure, __ndaa8f60f065c43639695d66b, this.ᜄ, pathGeometry1, out figure);
      PathBuilder.ᜀ(figure, __ndaa8f60f065c43639695d66b, __n956e6de7a9f35b6174829277);
      PathBuilder.ᜀ(figure, __n6235e2d6b703075f237d6e78, this.ᜄ);
      PathBuilder.ᜀ(figure);
      pathGeometry1.Figures.Add(figure);
      group.ᜀ().Add((object) pathGeometry1);
      groups[0] = group;
      __n595c7b38217c1132528da2a7.ᜀ().ᜀ(groups);
    }
  }
}
