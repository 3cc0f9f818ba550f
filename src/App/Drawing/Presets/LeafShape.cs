/*
 * Rebuilds three PathSegmentGroups for the stored shape. Each is built on a fresh PathGeometry and
 * all are handed over together in one array. The first group holds three stacked step-shaped
 * sequences, each ending in a ShapePoint call. The second retraces the same sequences in another
 * order without most closing calls. The third traces one sequence around the combined outer edge.
 * GeometryMath values derived from ᜈ and ᜟ come first.
 */
using System.Collections.Generic;
using System.Windows.Media;

namespace App.Drawing.Presets
{
    internal class LeafShape : PresetShapeBase
    {
        public LeafShape(NorvoZo.Drawing.Shape e)
        {
            __n595c7b38217c1132528da2a7 = e;
            ((System.Collections.CollectionBase)__n595c7b38217c1132528da2a7.ᜀ().ᜀ()).Clear();
        }

        internal override void ᜀ()
        {
            #pragma warning disable 618
            base.ᜀ(__n595c7b38217c1132528da2a7);
            // te and ᜁ take 3675 and 20782 with ᜈ, and ᜂ, ᜃ and ᜄ take 9298, 12286 and 18595 with
            // ᜟ, each over 21600. All of them except 12286 recur below as coordinates.
            te = GeometryMath.ᜀ(ᜈ, 3675d, 21600d);
            ᜁ = GeometryMath.ᜀ(ᜈ, 20782d, 21600d);
            ᜂ = GeometryMath.ᜀ(ᜟ, 9298d, 21600d);
            ᜃ = GeometryMath.ᜀ(ᜟ, 12286d, 21600d);
            ᜄ = GeometryMath.ᜀ(ᜟ, 18595d, 21600d);
            PathFigure e;
            PathSegmentGroup o;
            // All three slots are filled before the array is handed over; C# leaves an unset slot
            // null.
            PathSegmentGroup[] groups = new PathSegmentGroup[3];
            PathGeometry geometry = new PathGeometry();
            e = PathBuilder.ᜀ();
            e = PathBuilder.ᜀ();
            // The first group, with first argument false and SegmentKind.ᜈ, holds three sequences.
            // Each opens with the call taking geometry and out e and ends with the single-argument
            // call.
            o = new PathSegmentGroup(false, SegmentKind.ᜈ);
            PathBuilder.ᜀ(e, 0d, 20782d, geometry, out e);
            // This ShapePoint's y of 23542 is larger than 21600. The three points go together in
            // one call that follows the start at (0,20782).
            __nd1d331877692f8f41256dc49 = new ShapePoint(9298d, 23542d, true);
            __n353581f5e56762bc03effb33 = new ShapePoint(9298d, 18022d, true);
            __n7d47d6f177ecfcc035affa0d = new ShapePoint(18595d, 18022d, true);
            PathBuilder.ᜀ(e, __nd1d331877692f8f41256dc49, __n353581f5e56762bc03effb33, __n7d47d6f177ecfcc035affa0d);
            PathBuilder.ᜀ(e, 18595d, 3675d);
            PathBuilder.ᜀ(e, 0d, 3675d);
            PathBuilder.ᜀ(e);
            // The second sequence starts at (1532,3675), steps to y 1815, runs to x 20000 and down
            // to 16252. Its ShapePoints end at (18595,16352), and it then returns to (18595,3675).
            PathBuilder.ᜀ(e, 1532d, 3675d, geometry, out e);
            PathBuilder.ᜀ(e, 1532d, 1815d);
            PathBuilder.ᜀ(e, 20000d, 1815d);
            PathBuilder.ᜀ(e, 20000d, 16252d);
            __nd1d331877692f8f41256dc49 = new ShapePoint(19298d, 16252d, true);
            __n353581f5e56762bc03effb33 = new ShapePoint(18595d, 16352d, true);
            __n7d47d6f177ecfcc035affa0d = new ShapePoint(18595d, 16352d, true);
            PathBuilder.ᜀ(e, __nd1d331877692f8f41256dc49, __n353581f5e56762bc03effb33, __n7d47d6f177ecfcc035affa0d);
            PathBuilder.ᜀ(e, 18595d, 3675d);
            PathBuilder.ᜀ(e);
            // The third sequence repeats that pattern offset up and right. It starts at
            // (2972,1815), runs to (21600,0) and down to 14392, and its ShapePoints end at
            // (20000,14467).
            PathBuilder.ᜀ(e, 2972d, 1815d, geometry, out e);
            PathBuilder.ᜀ(e, 2972d, 0d);
            PathBuilder.ᜀ(e, 21600d, 0d);
            PathBuilder.ᜀ(e, 21600d, 14392d);
            __nd1d331877692f8f41256dc49 = new ShapePoint(20800d, 14392d, true);
            __n353581f5e56762bc03effb33 = new ShapePoint(20000d, 14467d, true);
            __n7d47d6f177ecfcc035affa0d = new ShapePoint(20000d, 14467d, true);
            PathBuilder.ᜀ(e, __nd1d331877692f8f41256dc49, __n353581f5e56762bc03effb33, __n7d47d6f177ecfcc035affa0d);
            PathBuilder.ᜀ(e, 20000d, 1815d);
            PathBuilder.ᜀ(e);
            // Only the figure last assigned to e by an out argument is added here.
            geometry.Figures.Add(e);
            ((List<object>)o.ᜀ()).Add(geometry);
            groups[0] = o;
            geometry = new PathGeometry();
            e = PathBuilder.ᜀ();
            // The second group, with first argument true and SegmentKind.ᜄ, runs its first
            // sequence the opposite way round. It ends with the first group's three ShapePoints in
            // reverse order, arriving at (0,20782).
            o = new PathSegmentGroup(true, SegmentKind.ᜄ);
            PathBuilder.ᜀ(e, 0d, 3675d, geometry, out e);
            PathBuilder.ᜀ(e, 18595d, 3675d);
            PathBuilder.ᜀ(e, 18595d, 18022d);
            __nd1d331877692f8f41256dc49 = new ShapePoint(9298d, 18022d, true);
            __n353581f5e56762bc03effb33 = new ShapePoint(9298d, 23542d, true);
            __n7d47d6f177ecfcc035affa0d = new ShapePoint(0d, 20782d, true);
            PathBuilder.ᜀ(e, __nd1d331877692f8f41256dc49, __n353581f5e56762bc03effb33, __n7d47d6f177ecfcc035affa0d);
            PathBuilder.ᜀ(e);
            // From here on, no single-argument call follows the ShapePoint calls.
            PathBuilder.ᜀ(e, 1532d, 3675d, geometry, out e);
            PathBuilder.ᜀ(e, 1532d, 1815d);
            PathBuilder.ᜀ(e, 20000d, 1815d);
            PathBuilder.ᜀ(e, 20000d, 16252d);
            __nd1d331877692f8f41256dc49 = new ShapePoint(19298d, 16252d, true);
            __n353581f5e56762bc03effb33 = new ShapePoint(18595d, 16352d, true);
            __n7d47d6f177ecfcc035affa0d = new ShapePoint(18595d, 16352d, true);
            PathBuilder.ᜀ(e, __nd1d331877692f8f41256dc49, __n353581f5e56762bc03effb33, __n7d47d6f177ecfcc035affa0d);
            PathBuilder.ᜀ(e, 2972d, 1815d, geometry, out e);
            PathBuilder.ᜀ(e, 2972d, 0d);
            PathBuilder.ᜀ(e, 21600d, 0d);
            PathBuilder.ᜀ(e, 21600d, 14392d);
            __nd1d331877692f8f41256dc49 = new ShapePoint(20800d, 14392d, true);
            __n353581f5e56762bc03effb33 = new ShapePoint(20000d, 14467d, true);
            __n7d47d6f177ecfcc035affa0d = new ShapePoint(20000d, 14467d, true);
            PathBuilder.ᜀ(e, __nd1d331877692f8f41256dc49, __n353581f5e56762bc03effb33, __n7d47d6f177ecfcc035affa0d);
            geometry.Figures.Add(e);
            ((List<object>)o.ᜀ()).Add(geometry);
            groups[1] = o;
            geometry = new PathGeometry();
            e = PathBuilder.ᜀ();
            // The third group, with first argument false and SegmentKind.ᜄ, is one sequence along
            // the outer edge. It passes the second and third sequences' ShapePoints in reverse
            // order, then returns along y 0, stepping at x 2972 and 1532 to (0,3675).
            o = new PathSegmentGroup(false, SegmentKind.ᜄ);
            PathBuilder.ᜀ(e, 0d, 20782d, geometry, out e);
            __nd1d331877692f8f41256dc49 = new ShapePoint(9298d, 23542d, true);
            __n353581f5e56762bc03effb33 = new ShapePoint(9298d, 18022d, true);
            __n7d47d6f177ecfcc035affa0d = new ShapePoint(18595d, 18022d, true);
            PathBuilder.ᜀ(e, __nd1d331877692f8f41256dc49, __n353581f5e56762bc03effb33, __n7d47d6f177ecfcc035affa0d);
            PathBuilder.ᜀ(e, 18595d, 16352d);
            __nd1d331877692f8f41256dc49 = new ShapePoint(18595d, 16352d, true);
            __n353581f5e56762bc03effb33 = new ShapePoint(19298d, 16252d, true);
            __n7d47d6f177ecfcc035affa0d = new ShapePoint(20000d, 16252d, true);
            PathBuilder.ᜀ(e, __nd1d331877692f8f41256dc49, __n353581f5e56762bc03effb33, __n7d47d6f177ecfcc035affa0d);
            PathBuilder.ᜀ(e, 20000d, 14467d);
            __nd1d331877692f8f41256dc49 = new ShapePoint(20000d, 14467d, true);
            __n353581f5e56762bc03effb33 = new ShapePoint(20800d, 14392d, true);
            __n7d47d6f177ecfcc035affa0d = new ShapePoint(21600d, 14392d, true);
            PathBuilder.ᜀ(e, __nd1d331877692f8f41256dc49, __n353581f5e56762bc03effb33, __n7d47d6f177ecfcc035affa0d);
            PathBuilder.ᜀ(e, 21600d, 0d);
            PathBuilder.ᜀ(e, 2972d, 0d);
            PathBuilder.ᜀ(e, 2972d, 1815d);
            PathBuilder.ᜀ(e, 1532d, 1815d);
            PathBuilder.ᜀ(e, 1532d, 3675d);
            PathBuilder.ᜀ(e, 0d, 3675d);
            PathBuilder.ᜀ(e);
            geometry.Figures.Add(e);
            ((List<object>)o.ᜀ()).Add(geometry);
            groups[2] = o;
            __n595c7b38217c1132528da2a7.ᜀ().ᜀ(groups);
            #pragma warning restore 618
        }
    }
}
