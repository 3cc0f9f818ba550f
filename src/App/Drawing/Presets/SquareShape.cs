/*
 * Traces one four-point figure, (0,12700), (63500,0), (63500,63500) and (0,63500), for the stored
 * shape. It wraps the figure in a single PathSegmentGroup with first argument true and
 * SegmentKind.ᜈ and hands it to the shape.
 */
using System.Collections.Generic;
using System.Windows.Media;

namespace App.Drawing.Presets
{
    internal class SquareShape : PresetShapeBase
    {
        /// <summary>
        /// Stores the shape that the override later reads.
        /// </summary>
        public SquareShape(NorvoZo.Drawing.Shape e)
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
            PathSegmentGroup[] groups = new PathSegmentGroup[1];
            PathGeometry geometry = new PathGeometry();
            e = PathBuilder.ᜀ();
            e = PathBuilder.ᜀ();
            o = new PathSegmentGroup(true, SegmentKind.ᜈ);
            // The start point's y of 12700 is one fifth of 63500, unlike the other three points,
            // which sit at 0 or 63500.
            PathBuilder.ᜀ(e, 0d, 12700d, geometry, out e);
            PathBuilder.ᜀ(e, 63500d, 0d);
            PathBuilder.ᜀ(e, 63500d, 63500d);
            PathBuilder.ᜀ(e, 0d, 63500d);
            PathBuilder.ᜀ(e);
            geometry.Figures.Add(e);
            ((List<object>)o.ᜀ()).Add(geometry);
            groups[0] = o;
            __n595c7b38217c1132528da2a7.ᜀ().ᜀ(groups);
            #pragma warning restore 618
        }
    }
}
