/*
 * Builds the outline geometry for five preset shapes, each a ShapeObject that turns its shape's
 * bounds and adjust values into an array of ShapePath objects stored back on the shape's geometry.
 * Each constructor stores the shape, empties its adjust-handle list and seeds default adjust
 * values before SetLoadedAvLstValues runs. CreateGraphicsPaths then refreshes the base variables,
 * derives guide coordinates, creates the drag handles on the first call or moves the existing ones
 * on later calls, clears the stored adjust values and traces WPF PathFigures through DrawHelper.
 * One preset fills three faces of a box and strokes its edges; the other four each draw one open
 * curve from the top-left to the bottom-right corner.
 */
using System.Collections.Generic;
using System.Windows.Media;
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;

namespace App.Drawing.Presets
{
    internal partial class QuadrantPreset : ShapeObject
    {
        /// <summary>
        /// Guide coordinates, recomputed on every CreateGraphicsPaths call from the current bounds
        /// and adj.
        /// </summary>
        private double pinnedAdjust, x1, y2, y3, y4, x2, x3, x4;
        /// <summary>
        /// The handle list is emptied so the first CreateGraphicsPaths takes the create branch. adj
        /// gets the literal 25000 before SetLoadedAvLstValues runs, so anything that call writes to
        /// adj takes precedence over the default.
        /// </summary>
        public QuadrantPreset(NorvoZo.Drawing.Shape shape)
        {
            this.m_shShape = shape;
            this.m_shShape.GetGeometry().GetAdjustHandles().Clear();
            this.adj = Helper.FmlaLiteralValue(25000);
            this.SetLoadedAvLstValues((shape));
        }

        /// <summary>
        /// The order matters: base variables first, then guides, then handles (whose positions use
        /// the guides), then the paths. The stored adjust values are cleared before any path is
        /// traced.
        /// </summary>
        internal override void CreateGraphicsPaths()
        {
            // Runs first because every guide below reads base fields such as l, t, r, b and ss.
            this.CreateBaseVariables(this.m_shShape);
            // Pins adj into 0..100000, the same range the handle below is given.
            this.pinnedAdjust = Helper.FmlaPinTo(0, this.adj, 100000);
            // Depth of the box. Taking FmlaMultiplyDivide(a, b, c) as a * b / c, ss = 100 and adj
            // = 25000 give x1 = 25. x1 serves as both a vertical offset (front top edge at y = x1)
            // and a horizontal one (top face corner at x = x1).
            this.x1 = Helper.FmlaMultiplyDivide(this.ss, this.pinnedAdjust, 100000);
            // Bottom of the right face, b minus the depth; with b = 100 and x1 = 25 this is 75.
            this.y2 = Helper.FmlaAddSubtract(this.b, 0, this.x1);
            this.y3 = Helper.FmlaMultiplyDivide(this.y2, 1, 2);
            this.y4 = Helper.FmlaAddDivide(this.x1, this.b, 2);
            // Right edge of the front face, r minus the depth; with r = 200 this is 175.
            this.x2 = Helper.FmlaAddSubtract(this.r, 0, this.x1);
            this.x3 = Helper.FmlaMultiplyDivide(this.x2, 1, 2);
            this.x4 = Helper.FmlaAddDivide(this.x1, this.r, 2);

            // An empty list means this is the first call after construction, so the handle is
            // built. Otherwise only its position is refreshed, which keeps the one existing handle
            // object.
            if (this.m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
            {
                // The starting handle value is adj only when the shape's adjust values carry an
                // "adj" key; otherwise it is the 25000 default. This check must run before
                // SetAdjustValues(null) below, or the key would never be found.
                var y = (this.m_shShape.GetGeometry().GetAdjustValues() != null) &&
                           (this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj"))
                    ? this.adj
                            : 25000;
                // The handle sits at (l, x1), the top-left corner of the front face, with both
                // coordinates divided by 12700 like every handle position in this file. Its value
                // range is 0..100000.
                AdjustObject fk = new ShapeGeometry.AdjustHandle3(
                        new ShapeGeometry.AdjustPoint(this.l / 12700.0, this.x1 / 12700.0, false), "Adj", 0, 100000, y, m_shShape,
                        false);
                fk.DefaultValue = 25000;
                this.m_shShape.GetGeometry().GetAdjustHandles().Add(fk);
            }
            else
            {
                // Assumes index 0 is the handle added by the branch above, which holds as long as
                // nothing else adds to this list.
                this.m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle
                    .SetPosition((new ShapeGeometry.AdjustPoint(this.l / 12700.0, this.x1 / 12700.0, false)));
            }

            // Cleared once the handle has read it, so later ContainsKey checks in this method
            // would find no adjust values.
            this.m_shShape.GetGeometry().SetAdjustValues(null);
            PathFigure pf;
            ShapeGeometry.ShapePath dp;
            // Four paths in draw order: front face, right face, top face, then the outline. Only
            // the last is built with the first constructor argument set to true.
            ShapeGeometry.ShapePath[] d = new ShapeGeometry.ShapePath[4];
            PathGeometry pg = new PathGeometry();
            pf = DrawHelper.PathBegin();
            pf = DrawHelper.PathBegin();
            dp = new ShapeGeometry.ShapePath(false, ShapeGeometry.PathSegmentKind.Normal);
            // Front face: with l = t = 0, r = 200, b = 100 and x1 = 25, the corners are (0,25),
            // (175,25), (175,100), (0,100).
            DrawHelper.MoveTo(pf, this.l, this.x1, pg, out pf);
            DrawHelper.LnTo(pf, this.x2, this.x1);
            DrawHelper.LnTo(pf, this.x2, this.b);
            DrawHelper.LnTo(pf, this.l, this.b);
            DrawHelper.Close(pf);
            pg.Figures.Add(pf);
            dp.PathManager.Add(pg);
            d[0] = dp;
            pg = new PathGeometry();
            pf = DrawHelper.PathBegin();
            // Right face, tagged DarkenLess: (175,25), (200,0), (200,75), (175,100) in the same
            // example.
            dp = new ShapeGeometry.ShapePath(false, ShapeGeometry.PathSegmentKind.DarkenLess);
            DrawHelper.MoveTo(pf, this.x2, this.x1, pg, out pf);
            DrawHelper.LnTo(pf, this.r, this.t);
            DrawHelper.LnTo(pf, this.r, this.y2);
            DrawHelper.LnTo(pf, this.x2, this.b);
            DrawHelper.Close(pf);
            pg.Figures.Add(pf);
            dp.PathManager.Add(pg);
            d[1] = dp;
            pg = new PathGeometry();
            pf = DrawHelper.PathBegin();
            // Top face, tagged LightenLess: (0,25), (25,0), (200,0), (175,25) in the same example.
            dp = new ShapeGeometry.ShapePath(false, ShapeGeometry.PathSegmentKind.LightenLess);
            DrawHelper.MoveTo(pf, this.l, this.x1, pg, out pf);
            DrawHelper.LnTo(pf, this.x1, this.t);
            DrawHelper.LnTo(pf, this.r, this.t);
            DrawHelper.LnTo(pf, this.x2, this.x1);
            DrawHelper.Close(pf);
            pg.Figures.Add(pf);
            dp.PathManager.Add(pg);
            d[2] = dp;
            pg = new PathGeometry();
            pf = DrawHelper.PathBegin();
            // Outline path: the closed silhouette of all three faces, followed by open segments
            // for the inner edges.
            dp = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.None);
            DrawHelper.MoveTo(pf, this.l, this.x1, pg, out pf);
            DrawHelper.LnTo(pf, this.x1, this.t);
            DrawHelper.LnTo(pf, this.r, this.t);
            DrawHelper.LnTo(pf, this.r, this.y2);
            DrawHelper.LnTo(pf, this.x2, this.b);
            DrawHelper.LnTo(pf, this.l, this.b);
            DrawHelper.Close(pf);
            // Each MoveTo hands back a new figure through out pf, so the inner edges start a fresh
            // figure. Only the final figure is added to pg here, so a MoveTo is expected to have
            // added the finished figure itself.
            DrawHelper.MoveTo(pf, this.l, this.x1, pg, out pf);
            DrawHelper.LnTo(pf, this.x2, this.x1);
            DrawHelper.LnTo(pf, this.r, this.t);
            // The last inner edge, the vertical line between the front and right faces from (x2,
            // x1) down to (x2, b).
            DrawHelper.MoveTo(pf, this.x2, this.x1, pg, out pf);
            DrawHelper.LnTo(pf, this.x2, this.b);
            pg.Figures.Add(pf);
            dp.PathManager.Add(pg);
            d[3] = dp;
            pg = new PathGeometry();
            // Replaces the geometry's paths with the four built above.
            this.m_shShape.GetGeometry().SetPaths(d);
        }
    }

    /// <summary>
    /// Draws one cubic curve with no adjust values. It runs from the top-left corner to the
    /// bottom-right corner, leaving the top edge horizontally and arriving at the right edge
    /// vertically.
    /// </summary>
    internal class FixedPathPreset : ShapeObject
    {
        public FixedPathPreset(NorvoZo.Drawing.Shape shape)
        {
            this.m_shShape = shape;
            // Emptied and never refilled, so this preset shows no drag handles.
            this.m_shShape.GetGeometry().GetAdjustHandles().Clear();
        }

        internal override void CreateGraphicsPaths()
        {
            this.CreateBaseVariables(this.m_shShape);
            PathFigure pf;
            ShapeGeometry.ShapePath[] d = new ShapeGeometry.ShapePath[1];
            PathGeometry pg = new PathGeometry();
            pf = DrawHelper.PathBegin();
            pf = DrawHelper.PathBegin();
            ShapeGeometry.ShapePath dp = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.None);
            DrawHelper.MoveTo(pf, this.l, this.t, pg, out pf);
            // Control points at the top-middle (wd2, t) and right-middle (r, hd2) shape the curve
            // as a single quarter-turn bend.
            this.ipt2 = new ShapeGeometry.AdjustPoint(this.wd2, this.t, true);
            this.ipt3 = new ShapeGeometry.AdjustPoint(this.r, this.hd2, true);
            this.ipt4 = new ShapeGeometry.AdjustPoint(this.r, this.b, true);
            DrawHelper.CubicBezTo(pf, this.ipt2, this.ipt3, this.ipt4);
            pg.Figures.Add(pf);
            dp.PathManager.Add(pg);
            d[0] = dp;
            pg = new PathGeometry();
            this.m_shShape.GetGeometry().SetPaths(d);
        }
    }

    internal partial class OneAdjustPreset : ShapeObject
    {
        /// <summary>
        /// Guides for a two-segment S curve whose bend column x1 is set by adj1.
        /// </summary>
        private double x1, x2, x3, y3;
        /// <summary>
        /// adj1 defaults to the literal 50000 before SetLoadedAvLstValues runs, so any loaded value
        /// takes precedence.
        /// </summary>
        public OneAdjustPreset(NorvoZo.Drawing.Shape shape)
        {
            this.m_shShape = shape;
            this.m_shShape.GetGeometry().GetAdjustHandles().Clear();
            this.adj1 = Helper.FmlaLiteralValue(50000);
            this.SetLoadedAvLstValues((shape));
        }

        internal override void CreateGraphicsPaths()
        {
            this.CreateBaseVariables(this.m_shShape);
            // x1 comes from w alone, so it is not offset by l. adj1 = 50000 with w = 200 gives x1
            // = 100, and adj1 = 150000 gives 300, which is past the right edge, since adj1 is not
            // pinned here.
            this.x1 = Helper.FmlaMultiplyDivide(this.w, this.adj1, 100000);
            // Midpoint of l and x1, the first control point along the top; 50 in the example.
            this.x2 = Helper.FmlaAddDivide(this.l, this.x1, 2);
            // Midpoint of x1 and r, the last control point along the bottom; 150 in the example.
            this.x3 = Helper.FmlaAddDivide(this.r, this.x1, 2);
            // Three quarters down, mirroring hd4 so both halves of the S bend symmetrically about
            // vc.
            this.y3 = Helper.FmlaMultiplyDivide(this.h, 3, 4);

            if (this.m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
            {
                var y = (this.m_shShape.GetGeometry().GetAdjustValues() != null) &&
                           (this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1"))
                    ? this.adj1
                            : 50000;
                // The single handle sits on the curve's midpoint (x1, vc). It has bounds of plus
                // or minus int.MaxValue instead of 0..100000, so it allows values outside the
                // shape.
                AdjustObject fk = new ShapeGeometry.AdjustHandle2(
                        new ShapeGeometry.AdjustPoint(this.x1 / 12700.0, this.vc / 12700.0, false), "Adj1", -2147483647.0,
                        2147483647.0, y, m_shShape, false);
                fk.DefaultValue = 50000;
                this.m_shShape.GetGeometry().GetAdjustHandles().Add(fk);
            }
            else
            {
                // Moves the handle at index 0, the one created on the first call.
                this.m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle
                    .SetPosition((new ShapeGeometry.AdjustPoint(this.x1 / 12700.0, this.vc / 12700.0, false)));
            }

            // Cleared after the adj1 key check above, which depends on running first.
            this.m_shShape.GetGeometry().SetAdjustValues(null);
            PathFigure pf;
            ShapeGeometry.ShapePath[] d = new ShapeGeometry.ShapePath[1];
            PathGeometry pg = new PathGeometry();
            pf = DrawHelper.PathBegin();
            pf = DrawHelper.PathBegin();
            ShapeGeometry.ShapePath dp = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.None);
            // Two curves meet at (x1, vc). The first starts at the top-left and uses (x2, t) and
            // (x1, hd4) as controls. The second uses (x1, y3) and (x3, b) and ends at the
            // bottom-right. The shared vertical tangent at x1 keeps the join smooth.
            DrawHelper.MoveTo(pf, this.l, this.t, pg, out pf);
            this.ipt2 = new ShapeGeometry.AdjustPoint(this.x2, this.t, true);
            this.ipt3 = new ShapeGeometry.AdjustPoint(this.x1, this.hd4, true);
            this.ipt4 = new ShapeGeometry.AdjustPoint(this.x1, this.vc, true);
            DrawHelper.CubicBezTo(pf, this.ipt2, this.ipt3, this.ipt4);
            this.ipt2 = new ShapeGeometry.AdjustPoint(this.x1, this.y3, true);
            this.ipt3 = new ShapeGeometry.AdjustPoint(this.x3, this.b, true);
            this.ipt4 = new ShapeGeometry.AdjustPoint(this.r, this.b, true);
            DrawHelper.CubicBezTo(pf, this.ipt2, this.ipt3, this.ipt4);
            pg.Figures.Add(pf);
            dp.PathManager.Add(pg);
            d[0] = dp;
            pg = new PathGeometry();
            this.m_shShape.GetGeometry().SetPaths(d);
        }
    }

    internal partial class TwoAdjustPreset : ShapeObject
    {
        /// <summary>
        /// Guides for a three-segment curve. adj1 sets the first bend column x1, and adj2 sets the
        /// middle row y4.
        /// </summary>
        private double x1, x2, x3, x4, x5, y4, y1, y2, y3, y5;
        /// <summary>
        /// Both adjust values default to 50000 before SetLoadedAvLstValues runs.
        /// </summary>
        public TwoAdjustPreset(NorvoZo.Drawing.Shape shape)
        {
            this.m_shShape = shape;
            this.m_shShape.GetGeometry().GetAdjustHandles().Clear();
            this.adj1 = Helper.FmlaLiteralValue(50000);
            this.adj2 = Helper.FmlaLiteralValue(50000);
            this.SetLoadedAvLstValues((shape));
        }

        internal override void CreateGraphicsPaths()
        {
            this.CreateBaseVariables(this.m_shShape);
            // With w = 200, h = 100 and both adjust values at 50000, the guides come out as x1 =
            // 100, x2 = 50, x3 = 150, x4 = 125, x5 = 175, y4 = 50, y1 = 25, y2 = 12.5, y3 = 37.5
            // and y5 = 75.
            this.x1 = Helper.FmlaMultiplyDivide(this.w, this.adj1, 100000);
            this.x2 = Helper.FmlaAddDivide(this.l, this.x1, 2);
            this.x3 = Helper.FmlaAddDivide(this.r, this.x1, 2);
            // x4 and x5 are quarter points that act as horizontal control points on either side of
            // x3 along row y4.
            this.x4 = Helper.FmlaAddDivide(this.x1, this.x3, 2);
            this.x5 = Helper.FmlaAddDivide(this.x3, this.r, 2);
            this.y4 = Helper.FmlaMultiplyDivide(this.h, this.adj2, 100000);
            // y1 is halfway from t to y4. It is the first join point and also where the Adj1
            // handle sits.
            this.y1 = Helper.FmlaAddDivide(this.t, this.y4, 2);
            this.y2 = Helper.FmlaAddDivide(this.t, this.y1, 2);
            this.y3 = Helper.FmlaAddDivide(this.y1, this.y4, 2);
            this.y5 = Helper.FmlaAddDivide(this.b, this.y4, 2);

            if (this.m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
            {
                // Each handle's starting value is checked separately, so a shape that carries only
                // adj2 still starts Adj1 at 50000.
                var y = (this.m_shShape.GetGeometry().GetAdjustValues() != null) &&
                           (this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1"))
                    ? this.adj1
                            : 50000;
                // Adj1 is placed at (x1, y1) as an AdjustHandle2.
                AdjustObject fk = new ShapeGeometry.AdjustHandle2(
                        new ShapeGeometry.AdjustPoint(this.x1 / 12700.0, this.y1 / 12700.0, false), "Adj1", -2147483647.0,
                        2147483647.0, y, m_shShape, false);
                fk.DefaultValue = 50000;
                this.m_shShape.GetGeometry().GetAdjustHandles().Add(fk);
                y = (this.m_shShape.GetGeometry().GetAdjustValues() != null) &&
                       (this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj2"))
                    ? this.adj2
                        : 50000;
                // Adj2 is placed at (x3, y4) as an AdjustHandle3, the second join point of the
                // curve.
                fk = new ShapeGeometry.AdjustHandle3(
                        new ShapeGeometry.AdjustPoint(this.x3 / 12700.0, this.y4 / 12700.0, false), "Adj2", -2147483647.0,
                        2147483647.0, y, m_shShape, false);
                fk.DefaultValue = 50000;
                this.m_shShape.GetGeometry().GetAdjustHandles().Add(fk);
            }
            else
            {
                // Indexes 0 and 1 follow the order in which Adj1 and Adj2 were added above.
                this.m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle
                    .SetPosition((new ShapeGeometry.AdjustPoint(this.x1 / 12700.0, this.y1 / 12700.0, false)));
                this.m_shShape.GetGeometry().GetAdjustHandles()[1].AdjustRectangle.Handle
                    .SetPosition((new ShapeGeometry.AdjustPoint(this.x3 / 12700.0, this.y4 / 12700.0, false)));
            }

            this.m_shShape.GetGeometry().SetAdjustValues(null);
            PathFigure pf;
            ShapeGeometry.ShapePath[] d = new ShapeGeometry.ShapePath[1];
            PathGeometry pg = new PathGeometry();
            pf = DrawHelper.PathBegin();
            pf = DrawHelper.PathBegin();
            ShapeGeometry.ShapePath dp = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.None);
            // Three curves pass through (x1, y1) and (x3, y4), which are the two handle points,
            // and end at the bottom-right corner. In the example they run (0,0) to (100,25) to
            // (150,50) to (200,100).
            DrawHelper.MoveTo(pf, this.l, this.t, pg, out pf);
            this.ipt2 = new ShapeGeometry.AdjustPoint(this.x2, this.t, true);
            this.ipt3 = new ShapeGeometry.AdjustPoint(this.x1, this.y2, true);
            this.ipt4 = new ShapeGeometry.AdjustPoint(this.x1, this.y1, true);
            DrawHelper.CubicBezTo(pf, this.ipt2, this.ipt3, this.ipt4);
            this.ipt2 = new ShapeGeometry.AdjustPoint(this.x1, this.y3, true);
            this.ipt3 = new ShapeGeometry.AdjustPoint(this.x4, this.y4, true);
            this.ipt4 = new ShapeGeometry.AdjustPoint(this.x3, this.y4, true);
            DrawHelper.CubicBezTo(pf, this.ipt2, this.ipt3, this.ipt4);
            this.ipt2 = new ShapeGeometry.AdjustPoint(this.x5, this.y4, true);
            this.ipt3 = new ShapeGeometry.AdjustPoint(this.r, this.y5, true);
            this.ipt4 = new ShapeGeometry.AdjustPoint(this.r, this.b, true);
            DrawHelper.CubicBezTo(pf, this.ipt2, this.ipt3, this.ipt4);
            pg.Figures.Add(pf);
            dp.PathManager.Add(pg);
            d[0] = dp;
            pg = new PathGeometry();
            this.m_shShape.GetGeometry().SetPaths(d);
        }
    }

    internal partial class ThreeAdjustPreset : ShapeObject
    {
        /// <summary>
        /// Guides for a four-segment curve. adj1 and adj3 set two bend columns, x1 and x3, and adj2
        /// sets the middle row y4.
        /// </summary>
        private double x1, x3, x2, x4, x5, x6, x7, y4, y1, y2, y3, y5, y6, y7;
        /// <summary>
        /// All three adjust values default to 50000 before SetLoadedAvLstValues runs.
        /// </summary>
        public ThreeAdjustPreset(NorvoZo.Drawing.Shape shape)
        {
            this.m_shShape = shape;
            this.m_shShape.GetGeometry().GetAdjustHandles().Clear();
            this.adj1 = Helper.FmlaLiteralValue(50000);
            this.adj2 = Helper.FmlaLiteralValue(50000);
            this.adj3 = Helper.FmlaLiteralValue(50000);
            this.SetLoadedAvLstValues((shape));
        }

        internal override void CreateGraphicsPaths()
        {
            this.CreateBaseVariables(this.m_shShape);
            // x1 and x3 are both measured from w, so adj3 below adj1 places x3 to the left of x1
            // and the curve doubles back.
            this.x1 = Helper.FmlaMultiplyDivide(this.w, this.adj1, 100000);
            this.x3 = Helper.FmlaMultiplyDivide(this.w, this.adj3, 100000);
            // The midpoint of x1 and x3, where the middle join lies. With all defaults, x1 = x2 =
            // x3 = w/2, so the three join points stack in one column.
            this.x2 = Helper.FmlaAddDivide(this.x1, this.x3, 2);
            this.x4 = Helper.FmlaAddDivide(this.l, this.x1, 2);
            this.x5 = Helper.FmlaAddDivide(this.x1, this.x2, 2);
            this.x6 = Helper.FmlaAddDivide(this.x3, this.x2, 2);
            this.x7 = Helper.FmlaAddDivide(this.x3, this.r, 2);
            // With h = 100 and adj2 = 50000, y4 = 50, y1 = 25 and y5 = 75, giving joins at
            // (x1,25), (x2,50) and (x3,75).
            this.y4 = Helper.FmlaMultiplyDivide(this.h, this.adj2, 100000);
            this.y1 = Helper.FmlaAddDivide(this.t, this.y4, 2);
            this.y2 = Helper.FmlaAddDivide(this.t, this.y1, 2);
            this.y3 = Helper.FmlaAddDivide(this.y1, this.y4, 2);
            this.y5 = Helper.FmlaAddDivide(this.b, this.y4, 2);
            // y6 and y7 split the span from y4 down to b so the last two curves mirror the first
            // two.
            this.y6 = Helper.FmlaAddDivide(this.y5, this.y4, 2);
            this.y7 = Helper.FmlaAddDivide(this.y5, this.b, 2);

            if (this.m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
            {
                var y = (this.m_shShape.GetGeometry().GetAdjustValues() != null) &&
                           (this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1"))
                    ? this.adj1
                            : 50000;
                // Three handles are added in the order Adj1, Adj2, Adj3, at the join points
                // (x1,y1), (x2,y4) and (x3,y5). The else branch relies on that order.
                AdjustObject fk = new ShapeGeometry.AdjustHandle2(
                        new ShapeGeometry.AdjustPoint(this.x1 / 12700.0, this.y1 / 12700.0, false), "Adj1", -2147483647.0,
                        2147483647.0, y, m_shShape, false);
                fk.DefaultValue = 50000;
                this.m_shShape.GetGeometry().GetAdjustHandles().Add(fk);
                y = (this.m_shShape.GetGeometry().GetAdjustValues() != null) &&
                       (this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj2"))
                    ? this.adj2
                        : 50000;
                fk = new ShapeGeometry.AdjustHandle3(
                        new ShapeGeometry.AdjustPoint(this.x2 / 12700.0, this.y4 / 12700.0, false), "Adj2", -2147483647.0,
                        2147483647.0, y, m_shShape, false);
                fk.DefaultValue = 50000;
                this.m_shShape.GetGeometry().GetAdjustHandles().Add(fk);
                y = (this.m_shShape.GetGeometry().GetAdjustValues() != null) &&
                       (this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj3"))
                    ? this.adj3
                        : 50000;
                fk = new ShapeGeometry.AdjustHandle2(
                        new ShapeGeometry.AdjustPoint(this.x3 / 12700.0, this.y5 / 12700.0, false), "Adj3", -2147483647.0,
                        2147483647.0, y, m_shShape, false);
                fk.DefaultValue = 50000;
                this.m_shShape.GetGeometry().GetAdjustHandles().Add(fk);
            }
            else
            {
                // Repositions the three handles created on the first call, by index, to the
                // recomputed join points.
                this.m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle
                    .SetPosition((new ShapeGeometry.AdjustPoint(this.x1 / 12700.0, this.y1 / 12700.0, false)));
                this.m_shShape.GetGeometry().GetAdjustHandles()[1].AdjustRectangle.Handle
                    .SetPosition((new ShapeGeometry.AdjustPoint(this.x2 / 12700.0, this.y4 / 12700.0, false)));
                this.m_shShape.GetGeometry().GetAdjustHandles()[2].AdjustRectangle.Handle
                    .SetPosition((new ShapeGeometry.AdjustPoint(this.x3 / 12700.0, this.y5 / 12700.0, false)));
            }

            // Cleared only after all three key checks have run.
            this.m_shShape.GetGeometry().SetAdjustValues(null);
            PathFigure pf;
            ShapeGeometry.ShapePath[] d = new ShapeGeometry.ShapePath[1];
            PathGeometry pg = new PathGeometry();
            pf = DrawHelper.PathBegin();
            pf = DrawHelper.PathBegin();
            ShapeGeometry.ShapePath dp = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.None);
            // Four curves run from the top-left corner through the three handle points to the
            // bottom-right corner. At each join the control points on both sides share a vertical
            // or horizontal line, which keeps the curve smooth.
            DrawHelper.MoveTo(pf, this.l, this.t, pg, out pf);
            this.ipt2 = new ShapeGeometry.AdjustPoint(this.x4, this.t, true);
            this.ipt3 = new ShapeGeometry.AdjustPoint(this.x1, this.y2, true);
            this.ipt4 = new ShapeGeometry.AdjustPoint(this.x1, this.y1, true);
            DrawHelper.CubicBezTo(pf, this.ipt2, this.ipt3, this.ipt4);
            this.ipt2 = new ShapeGeometry.AdjustPoint(this.x1, this.y3, true);
            this.ipt3 = new ShapeGeometry.AdjustPoint(this.x5, this.y4, true);
            this.ipt4 = new ShapeGeometry.AdjustPoint(this.x2, this.y4, true);
            DrawHelper.CubicBezTo(pf, this.ipt2, this.ipt3, this.ipt4);
            this.ipt2 = new ShapeGeometry.AdjustPoint(this.x6, this.y4, true);
            this.ipt3 = new ShapeGeometry.AdjustPoint(this.x3, this.y6, true);
            this.ipt4 = new ShapeGeometry.AdjustPoint(this.x3, this.y5, true);
            DrawHelper.CubicBezTo(pf, this.ipt2, this.ipt3, this.ipt4);
            this.ipt2 = new ShapeGeometry.AdjustPoint(this.x3, this.y7, true);
            this.ipt3 = new ShapeGeometry.AdjustPoint(this.x7, this.b, true);
            this.ipt4 = new ShapeGeometry.AdjustPoint(this.r, this.b, true);
            DrawHelper.CubicBezTo(pf, this.ipt2, this.ipt3, this.ipt4);
            pg.Figures.Add(pf);
            dp.PathManager.Add(pg);
            d[0] = dp;
            pg = new PathGeometry();
            // The single open curve becomes the geometry's only path.
            this.m_shShape.GetGeometry().SetPaths(d);
        }
    }
}
