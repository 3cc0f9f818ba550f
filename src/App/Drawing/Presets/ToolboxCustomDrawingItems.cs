using System.Collections.Generic;
using System.Windows.Media;
using System.Collections;
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;

namespace App.Drawing.Presets
{
    /// <summary>
    /// Outline with two adjustment values, each defaulting to 33333 in the constructor, the handle
    /// default and the fallback in Build; change all three together.
    /// </summary>
    class DoubleCornerRoundRect : ShapeObject
    {
        private double ᜁ, ᜂ, ᜃ, ᜄ, ᜅ, ᜆ, ᜇ, ᜈ, ᜉ, ᜊ, ᜋ, ᜌ, ᜍ, ᜎ, ᜏ, aaj;
        public DoubleCornerRoundRect(NorvoZo.Drawing.Shape shape)
        {
            // Clearing the handle collection here makes the first Build see Count == 0 and create
            // fresh handles instead of moving stale ones.
            m_shShape = shape;
            ((CollectionBase)m_shShape.GetGeometry().GetAdjustHandles()).Clear();
            this.adj1 = Helper.FmlaLiteralValue(33333d);
            this.adj2 = Helper.FmlaLiteralValue(33333d);
            // Runs after both adjustment fields are set, so it sees the defaults rather than unset
            // values.
            base.SetLoadedAvLstValues(m_shShape);
        }

        internal override void CreateGraphicsPaths()
        {
            // Kept first: every value below is derived after this call on the same shape.
            base.CreateBaseVariables(m_shShape);
            aaj = Helper.FmlaMultiplyDivide(100000d, this.w, ss);

            this.ᜁ = Helper.FmlaPinTo(0d, this.adj2, aaj);
            this.ᜂ = Helper.FmlaMultiplyDivide(ss, this.ᜁ, 100000d);
            this.ᜃ = Helper.FmlaMultiplyDivide(base.h, this.ᜂ, this.w);
            this.ᜄ = Helper.FmlaAddSubtract(base.h, 0d, this.ᜃ);
            this.ᜅ = Helper.FmlaMultiplyDivide(100000d, this.ᜄ, ss);
            this.ᜆ = Helper.FmlaPinTo(0d, this.adj1, this.ᜅ);
            this.ᜇ = Helper.FmlaMultiplyDivide(ss, this.ᜆ, 100000d);
            this.ᜈ = Helper.FmlaMultiplyDivide(this.ᜇ, this.w, base.h);
            this.ᜉ = Helper.FmlaAddSubtract(r, 0d, this.ᜈ);
            this.ᜊ = Helper.FmlaMultiplyDivide(this.ᜂ, base.h, this.w);
            this.ᜋ = Helper.FmlaAddSubtract(base.b, 0d, this.ᜊ);
            this.ᜌ = Helper.FmlaMultiplyDivide(this.ᜂ, 1d, 2d);
            this.ᜍ = Helper.FmlaAddDivide(this.ᜋ, base.b, 2d);
            this.ᜎ = Helper.FmlaAddDivide(this.ᜉ, r, 2d);
            this.ᜏ = Helper.FmlaMultiplyDivide(this.ᜇ, 1d, 2d);

            /*adjust handle*/

            if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
            {

                // Falls back to 33333 when "adj1" is absent, the same value the constructor
                // stores.
                var adjustValue =m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey(
                "adj1") ? adj1 : 33333;
                // Handle coordinates are the outline values divided by 12700d, so 127000 gives 10;
                // the move branch below must use the same divisor and points.
                var handle = new ShapeGeometry.AdjustHandle3(new ShapeGeometry.AdjustPoint(l / 12700d, this.ᜇ / 12700d, false), "Adj1", 0d,
                   this.ᜅ, adjustValue, m_shShape, false);

                // Same 33333 as the fallback above.
                handle.DefaultValue = 33333d;
                // Adj1 is added first and so sits at index 0; the update branch relies on this
                // order.
                m_shShape.GetGeometry().GetAdjustHandles().Add(handle);

                adjustValue = m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey(
               "adj2") ? adj2 : 33333;
                var handle2 = new ShapeGeometry.AdjustHandle2(new ShapeGeometry.AdjustPoint(this.ᜂ / 12700d,t / 12700d, false), "Adj2", 0d,
                   aaj, adjustValue, m_shShape, false);
                handle2.DefaultValue = 33333d;
                // Adj2 lands at index 1, matching ᜀ(1) in the update branch.
                m_shShape.GetGeometry().GetAdjustHandles().Add(handle2);
            }
            else
            {
                // Later builds only move the existing handles to the recomputed points, which
                // keeps their count and order.
                m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(
                    l / 12700d, this.ᜇ / 12700d, false));
                m_shShape.GetGeometry().GetAdjustHandles()[1].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(
               this.ᜂ / 12700d,t / 12700d, false));
            }
            // The loaded values are cleared after both branches have read them.
            m_shShape.GetGeometry().SetAdjustValues(null);

            /*geometry*/
   
            PathFigure pathFigure;
            var segmentGroup = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.Normal);
            var pathGeometry = new PathGeometry();

            pathFigure = DrawHelper.PathBegin();
            pathFigure = DrawHelper.PathBegin();

            // Opens the figure and hands back the figure to append to; the calls below add points
            // in order around the outline, so reordering them changes the shape.
            DrawHelper.MoveTo(pathFigure, l, t, pathGeometry, out pathFigure);
            DrawHelper.LnTo(pathFigure, r, t);
            DrawHelper.LnTo(pathFigure, this.ᜉ, this.ᜇ);
            DrawHelper.LnTo(pathFigure, this.ᜂ, this.ᜇ);
            DrawHelper.LnTo(pathFigure, this.ᜂ, this.ᜋ);
            DrawHelper.LnTo(pathFigure, l, base.b);

            // Closes the figure before it is added, so the last point joins back to the start.
            DrawHelper.Close(pathFigure);
            pathGeometry.Figures.Add(pathFigure);
            segmentGroup.PathManager.Add(pathGeometry);
            var segmentGroups = new ShapeGeometry.ShapePath[] { segmentGroup };

            // The finished outline is stored as a single segment group.
            m_shShape.GetGeometry().SetPaths(segmentGroups);
        
        }
    }

    /// <summary>
    /// Takes no adjustment values and creates no handles; the outline comes from fixed ratios of
    /// this.ᜟ (49/48, 10/48, 1/6, 5/6) and base.ᜈ (2/3).
    /// </summary>
    class QuadrantPathShape : ShapeObject
    {
        private double ᜁ, ᜂ, ᜃ, ᜄ, ᜅ, ᜆ, ᜇ, ᜈ, ᜉ, aak;
        public QuadrantPathShape(NorvoZo.Drawing.Shape shape)
        {
            m_shShape = shape;
            ((CollectionBase)m_shShape.GetGeometry().GetAdjustHandles()).Clear();

        }

        internal override void CreateGraphicsPaths()
        {
            base.CreateBaseVariables(m_shShape);
            aak = Helper.FmlaMultiplyDivide(this.w, 49d, 48d);
            this.ᜁ = Helper.FmlaMultiplyDivide(this.w, 10d, 48d);
            // The same two offsets, aak and this.ᜁ, are passed in both argument orders, giving
            // pairs of values around base.ᜉ.
            this.ᜂ = Helper.FmlaAddSubtract(base.hc, 0d, aak);
            this.ᜃ = Helper.FmlaAddSubtract(base.hc, 0d, this.ᜁ);
            this.ᜄ = Helper.FmlaAddSubtract(base.hc, this.ᜁ, 0d);
            this.ᜅ = Helper.FmlaAddSubtract(base.hc, aak, 0d);
            this.ᜆ = Helper.FmlaAddSubtract(t, 0d, this.hd3);
            this.ᜇ = Helper.FmlaMultiplyDivide(this.w, 1d, 6d);
            this.ᜈ = Helper.FmlaMultiplyDivide(this.w, 5d, 6d);
            this.ᜉ = Helper.FmlaMultiplyDivide(base.h, 2d, 3d);

            PathFigure pathFigure;
            var segmentGroup = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.Normal);
            var pathGeometry = new PathGeometry();

            pathFigure = DrawHelper.PathBegin();
            pathFigure = DrawHelper.PathBegin();            
            DrawHelper.MoveTo(pathFigure, base.hc, this.hd4, pathGeometry, out pathFigure);            
            ipt2 = new ShapeGeometry.AdjustPoint(this.ᜄ, this.ᜆ, true);
            ipt3 = new ShapeGeometry.AdjustPoint(this.ᜅ, this.hd4, true);
            // The three points are rebuilt before each call because the same three fields are
            // reused for the next segment.
            ipt4 = new ShapeGeometry.AdjustPoint(base.hc, base.b, true);
            DrawHelper.CubicBezTo(pathFigure, ipt2, ipt3, ipt4);
            
            ipt2 = new ShapeGeometry.AdjustPoint(this.ᜂ, this.hd4, true);
            ipt3 = new ShapeGeometry.AdjustPoint(this.ᜃ, this.ᜆ, true);
            ipt4 = new ShapeGeometry.AdjustPoint(base.hc, this.hd4, true);
            DrawHelper.CubicBezTo(pathFigure, ipt2,ipt3, ipt4);

            DrawHelper.Close(pathFigure);
            pathGeometry.Figures.Add(pathFigure);
            segmentGroup.PathManager.Add(pathGeometry);
            var segmentGroups = new ShapeGeometry.ShapePath[] { segmentGroup };

            m_shShape.GetGeometry().SetPaths(segmentGroups);

        }
    }

    /// <summary>
    /// Outline from fixed ratios; no handles are created, and its two constructor values are set
    /// before base.ᜁ runs.
    /// </summary>
    class ArcSegmentShape : ShapeObject
    {
        private double ᜁ, ᜂ, ᜃ, ᜄ, ᜅ, ᜆ, ᜇ, ᜈ, ᜉ, ᜊ, ᜋ, ᜌ, ᜍ, ᜎ, ᜏ, ᜐ, ᜑ, aal, aam;
        public ArcSegmentShape(NorvoZo.Drawing.Shape shape)
        {
            m_shShape = shape;
            ((CollectionBase)m_shShape.GetGeometry().GetAdjustHandles()).Clear();
            
            hf = Helper.FmlaLiteralValue(102572d);

            SaveHF = true;
            vf = Helper.FmlaLiteralValue(105210d);

            SaveVF = true;
            base.SetLoadedAvLstValues(m_shShape);
        }

        internal override void CreateGraphicsPaths()
        {
            base.CreateBaseVariables(m_shShape);
            aal = Helper.FmlaMultiplyDivide(this.wd2, hf, 100000d);
            this.ᜁ = Helper.FmlaMultiplyDivide(base.hd2, vf, 100000d);
            this.ᜂ = Helper.FmlaMultiplyDivide(vc, vf, 100000d);
            // Three ratios of aal and three of this.ᜁ, each over 100000; the x values come in
            // pairs that pass the same offset in both argument orders around base.ᜉ.
            this.ᜃ = Helper.FmlaMultiplyDivide(aal, 97493d, 100000d);
            this.ᜄ = Helper.FmlaMultiplyDivide(aal, 78183d, 100000d);
            this.ᜅ = Helper.FmlaMultiplyDivide(aal, 43388d, 100000d);
            this.ᜆ = Helper.FmlaMultiplyDivide(this.ᜁ, 62349d, 100000d);
            this.ᜇ = Helper.FmlaMultiplyDivide(this.ᜁ, 22252d, 100000d);
            this.ᜈ = Helper.FmlaMultiplyDivide(this.ᜁ, 90097d, 100000d);

            this.ᜉ = Helper.FmlaAddSubtract(base.hc, 0d, this.ᜃ);
            this.ᜊ = Helper.FmlaAddSubtract(base.hc, 0d, this.ᜄ);
            this.ᜋ = Helper.FmlaAddSubtract(base.hc, 0d, this.ᜅ);
            this.ᜌ = Helper.FmlaAddSubtract(base.hc, this.ᜅ, 0d);
            this.ᜍ = Helper.FmlaAddSubtract(base.hc, this.ᜄ, 0d);
            this.ᜎ = Helper.FmlaAddSubtract(base.hc, this.ᜃ, 0d);

            this.ᜏ = Helper.FmlaAddSubtract(this.ᜂ, 0d, this.ᜆ);
            this.ᜐ = Helper.FmlaAddSubtract(this.ᜂ, this.ᜇ, 0d);
            this.ᜑ = Helper.FmlaAddSubtract(this.ᜂ, this.ᜈ, 0d);
            aam = Helper.FmlaAddSubtract(base.b, 0d, this.ᜏ);

            PathFigure pathFigure;
            var segmentGroup = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.Normal);
            var pathGeometry = new PathGeometry();

            pathFigure = DrawHelper.PathBegin();
            pathFigure = DrawHelper.PathBegin();

            // Points alternate between the paired x values, so each pair must stay matched when
            // one ratio changes.
            DrawHelper.MoveTo(pathFigure, this.ᜉ, this.ᜐ, pathGeometry, out pathFigure);
            DrawHelper.LnTo(pathFigure, this.ᜊ, this.ᜏ);
            DrawHelper.LnTo(pathFigure, base.hc, t);
            DrawHelper.LnTo(pathFigure, this.ᜍ, this.ᜏ);
            DrawHelper.LnTo(pathFigure, this.ᜎ, this.ᜐ);
            DrawHelper.LnTo(pathFigure, this.ᜌ, this.ᜑ);
            DrawHelper.LnTo(pathFigure, this.ᜋ, this.ᜑ);

            DrawHelper.Close(pathFigure);
            pathGeometry.Figures.Add(pathFigure);
            segmentGroup.PathManager.Add(pathGeometry);
            var segmentGroups = new ShapeGeometry.ShapePath[] { segmentGroup };

            m_shShape.GetGeometry().SetPaths(segmentGroups);

        }
    }
    /// <summary>
    /// One adjustment value, defaulting to 25000 in the constructor, the fallback and the handle
    /// default.
    /// </summary>
    class SingleAdjustmentShape : ShapeObject
    {
        private double ᜁ, ᜂ, ᜃ, ᜄ, ᜅ, ᜆ, ᜇ, ᜈ, ᜉ, ᜊ, ᜋ, ᜌ, ᜍ, ᜎ, ᜏ, ᜐ, ᜑ, aan, aao, aap;


        public SingleAdjustmentShape(NorvoZo.Drawing.Shape shape)
        {
            m_shShape = shape;
            ((CollectionBase)m_shShape.GetGeometry().GetAdjustHandles()).Clear();
            
            
            this.adj = Helper.FmlaLiteralValue(25000d);
            // Set before base.ᜁ, which therefore sees both values.
            vf = Helper.FmlaLiteralValue(115470d);

            SaveVF = true;
            base.SetLoadedAvLstValues(m_shShape);
        }

        internal override void CreateGraphicsPaths()
        {
            base.CreateBaseVariables(m_shShape);
            
            // aan is computed before the handle block because the handle is created with it as one
            // of its arguments.
            aan = Helper.FmlaMultiplyDivide(50000d, this.w, ss);
            this.ᜁ = Helper.FmlaPinTo(0d, this.adj, aan);
            this.ᜂ = Helper.FmlaMultiplyDivide(base.hd2, vf, 100000d);
            this.ᜃ = Helper.FmlaMultiplyDivide(ss, this.ᜁ, 100000d);
            this.ᜄ = Helper.FmlaAddSubtract(r, 0d, this.ᜃ);
            // ᜅ is used with both argument orders on __n7e6de8310002e8a3b1672ab1, giving the two y
            // values of the outline.
            this.ᜅ = Helper.FmlaSine(this.ᜂ, 3600000);
            this.ᜆ = Helper.FmlaAddSubtract(vc, 0d, this.ᜅ);
            this.ᜇ = Helper.FmlaAddSubtract(vc, this.ᜅ, 0d);
            // Later steps reuse ᜈ in several places, so its -1/2 factor affects ᜉ, ᜌ and ᜍ
            // together.
            this.ᜈ = Helper.FmlaMultiplyDivide(aan, -1d, 2d);
            this.ᜉ = Helper.FmlaAddSubtract(this.ᜁ, this.ᜈ, 0d);
            this.ᜊ = Helper.FmlaIfElse(this.ᜉ, 4d, 2d);
            this.ᜋ = Helper.FmlaIfElse(this.ᜉ, 3d, 2d);
            this.ᜌ = Helper.FmlaIfElse(this.ᜉ, this.ᜈ, 0d);
            this.ᜍ = Helper.FmlaAddDivide(this.ᜁ, this.ᜌ, this.ᜈ);
            this.ᜎ = Helper.FmlaMultiplyDivide(this.ᜍ, this.ᜋ, -1d);
            this.ᜏ = Helper.FmlaAddSubtract(this.ᜊ, this.ᜎ, 0d);
            this.ᜐ = Helper.FmlaMultiplyDivide(this.w, this.ᜏ, 24d);
            this.ᜑ = Helper.FmlaMultiplyDivide(base.h, this.ᜏ, 24d);

            aao = Helper.FmlaAddSubtract(r, 0d, this.ᜐ);
            aap = Helper.FmlaAddSubtract(base.b, 0d, this.ᜑ);

            /*adjust handle*/

            if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
            {

                var adjustValue = m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey(
                "adj") ? adj : 25000;
                // The same point is used in the move branch below, so both must change together.
                var handle = new ShapeGeometry.AdjustHandle2(new ShapeGeometry.AdjustPoint(this.ᜃ / 12700d,t / 12700d, false), "Adj", 0d,
                   aan, adjustValue, m_shShape, false);

                // Same 25000 as the fallback above.
                handle.DefaultValue = 25000d;
                m_shShape.GetGeometry().GetAdjustHandles().Add(handle);
            }
            else
            {
                // Only one handle exists for this shape, so index 0 is the only one to move.
                m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(this.ᜃ / 12700d,t / 12700d, false));
            }
            m_shShape.GetGeometry().SetAdjustValues(null);

            /*geometry*/

            PathFigure pathFigure;
            var segmentGroup = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.Normal);
            var pathGeometry = new PathGeometry();

            pathFigure = DrawHelper.PathBegin();
            pathFigure = DrawHelper.PathBegin();

            // Starts from the first corner and walks round the six points in order; the closing
            // call below joins the last point back to the start.
            DrawHelper.MoveTo(pathFigure, l, vc, pathGeometry, out pathFigure);
            DrawHelper.LnTo(pathFigure, this.ᜃ, this.ᜆ);
            DrawHelper.LnTo(pathFigure, this.ᜄ, this.ᜆ);
            DrawHelper.LnTo(pathFigure, r, vc);
            DrawHelper.LnTo(pathFigure, this.ᜄ, this.ᜇ);
            DrawHelper.LnTo(pathFigure, this.ᜃ, this.ᜇ);

            DrawHelper.Close(pathFigure);
            pathGeometry.Figures.Add(pathFigure);
            segmentGroup.PathManager.Add(pathGeometry);
            var segmentGroups = new ShapeGeometry.ShapePath[] { segmentGroup };

            m_shShape.GetGeometry().SetPaths(segmentGroups);

        }
    }
    /// <summary>
    /// One adjustment value, defaulting to 50000 in the constructor, the fallback and the handle
    /// default.
    /// </summary>
    class CornerAdjustShape : ShapeObject
    {
        private double ᜁ, ᜂ, ᜃ, ᜄ, ᜅ, aaq;
        public CornerAdjustShape(NorvoZo.Drawing.Shape shape)
        {
            m_shShape = shape;
            ((CollectionBase)m_shShape.GetGeometry().GetAdjustHandles()).Clear();
            
            this.adj = Helper.FmlaLiteralValue(50000);

            base.SetLoadedAvLstValues(m_shShape);



        }

        

        internal override void CreateGraphicsPaths()
        {
            base.CreateBaseVariables(m_shShape);
            aaq = Helper.FmlaMultiplyDivide(100000d, this.w, ss);
            this.ᜁ = Helper.FmlaPinTo(0d, this.adj, aaq);
            this.ᜂ = Helper.FmlaMultiplyDivide(ss, this.ᜁ, 100000d);
            this.ᜃ = Helper.FmlaAddSubtract(r, 0d, this.ᜂ);
            this.ᜄ = Helper.FmlaAddDivide(this.ᜃ, r, 2d);
            this.ᜅ = Helper.FmlaMultiplyDivide(this.ᜃ, 1d, 2d);

            /*adjust handle*/
            if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
            {
                var adjustValue = m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey(
                "adj") ? adj : 50000;
                // Unlike the other shapes, the last argument here is true.
                var handle = new ShapeGeometry.AdjustHandle2(new ShapeGeometry.AdjustPoint(this.ᜃ / 12700d, t / 12700d, false), "Adj", 0d,
                   aaq, adjustValue, m_shShape, true);

                // Same 50000 as the fallback above.
                handle.DefaultValue = 50000d;
                m_shShape.GetGeometry().GetAdjustHandles().Add(handle);
            }
            else
            {
                // Must use the same point as the create branch above so the handle does not jump
                // between builds.
                m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(
                    this.ᜃ / 12700d, t / 12700d, false));
            }
            m_shShape.GetGeometry().SetAdjustValues(null);
          
            /*geometry*/
            PathFigure pathFigure;
            var segmentGroup = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.Normal);
            var pathGeometry = new PathGeometry();

            pathFigure = DrawHelper.PathBegin();
            pathFigure = DrawHelper.PathBegin();

            // Five points in order, with the side point at __n6235e2d6b703075f237d6e78 between the
            // two uses of ᜃ.
            DrawHelper.MoveTo(pathFigure, l, t, pathGeometry, out pathFigure);
            DrawHelper.LnTo(pathFigure, this.ᜃ, t);
            DrawHelper.LnTo(pathFigure, r, vc);
            DrawHelper.LnTo(pathFigure, this.ᜃ, base.b);
            DrawHelper.LnTo(pathFigure, l, base.b);

            DrawHelper.Close(pathFigure);
            pathGeometry.Figures.Add(pathFigure);
            segmentGroup.PathManager.Add(pathGeometry);
            var segmentGroups = new ShapeGeometry.ShapePath[] { segmentGroup };

            m_shShape.GetGeometry().SetPaths(segmentGroups);

        }
    }

}
