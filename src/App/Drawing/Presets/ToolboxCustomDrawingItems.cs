using System.Collections.Generic;
using System.Windows.Media;
using System.Collections;
using ᜀ;

namespace App.Drawing.Presets
{
    /// <summary>
    /// Outline with two adjustment values, each defaulting to 33333 in the constructor, the handle
    /// default and the fallback in Build; change all three together.
    /// </summary>
    class DoubleCornerRoundRect : PresetShapeBase
    {
        public DoubleCornerRoundRect(NorvoZo.Drawing.Shape shape)
        {
            // Clearing the handle collection here makes the first Build see Count == 0 and create
            // fresh handles instead of moving stale ones.
            __n595c7b38217c1132528da2a7 = shape;
            ((CollectionBase)__n595c7b38217c1132528da2a7.ᜀ().ᜀ()).Clear();
            this.ᜪ = GeometryMath.ᜂ(33333d);
            this.ᜫ = GeometryMath.ᜂ(33333d);
            // Runs after both adjustment fields are set, so it sees the defaults rather than unset
            // values.
            base.ᜁ(__n595c7b38217c1132528da2a7);
        }

        internal override void Build()
        {
            // Kept first: every value below is derived after this call on the same shape.
            base.ᜀ(__n595c7b38217c1132528da2a7);
            aaj = GeometryMath.ᜀ(100000d, this.ᜟ, __n8e460346e8391531988bbcb9);

            this.ᜁ = GeometryMath.ᜆ(0d, this.ᜫ, aaj);
            this.ᜂ = GeometryMath.ᜀ(__n8e460346e8391531988bbcb9, this.ᜁ, 100000d);
            this.ᜃ = GeometryMath.ᜀ(base.ᜈ, this.ᜂ, this.ᜟ);
            this.ᜄ = GeometryMath.ᜁ(base.ᜈ, 0d, this.ᜃ);
            this.ᜅ = GeometryMath.ᜀ(100000d, this.ᜄ, __n8e460346e8391531988bbcb9);
            this.ᜆ = GeometryMath.ᜆ(0d, this.ᜪ, this.ᜅ);
            this.ᜇ = GeometryMath.ᜀ(__n8e460346e8391531988bbcb9, this.ᜆ, 100000d);
            this.ᜈ = GeometryMath.ᜀ(this.ᜇ, this.ᜟ, base.ᜈ);
            this.ᜉ = GeometryMath.ᜁ(__n6235e2d6b703075f237d6e78, 0d, this.ᜈ);
            this.ᜊ = GeometryMath.ᜀ(this.ᜂ, base.ᜈ, this.ᜟ);
            this.ᜋ = GeometryMath.ᜁ(base.ᜄ, 0d, this.ᜊ);
            this.ᜌ = GeometryMath.ᜀ(this.ᜂ, 1d, 2d);
            this.ᜍ = GeometryMath.ᜂ(this.ᜋ, base.ᜄ, 2d);
            this.ᜎ = GeometryMath.ᜂ(this.ᜉ, __n6235e2d6b703075f237d6e78, 2d);
            this.ᜏ = GeometryMath.ᜀ(this.ᜇ, 1d, 2d);

            /*adjust handle*/

            if (__n595c7b38217c1132528da2a7.ᜀ().ᜀ().Count == 0)
            {

                // Falls back to 33333 when "adj1" is absent, the same value the constructor
                // stores.
                var adjustValue =__n595c7b38217c1132528da2a7.ᜀ().ᜀ() != null && __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ContainsKey(
                "adj1") ? ᜪ : 33333;
                // Handle coordinates are the outline values divided by 12700d, so 127000 gives 10;
                // the move branch below must use the same divisor and points.
                var handle = new AngleAdjustHandle(new ShapePoint(__ndaa8f60f065c43639695d66b / 12700d, this.ᜇ / 12700d, false), "Adj1", 0d,
                   this.ᜅ, adjustValue, __n595c7b38217c1132528da2a7, false);

                // Same 33333 as the fallback above.
                handle.ᜀ(33333d);
                // Adj1 is added first and so sits at index 0; the update branch relies on this
                // order.
                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(handle);

                adjustValue = __n595c7b38217c1132528da2a7.ᜀ().ᜀ() != null && __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ContainsKey(
               "adj2") ? ᜫ : 33333;
                var handle2 = new AdjustHandle2(new ShapePoint(this.ᜂ / 12700d,__n956e6de7a9f35b6174829277 / 12700d, false), "Adj2", 0d,
                   aaj, adjustValue, __n595c7b38217c1132528da2a7, false);
                handle2.ᜀ(33333d);
                // Adj2 lands at index 1, matching ᜀ(1) in the update branch.
                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(handle2);
            }
            else
            {
                // Later builds only move the existing handles to the recomputed points, which
                // keeps their count and order.
                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(0).ᜀ().ᜀ().ᜁ(new ShapePoint(
                    __ndaa8f60f065c43639695d66b / 12700d, this.ᜇ / 12700d, false));
                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(1).ᜀ().ᜀ().ᜁ(new ShapePoint(
               this.ᜂ / 12700d,__n956e6de7a9f35b6174829277 / 12700d, false));
            }
            // The cast picks the Dictionary<string, string> overload for null; it comes after both
            // branches have read their values.
            __n595c7b38217c1132528da2a7.ᜀ().ᜀ((Dictionary<string, string>)null);

            /*geometry*/
   
            PathFigure pathFigure;
            var segmentGroup = new PathSegmentGroup(true, SegmentKind.ᜂ);
            var pathGeometry = new PathGeometry();

            pathFigure = PathBuilder.ᜀ();
            pathFigure = PathBuilder.ᜀ();

            // Opens the figure and hands back the figure to append to; the calls below add points
            // in order around the outline, so reordering them changes the shape.
            PathBuilder.ᜀ(pathFigure, __ndaa8f60f065c43639695d66b, __n956e6de7a9f35b6174829277, pathGeometry, out pathFigure);
            PathBuilder.ᜀ(pathFigure, __n6235e2d6b703075f237d6e78, __n956e6de7a9f35b6174829277);
            PathBuilder.ᜀ(pathFigure, this.ᜉ, this.ᜇ);
            PathBuilder.ᜀ(pathFigure, this.ᜂ, this.ᜇ);
            PathBuilder.ᜀ(pathFigure, this.ᜂ, this.ᜋ);
            PathBuilder.ᜀ(pathFigure, __ndaa8f60f065c43639695d66b, base.ᜄ);

            // Closes the figure before it is added, so the last point joins back to the start.
            PathBuilder.ᜀ(pathFigure);
            pathGeometry.Figures.Add(pathFigure);
            ((List<object>)segmentGroup.ᜀ()).Add(pathGeometry);
            var segmentGroups = new PathSegmentGroup[] { segmentGroup };

            // The finished outline is stored as a single segment group.
            __n595c7b38217c1132528da2a7.ᜀ().ᜀ(segmentGroups);
        
        }
    }

    /// <summary>
    /// Takes no adjustment values and creates no handles; the outline comes from fixed ratios of
    /// this.ᜟ (49/48, 10/48, 1/6, 5/6) and base.ᜈ (2/3).
    /// </summary>
    class QuadrantPathShape : PresetShapeBase
    {
        public QuadrantPathShape(NorvoZo.Drawing.Shape shape)
        {
            __n595c7b38217c1132528da2a7 = shape;
            ((CollectionBase)__n595c7b38217c1132528da2a7.ᜀ().ᜀ()).Clear();

        }

        internal override void Build()
        {
            base.ᜀ(__n595c7b38217c1132528da2a7);
            aak = GeometryMath.ᜀ(this.ᜟ, 49d, 48d);
            this.ᜁ = GeometryMath.ᜀ(this.ᜟ, 10d, 48d);
            // The same two offsets, aak and this.ᜁ, are passed in both argument orders, giving
            // pairs of values around base.ᜉ.
            this.ᜂ = GeometryMath.ᜁ(base.ᜉ, 0d, aak);
            this.ᜃ = GeometryMath.ᜁ(base.ᜉ, 0d, this.ᜁ);
            this.ᜄ = GeometryMath.ᜁ(base.ᜉ, this.ᜁ, 0d);
            this.ᜅ = GeometryMath.ᜁ(base.ᜉ, aak, 0d);
            this.ᜆ = GeometryMath.ᜁ(__n956e6de7a9f35b6174829277, 0d, this.ᜋ);
            this.ᜇ = GeometryMath.ᜀ(this.ᜟ, 1d, 6d);
            this.ᜈ = GeometryMath.ᜀ(this.ᜟ, 5d, 6d);
            this.ᜉ = GeometryMath.ᜀ(base.ᜈ, 2d, 3d);

            PathFigure pathFigure;
            var segmentGroup = new PathSegmentGroup(true, SegmentKind.ᜂ);
            var pathGeometry = new PathGeometry();

            pathFigure = PathBuilder.ᜀ();
            pathFigure = PathBuilder.ᜀ();            
            PathBuilder.ᜀ(pathFigure, base.ᜉ, this.ᜌ, pathGeometry, out pathFigure);            
            __nd1d331877692f8f41256dc49 = new ShapePoint(this.ᜄ, this.ᜆ, true);
            __n353581f5e56762bc03effb33 = new ShapePoint(this.ᜅ, this.ᜌ, true);
            // The three points are rebuilt before each call because the same three fields are
            // reused for the next segment.
            __n7d47d6f177ecfcc035affa0d = new ShapePoint(base.ᜉ, base.ᜄ, true);
            PathBuilder.ᜀ(pathFigure, __nd1d331877692f8f41256dc49, __n353581f5e56762bc03effb33, __n7d47d6f177ecfcc035affa0d);
            
            __nd1d331877692f8f41256dc49 = new ShapePoint(this.ᜂ, this.ᜌ, true);
            __n353581f5e56762bc03effb33 = new ShapePoint(this.ᜃ, this.ᜆ, true);
            __n7d47d6f177ecfcc035affa0d = new ShapePoint(base.ᜉ, this.ᜌ, true);
            PathBuilder.ᜀ(pathFigure, __nd1d331877692f8f41256dc49,__n353581f5e56762bc03effb33, __n7d47d6f177ecfcc035affa0d);

            PathBuilder.ᜀ(pathFigure);
            pathGeometry.Figures.Add(pathFigure);
            ((List<object>)segmentGroup.ᜀ()).Add(pathGeometry);
            var segmentGroups = new PathSegmentGroup[] { segmentGroup };

            __n595c7b38217c1132528da2a7.ᜀ().ᜀ(segmentGroups);

        }
    }

    /// <summary>
    /// Outline from fixed ratios; no handles are created, and its two constructor values are set
    /// before base.ᜁ runs.
    /// </summary>
    class ArcSegmentShape : PresetShapeBase
    {
        public ArcSegmentShape(NorvoZo.Drawing.Shape shape)
        {
            __n595c7b38217c1132528da2a7 = shape;
            ((CollectionBase)__n595c7b38217c1132528da2a7.ᜀ().ᜀ()).Clear();
            
            __n9d088a6996e792cf3545a42f = GeometryMath.ᜂ(102572d);

            base.ᜀ(true);
            __nf1d07b80994e46a0992108fb = GeometryMath.ᜂ(105210d);

            base.ᜁ(true);
            base.ᜁ(__n595c7b38217c1132528da2a7);
        }

        internal override void Build()
        {
            base.ᜀ(__n595c7b38217c1132528da2a7);
            aal = GeometryMath.ᜀ(this.ᜠ, __n9d088a6996e792cf3545a42f, 100000d);
            this.ᜁ = GeometryMath.ᜀ(base.ᜊ, __nf1d07b80994e46a0992108fb, 100000d);
            this.ᜂ = GeometryMath.ᜀ(__n7e6de8310002e8a3b1672ab1, __nf1d07b80994e46a0992108fb, 100000d);
            // Three ratios of aal and three of this.ᜁ, each over 100000; the x values come in
            // pairs that pass the same offset in both argument orders around base.ᜉ.
            this.ᜃ = GeometryMath.ᜀ(aal, 97493d, 100000d);
            this.ᜄ = GeometryMath.ᜀ(aal, 78183d, 100000d);
            this.ᜅ = GeometryMath.ᜀ(aal, 43388d, 100000d);
            this.ᜆ = GeometryMath.ᜀ(this.ᜁ, 62349d, 100000d);
            this.ᜇ = GeometryMath.ᜀ(this.ᜁ, 22252d, 100000d);
            this.ᜈ = GeometryMath.ᜀ(this.ᜁ, 90097d, 100000d);

            this.ᜉ = GeometryMath.ᜁ(base.ᜉ, 0d, this.ᜃ);
            this.ᜊ = GeometryMath.ᜁ(base.ᜉ, 0d, this.ᜄ);
            this.ᜋ = GeometryMath.ᜁ(base.ᜉ, 0d, this.ᜅ);
            this.ᜌ = GeometryMath.ᜁ(base.ᜉ, this.ᜅ, 0d);
            this.ᜍ = GeometryMath.ᜁ(base.ᜉ, this.ᜄ, 0d);
            this.ᜎ = GeometryMath.ᜁ(base.ᜉ, this.ᜃ, 0d);

            this.ᜏ = GeometryMath.ᜁ(this.ᜂ, 0d, this.ᜆ);
            this.ᜐ = GeometryMath.ᜁ(this.ᜂ, this.ᜇ, 0d);
            this.ᜑ = GeometryMath.ᜁ(this.ᜂ, this.ᜈ, 0d);
            aam = GeometryMath.ᜁ(base.ᜄ, 0d, this.ᜏ);

            PathFigure pathFigure;
            var segmentGroup = new PathSegmentGroup(true, SegmentKind.ᜂ);
            var pathGeometry = new PathGeometry();

            pathFigure = PathBuilder.ᜀ();
            pathFigure = PathBuilder.ᜀ();

            // Points alternate between the paired x values, so each pair must stay matched when
            // one ratio changes.
            PathBuilder.ᜀ(pathFigure, this.ᜉ, this.ᜐ, pathGeometry, out pathFigure);
            PathBuilder.ᜀ(pathFigure, this.ᜊ, this.ᜏ);
            PathBuilder.ᜀ(pathFigure, base.ᜉ, __n956e6de7a9f35b6174829277);
            PathBuilder.ᜀ(pathFigure, this.ᜍ, this.ᜏ);
            PathBuilder.ᜀ(pathFigure, this.ᜎ, this.ᜐ);
            PathBuilder.ᜀ(pathFigure, this.ᜌ, this.ᜑ);
            PathBuilder.ᜀ(pathFigure, this.ᜋ, this.ᜑ);

            PathBuilder.ᜀ(pathFigure);
            pathGeometry.Figures.Add(pathFigure);
            ((List<object>)segmentGroup.ᜀ()).Add(pathGeometry);
            var segmentGroups = new PathSegmentGroup[] { segmentGroup };

            __n595c7b38217c1132528da2a7.ᜀ().ᜀ(segmentGroups);

        }
    }
    /// <summary>
    /// One adjustment value, defaulting to 25000 in the constructor, the fallback and the handle
    /// default.
    /// </summary>
    class SingleAdjustmentShape : PresetShapeBase
    {


        public SingleAdjustmentShape(NorvoZo.Drawing.Shape shape)
        {
            __n595c7b38217c1132528da2a7 = shape;
            ((CollectionBase)__n595c7b38217c1132528da2a7.ᜀ().ᜀ()).Clear();
            
            
            this.ᜩ = GeometryMath.ᜂ(25000d);
            // Set before base.ᜁ, which therefore sees both values.
            __nf1d07b80994e46a0992108fb = GeometryMath.ᜂ(115470d);

            base.ᜁ(true);
            base.ᜁ(__n595c7b38217c1132528da2a7);
        }

        internal override void Build()
        {
            base.ᜀ(__n595c7b38217c1132528da2a7);
            
            // aan is computed before the handle block because the handle is created with it as one
            // of its arguments.
            aan = GeometryMath.ᜀ(50000d, this.ᜟ, __n8e460346e8391531988bbcb9);
            this.ᜁ = GeometryMath.ᜆ(0d, this.ᜩ, aan);
            this.ᜂ = GeometryMath.ᜀ(base.ᜊ, __nf1d07b80994e46a0992108fb, 100000d);
            this.ᜃ = GeometryMath.ᜀ(__n8e460346e8391531988bbcb9, this.ᜁ, 100000d);
            this.ᜄ = GeometryMath.ᜁ(__n6235e2d6b703075f237d6e78, 0d, this.ᜃ);
            // ᜅ is used with both argument orders on __n7e6de8310002e8a3b1672ab1, giving the two y
            // values of the outline.
            this.ᜅ = GeometryMath.ᜄ(this.ᜂ, 3600000);
            this.ᜆ = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, 0d, this.ᜅ);
            this.ᜇ = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, this.ᜅ, 0d);
            // Later steps reuse ᜈ in several places, so its -1/2 factor affects ᜉ, ᜌ and ᜍ
            // together.
            this.ᜈ = GeometryMath.ᜀ(aan, -1d, 2d);
            this.ᜉ = GeometryMath.ᜁ(this.ᜁ, this.ᜈ, 0d);
            this.ᜊ = GeometryMath.ᜃ(this.ᜉ, 4d, 2d);
            this.ᜋ = GeometryMath.ᜃ(this.ᜉ, 3d, 2d);
            this.ᜌ = GeometryMath.ᜃ(this.ᜉ, this.ᜈ, 0d);
            this.ᜍ = GeometryMath.ᜂ(this.ᜁ, this.ᜌ, this.ᜈ);
            this.ᜎ = GeometryMath.ᜀ(this.ᜍ, this.ᜋ, -1d);
            this.ᜏ = GeometryMath.ᜁ(this.ᜊ, this.ᜎ, 0d);
            this.ᜐ = GeometryMath.ᜀ(this.ᜟ, this.ᜏ, 24d);
            this.ᜑ = GeometryMath.ᜀ(base.ᜈ, this.ᜏ, 24d);

            aao = GeometryMath.ᜁ(__n6235e2d6b703075f237d6e78, 0d, this.ᜐ);
            aap = GeometryMath.ᜁ(base.ᜄ, 0d, this.ᜑ);

            /*adjust handle*/

            if (__n595c7b38217c1132528da2a7.ᜀ().ᜀ().Count == 0)
            {

                var adjustValue = __n595c7b38217c1132528da2a7.ᜀ().ᜀ() != null && __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ContainsKey(
                "adj") ? ᜩ : 25000;
                // The same point is used in the move branch below, so both must change together.
                var handle = new AdjustHandle2(new ShapePoint(this.ᜃ / 12700d,__n956e6de7a9f35b6174829277 / 12700d, false), "Adj", 0d,
                   aan, adjustValue, __n595c7b38217c1132528da2a7, false);

                // Same 25000 as the fallback above.
                handle.ᜀ(25000d);
                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(handle);
            }
            else
            {
                // Only one handle exists for this shape, so index 0 is the only one to move.
                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(0).ᜀ().ᜀ().ᜁ(new ShapePoint(this.ᜃ / 12700d,__n956e6de7a9f35b6174829277 / 12700d, false));
            }
            __n595c7b38217c1132528da2a7.ᜀ().ᜀ((Dictionary<string, string>)null);

            /*geometry*/

            PathFigure pathFigure;
            var segmentGroup = new PathSegmentGroup(true, SegmentKind.ᜂ);
            var pathGeometry = new PathGeometry();

            pathFigure = PathBuilder.ᜀ();
            pathFigure = PathBuilder.ᜀ();

            // Starts from the first corner and walks round the six points in order; the closing
            // call below joins the last point back to the start.
            PathBuilder.ᜀ(pathFigure, __ndaa8f60f065c43639695d66b, __n7e6de8310002e8a3b1672ab1, pathGeometry, out pathFigure);
            PathBuilder.ᜀ(pathFigure, this.ᜃ, this.ᜆ);
            PathBuilder.ᜀ(pathFigure, this.ᜄ, this.ᜆ);
            PathBuilder.ᜀ(pathFigure, __n6235e2d6b703075f237d6e78, __n7e6de8310002e8a3b1672ab1);
            PathBuilder.ᜀ(pathFigure, this.ᜄ, this.ᜇ);
            PathBuilder.ᜀ(pathFigure, this.ᜃ, this.ᜇ);

            PathBuilder.ᜀ(pathFigure);
            pathGeometry.Figures.Add(pathFigure);
            ((List<object>)segmentGroup.ᜀ()).Add(pathGeometry);
            var segmentGroups = new PathSegmentGroup[] { segmentGroup };

            __n595c7b38217c1132528da2a7.ᜀ().ᜀ(segmentGroups);

        }
    }
    /// <summary>
    /// One adjustment value, defaulting to 50000 in the constructor, the fallback and the handle
    /// default.
    /// </summary>
    class CornerAdjustShape : PresetShapeBase
    {
        public CornerAdjustShape(NorvoZo.Drawing.Shape shape)
        {
            __n595c7b38217c1132528da2a7 = shape;
            ((CollectionBase)__n595c7b38217c1132528da2a7.ᜀ().ᜀ()).Clear();
            
            this.ᜩ = GeometryMath.ᜂ(50000);

            base.ᜁ(__n595c7b38217c1132528da2a7);



        }

        

        internal override void Build()
        {
            base.ᜀ(__n595c7b38217c1132528da2a7);
            aaq = GeometryMath.ᜀ(100000d, this.ᜟ, __n8e460346e8391531988bbcb9);
            this.ᜁ = GeometryMath.ᜆ(0d, this.ᜩ, aaq);
            this.ᜂ = GeometryMath.ᜀ(__n8e460346e8391531988bbcb9, this.ᜁ, 100000d);
            this.ᜃ = GeometryMath.ᜁ(__n6235e2d6b703075f237d6e78, 0d, this.ᜂ);
            this.ᜄ = GeometryMath.ᜂ(this.ᜃ, __n6235e2d6b703075f237d6e78, 2d);
            this.ᜅ = GeometryMath.ᜀ(this.ᜃ, 1d, 2d);

            /*adjust handle*/
            if (__n595c7b38217c1132528da2a7.ᜀ().ᜀ().Count == 0)
            {
                var adjustValue = __n595c7b38217c1132528da2a7.ᜀ().ᜀ() != null && __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ContainsKey(
                "adj") ? ᜩ : 50000;
                // Unlike the other shapes, the last argument here is true.
                var handle = new AdjustHandle2(new ShapePoint(this.ᜃ / 12700d, __n956e6de7a9f35b6174829277 / 12700d, false), "Adj", 0d,
                   aaq, adjustValue, __n595c7b38217c1132528da2a7, true);

                // Same 50000 as the fallback above.
                handle.ᜀ(50000d);
                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(handle);
            }
            else
            {
                // Must use the same point as the create branch above so the handle does not jump
                // between builds.
                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(0).ᜀ().ᜀ().ᜁ(new ShapePoint(
                    this.ᜃ / 12700d, __n956e6de7a9f35b6174829277 / 12700d, false));
            }
            __n595c7b38217c1132528da2a7.ᜀ().ᜀ((Dictionary<string, string>)null);
          
            /*geometry*/
            PathFigure pathFigure;
            var segmentGroup = new PathSegmentGroup(true, SegmentKind.ᜂ);
            var pathGeometry = new PathGeometry();

            pathFigure = PathBuilder.ᜀ();
            pathFigure = PathBuilder.ᜀ();

            // Five points in order, with the side point at __n6235e2d6b703075f237d6e78 between the
            // two uses of ᜃ.
            PathBuilder.ᜀ(pathFigure, __ndaa8f60f065c43639695d66b, __n956e6de7a9f35b6174829277, pathGeometry, out pathFigure);
            PathBuilder.ᜀ(pathFigure, this.ᜃ, __n956e6de7a9f35b6174829277);
            PathBuilder.ᜀ(pathFigure, __n6235e2d6b703075f237d6e78, __n7e6de8310002e8a3b1672ab1);
            PathBuilder.ᜀ(pathFigure, this.ᜃ, base.ᜄ);
            PathBuilder.ᜀ(pathFigure, __ndaa8f60f065c43639695d66b, base.ᜄ);

            PathBuilder.ᜀ(pathFigure);
            pathGeometry.Figures.Add(pathFigure);
            ((List<object>)segmentGroup.ᜀ()).Add(pathGeometry);
            var segmentGroups = new PathSegmentGroup[] { segmentGroup };

            __n595c7b38217c1132528da2a7.ᜀ().ᜀ(segmentGroups);

        }
    }

}
