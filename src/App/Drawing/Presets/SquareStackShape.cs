/*
 * Builds three groups for the stored shape, all within the square from (0,0) to (101600,101600).
 * The first and last groups trace the same square outline with different constructor arguments.
 * The middle group holds two straight sequences at x 12700 and y 12700. All three go to the shape
 * in one array.
 */
using System.Collections.Generic;
using System.Windows.Media;

namespace App.Drawing.Presets
{
    internal class SquareStackShape : PresetShapeBase
    {
        public SquareStackShape(NorvoZo.Drawing.Shape e)
        {
            __n595c7b38217c1132528da2a7 = e;
            ((System.Collections.CollectionBase)__n595c7b38217c1132528da2a7.ᜀ().ᜀ()).Clear();
        }

        internal override void ᜀ()
        {
            #pragma warning disable 618
            base.ᜀ(__n595c7b38217c1132528da2a7);
            PathFigure e;
            PathSegmentGroup o;
            PathSegmentGroup[] groups = new PathSegmentGroup[3];
            PathGeometry geometry = new PathGeometry();
            e = PathBuilder.ᜀ();
            e = PathBuilder.ᜀ();
            // The first group, with first argument false and SegmentKind.ᜈ, is the only one using
            // ᜈ.
            o = new PathSegmentGroup(false, SegmentKind.ᜈ);
            PathBuilder.ᜀ(e, 0d, 0d, geometry, out e);
            PathBuilder.ᜀ(e, 101600d, 0d);
            PathBuilder.ᜀ(e, 101600d, 101600d);
            PathBuilder.ᜀ(e, 0d, 101600d);
            PathBuilder.ᜀ(e);
            geometry.Figures.Add(e);
            ((List<object>)o.ᜀ()).Add(geometry);
            groups[0] = o;
            geometry = new PathGeometry();
            e = PathBuilder.ᜀ();
            // 12700 is one eighth of 101600. One sequence runs from (12700,0) to (12700,101600),
            // and the other from (0,12700) to (101600,12700). Neither ends with the
            // single-argument call.
            o = new PathSegmentGroup(true, SegmentKind.ᜄ);
            PathBuilder.ᜀ(e, 12700d, 0d, geometry, out e);
            PathBuilder.ᜀ(e, 12700d, 101600d);
            PathBuilder.ᜀ(e, 0d, 12700d, geometry, out e);
            PathBuilder.ᜀ(e, 101600d, 12700d);
            // Only the figure from the second start call is added here by this line.
            geometry.Figures.Add(e);
            ((List<object>)o.ᜀ()).Add(geometry);
            groups[1] = o;
            geometry = new PathGeometry();
            e = PathBuilder.ᜀ();
            // Same four corners as the first group, but built with first argument true and
            // SegmentKind.ᜄ.
            o = new PathSegmentGroup(true, SegmentKind.ᜄ);
            PathBuilder.ᜀ(e, 0d, 0d, geometry, out e);
            PathBuilder.ᜀ(e, 101600d, 0d);
            PathBuilder.ᜀ(e, 101600d, 101600d);
            PathBuilder.ᜀ(e, 0d, 101600d);
            PathBuilder.ᜀ(e);
            geometry.Figures.Add(e);
            ((List<object>)o.ᜀ()).Add(geometry);
            groups[2] = o;
            __n595c7b38217c1132528da2a7.ᜀ().ᜀ(groups);
            #pragma warning restore 618
        }
    }
}
