/*
 * Builds one figure for the stored shape and wraps it in a single PathSegmentGroup with first
 * argument true and SegmentKind.ᜈ. The path starts at (0,0) and runs through (21600,0) and
 * (21600,17322). It then passes three ShapePoints in one call before the closing single-argument
 * call.
 */
using System.Collections.Generic;
using System.Windows.Media;

namespace App.Drawing.Presets
{
    internal class ArcPentagonShape : PresetShapeBase
    {
        public ArcPentagonShape(NorvoZo.Drawing.Shape e)
        {
            __n595c7b38217c1132528da2a7 = e;
            ((System.Collections.CollectionBase)__n595c7b38217c1132528da2a7.ᜀ().ᜀ()).Clear();
        }

        internal override void ᜀ()
        {
            #pragma warning disable 618
            base.ᜀ(__n595c7b38217c1132528da2a7);
            // 17322 and 20172, each paired here with 21600, are also the y values of the figure's
            // third point and of its last ShapePoint.
            sw = GeometryMath.ᜀ(ᜈ, 17322d, 21600d);
            ᜁ = GeometryMath.ᜀ(ᜈ, 20172d, 21600d);
            PathFigure e;
            PathSegmentGroup o;
            PathSegmentGroup[] groups = new PathSegmentGroup[1];
            PathGeometry geometry = new PathGeometry();
            e = PathBuilder.ᜀ();
            e = PathBuilder.ᜀ();
            o = new PathSegmentGroup(true, SegmentKind.ᜈ);
            PathBuilder.ᜀ(e, 0d, 0d, geometry, out e);
            PathBuilder.ᜀ(e, 21600d, 0d);
            PathBuilder.ᜀ(e, 21600d, 17322d);
            __nd1d331877692f8f41256dc49 = new ShapePoint(10800d, 17322d, true);
            // This ShapePoint's y of 23922 is larger than 21600, the largest y of the plain
            // coordinate points.
            __n353581f5e56762bc03effb33 = new ShapePoint(10800d, 23922d, true);
            __n7d47d6f177ecfcc035affa0d = new ShapePoint(0d, 20172d, true);
            PathBuilder.ᜀ(e, __nd1d331877692f8f41256dc49, __n353581f5e56762bc03effb33, __n7d47d6f177ecfcc035affa0d);
            PathBuilder.ᜀ(e);
            geometry.Figures.Add(e);
            ((List<object>)o.ᜀ()).Add(geometry);
            groups[0] = o;
            __n595c7b38217c1132528da2a7.ᜀ().ᜀ(groups);
            #pragma warning restore 618
        }
    }
}
