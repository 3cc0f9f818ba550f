/*
 * Builds fixed preset outlines as WPF path geometry. Each class keeps the Shape it is given and
 * empties that shape's adjust-handle collection. Its CreateGraphicsPaths fills an array of
 * ShapePath objects, each holding one PathGeometry, then stores the array on the shape with
 * SetPaths. Most classes draw in their own square coordinate grid (12700, 21600, 63500, 76200,
 * 101600, 127000 or 254000 units) and attach a ScaleTransform of w and h over that grid size, so
 * the figure stretches to whatever w and h hold. CrossedEllipseShape draws from base fields
 * directly and sets no transform.
 */
using NorvoZo.Drawing;
using System.Windows.Media;
using NorvoZo.WPF.Drawing;

namespace PresetShapes
{
    /// <summary>
    /// Draws three stacked tab outlines in a 21600-unit grid, each starting further right and
    /// higher than the one before. Path 0 holds the three closed figures, path 1 repeats their
    /// edges with the later two left open, and path 2 traces their combined silhouette as a single
    /// closed figure.
    /// </summary>
    internal class CurvedTabShape : ShapeObject
    {
        private double guideY1;
        private double guideY2;
        private double guideX1;
        private double guideX2;
        private double guideX3;


        /// <summary>
        /// Keeps the shape for CreateGraphicsPaths and empties its geometry's adjust-handle
        /// collection, so handles already on the shape are dropped. Every class here has this same
        /// constructor.
        /// </summary>
        public CurvedTabShape(Shape e)
        {
            base.m_shShape = e;
            base.m_shShape.GetGeometry().GetAdjustHandles().Clear();
        }
        /// <summary>
        /// Rebuilds all three paths from scratch on each call and replaces whatever paths the
        /// geometry held through SetPaths at the end.
        /// </summary>
        internal override void CreateGraphicsPaths()
        {
            // declare base variables 
            base.CreateBaseVariables(base.m_shShape);
            this.guideY1 = Helper.FmlaMultiplyDivide(this.h, 3675, 0x5460);
            this.guideY2 = Helper.FmlaMultiplyDivide(this.h, 20782, 0x5460);
            this.guideX1 = Helper.FmlaMultiplyDivide(this.w, 9298, 0x5460);
            this.guideX2 = Helper.FmlaMultiplyDivide(this.w, 12286, 0x5460);
            this.guideX3 = Helper.FmlaMultiplyDivide(this.w, 18595, 0x5460);
            global::ShapeGeometry.AdjustPoint ipt, ipt2, ipt3, ipt4;
            PathFigure pth;
            // Every slot of this array is filled before SetPaths. An unfilled slot would be passed
            // on as null.
            global::ShapeGeometry.ShapePath[] _pl = new global::ShapeGeometry.ShapePath[3];
            PathGeometry _pt = new PathGeometry();
            pth = DrawHelper.PathBegin();
            pth = DrawHelper.PathBegin();
            // In the multi-path shapes, the first path is always built with false and Normal. The
            // repeated outlines use true and None, except the last path here, which uses false and
            // None.
            _pl[0] = new global::ShapeGeometry.ShapePath(false, global::ShapeGeometry.PathSegmentKind.Normal);
            // MoveTo is given _pt and hands pth back through its out parameter, so pth may be a
            // different figure after each MoveTo. The explicit Figures.Add further down only adds
            // the pth current at that point.
            ipt = DrawHelper.MoveTo(pth, 0d, 20782d, _pt, out pth);
            ipt2 = new global::ShapeGeometry.AdjustPoint(9298d, 23542d, true);
            ipt3 = new global::ShapeGeometry.AdjustPoint(9298d, 18022d, true);
            ipt4 = new global::ShapeGeometry.AdjustPoint(18595d, 18022d, true);
            // Bottom wave of the back tab. It starts at y 20782, its control points pull down to
            // 23542 and up to 18022, and it ends at (18595, 18022). With the scale below, 20782
            // lands at about 0.962·h.
            DrawHelper.CubicBezTo(pth, ipt2, ipt3, ipt4);
            // 0xe5b is 3675, the same ratio as the first guide value. This line runs up the tab's
            // right edge, and the next runs back to x 0 before Close.
            ipt = DrawHelper.LnTo(pth, 18595d, (float)0xe5b);
            ipt = DrawHelper.LnTo(pth, 0f, (float)0xe5b);
            DrawHelper.Close(pth);
            // Second figure. 0x5fc is 1532 and 0x717 is 1815, so it starts inside the first tab's
            // top edge and rises above it.
            ipt = DrawHelper.MoveTo(pth, (float)0x5fc, (float)0xe5b, _pt, out pth);
            ipt = DrawHelper.LnTo(pth, (float)0x5fc, (float)0x717);
            // 0x4e20 is 20000 and 0x3f7c is 16252. The figure runs right to x 20000, then down to
            // just above the first tab's lower right corner.
            ipt = DrawHelper.LnTo(pth, (float)0x4e20, (float)0x717);
            ipt = DrawHelper.LnTo(pth, 
                (float)0x4e20, (float)0x3f7c);
            // Ends at (18595, 16352), which lies on the first tab's right edge. The following line
            // back up to y 3675 then closes against that edge.
            ipt2 = new global::ShapeGeometry.AdjustPoint(19298d, 16252d, true);
            ipt3 = new global::ShapeGeometry.AdjustPoint(18595d, 16352d, true);
            ipt4 = new global::ShapeGeometry.AdjustPoint(18595d, 16352d, true);
            DrawHelper.CubicBezTo(pth, ipt2, ipt3, ipt4);
            ipt = DrawHelper.LnTo(pth, 18595d, (float)0xe5b);
            DrawHelper.Close(pth);
            // Third figure, offset again. It starts at x 2972, rises to y 0 and reaches 0x5460,
            // which is 21600, the grid's full width.
            ipt = DrawHelper.MoveTo(pth, 2972d, (float)0x717, _pt, out pth);
            ipt = DrawHelper.LnTo(pth, 2972d, 0f);
            ipt = DrawHelper.LnTo(pth, (float)0x5460, 0f);
            ipt = DrawHelper.LnTo(pth, (float)0x5460, 14392d);
            // Curves from (21600, 14392) to (20000, 14467). The closing line then returns up x
            // 20000 to y 1815, where the second figure's top begins.
            ipt2 = new global::ShapeGeometry.AdjustPoint(20800d, 14392d, true);
            ipt3 = new global::ShapeGeometry.AdjustPoint(20000d, 14467d, true);
            ipt4 = new global::ShapeGeometry.AdjustPoint(20000d, 14467d, true);
            DrawHelper.CubicBezTo(pth, ipt2, ipt3, ipt4);
            ipt = DrawHelper.LnTo(pth, (float)0x4e20, (float)0x717);
            DrawHelper.Close(pth);

            _pt.Figures.Add(pth);
            // Maps the 21600 grid onto w by h. For example, x 18595 becomes 18595/21600 ≈ 0.861·w.
            // A zero w or h collapses that axis to 0.
            _pt.Transform = new ScaleTransform(w / 21600, h / 21600);
            _pl[0].PathManager.Add(_pt);

            // Second path: the same three figures, drawn again with true and None.
            _pl[1] = new global::ShapeGeometry.ShapePath(true, 
                global::ShapeGeometry.PathSegmentKind.None);
            _pt = new PathGeometry();
            pth = DrawHelper.PathBegin();
            // This copy of the first figure runs the other way. It goes across the top and down
            // the right side first, then curves back to (0, 20782), mirroring path 0's control
            // points.
            ipt = DrawHelper.MoveTo(pth, 0f, (float)0xe5b, _pt, out pth);
            ipt = DrawHelper.LnTo(pth, 18595d, (float)0xe5b);
            ipt = DrawHelper.LnTo(pth, 18595d, 18022d);
            ipt2 = new global::ShapeGeometry.AdjustPoint(9298d, 18022d, true);
            ipt3 = new global::ShapeGeometry.AdjustPoint(9298d, 23542d, true);
            ipt4 = new global::ShapeGeometry.AdjustPoint(0d, 20782d, true);
            DrawHelper.CubicBezTo(pth, ipt2, ipt3, ipt4);
            DrawHelper.Close(pth);
            ipt = DrawHelper.MoveTo(pth, (float)0x5fc, (float)0xe5b, _pt, out pth);
            ipt = DrawHelper.LnTo(pth, (float)0x5fc, (float)0x717);
            ipt = DrawHelper.LnTo(pth, (float)0x4e20, (float)0x717);
            ipt = DrawHelper.LnTo(pth,
                (float)0x4e20, (float)0x3f7c);
            ipt2 = new global::ShapeGeometry.AdjustPoint(19298d, 16252d, true);
            ipt3 = new global::ShapeGeometry.AdjustPoint(18595d, 16352d, true);
            ipt4 = new global::ShapeGeometry.AdjustPoint(18595d, 16352d, true);
            // Unlike path 0, this figure gets no Close before the next MoveTo, so it ends open at
            // (18595, 16352).
            DrawHelper.CubicBezTo(pth, ipt2, ipt3, ipt4);            
            ipt = DrawHelper.MoveTo(pth, 2972d, (float)0x717, _pt, out pth);
            ipt = DrawHelper.LnTo(pth, 2972d, 0f);
            ipt = DrawHelper.LnTo(pth, (float)0x5460, 0f);
            ipt = DrawHelper.LnTo(pth, (float)0x5460, 14392d);
            ipt2 = new global::ShapeGeometry.AdjustPoint(20800d, 14392d, true);
            ipt3 = new global::ShapeGeometry.AdjustPoint(20000d, 14467d, true);
            ipt4 = new global::ShapeGeometry.AdjustPoint(20000d, 14467d, true);
            // The third figure also ends open, at (20000, 14467). No Close follows before
            // Figures.Add.
            DrawHelper.CubicBezTo(pth, ipt2, ipt3, ipt4);
            _pt.Figures.Add(pth);
            _pt.Transform = new ScaleTransform(w / 21600, h / 21600);
            _pl[1].PathManager.Add(_pt);

            // Third path: one closed outline around all three tabs, built with false and None.
            _pl[2] = new global::ShapeGeometry.ShapePath(false, 
                global::ShapeGeometry.PathSegmentKind.None);
            _pt = new PathGeometry();
            pth = DrawHelper.PathBegin();
            ipt = DrawHelper.MoveTo(pth, 0d, 20782d, _pt, out pth);
            ipt2 = new global::ShapeGeometry.AdjustPoint(9298d, 23542d, true);
            ipt3 = new global::ShapeGeometry.AdjustPoint(9298d, 18022d, true);
            ipt4 = new global::ShapeGeometry.AdjustPoint(18595d, 18022d, true);
            DrawHelper.CubicBezTo(pth, ipt2, ipt3, ipt4);
            // The silhouette follows the back tab's wave, then climbs its right edge only to y
            // 16352, where the middle tab's curve begins.
            ipt = DrawHelper.LnTo(pth, 18595d, 16352d);
            ipt2 = new global::ShapeGeometry.AdjustPoint(18595d, 16352d, true);
            ipt3 = new global::ShapeGeometry.AdjustPoint(19298d, 16252d, true);
            ipt4 = new global::ShapeGeometry.AdjustPoint(20000d, 16252d, true);
            // This curve is path 0's second curve run in reverse, ending at (20000, 16252). The
            // next line climbs to 14467, the start of the front tab's curve.
            DrawHelper.CubicBezTo(pth, ipt2, ipt3, ipt4);
            ipt = DrawHelper.LnTo(pth, (float)0x4e20, 14467d);
            ipt2 = new global::ShapeGeometry.AdjustPoint(20000d, 14467d, true);
            ipt3 = new global::ShapeGeometry.AdjustPoint(20800d, 14392d, true);
            ipt4 = new global::ShapeGeometry.AdjustPoint(21600d, 14392d, true);
            DrawHelper.CubicBezTo(pth, ipt2, ipt3, ipt4);
            // From the front tab's top right corner, the outline steps left and down through
            // (2972, 1815) and (1532, 3675). It reaches x 0 at y 3675, and Close returns to the
            // start at (0, 20782).
            ipt = DrawHelper.LnTo(pth, (float)0x5460, 0f);
            ipt = DrawHelper.LnTo(pth, 2972d, 0f);
            ipt = DrawHelper.LnTo(pth, 2972d, (float)0x717);
            ipt = DrawHelper.LnTo(pth, (float)0x5fc, (float)0x717);
            ipt = DrawHelper.LnTo(pth, (float)0x5fc, (float)0xe5b);
            ipt = DrawHelper.LnTo(pth, 0f, (float)0xe5b);
            DrawHelper.Close(pth);
            _pt.Figures.Add(pth);
            _pt.Transform = new ScaleTransform(w / 21600, h / 21600);
            _pl[2].PathManager.Add(_pt);

            _pt = new PathGeometry();
            // Replaces the geometry's paths with this array in index order.
            m_shShape.GetGeometry().SetPaths(_pl);
        }
    }
    /// <summary>
    /// Draws a triangle with its point at the bottom in a 63500-unit grid, crossed by a short
    /// horizontal line near that point. The triangle is drawn twice: once in path 0 with false and
    /// Normal, and once in path 2 with true and None.
    /// </summary>
    internal class TriangleWithAxisShape : ShapeObject
    {
        private double guideX;

        /// <summary>
        /// Same constructor pattern as every class here: it keeps the shape and empties its
        /// adjust-handle collection.
        /// </summary>
        public TriangleWithAxisShape(Shape e)
        {
            base.m_shShape = e;
            base.m_shShape.GetGeometry().GetAdjustHandles().Clear();
        }
        internal override void CreateGraphicsPaths()
        {
            // declare base variables 
            base.CreateBaseVariables(base.m_shShape);
            this.guideX = Helper.FmlaMultiplyDivide(this.w, 3, 4);
            global::ShapeGeometry.AdjustPoint ipt;
            PathFigure pth;
            global::ShapeGeometry.ShapePath[] _pl = new global::ShapeGeometry.ShapePath[3];
            PathGeometry _pt = new PathGeometry();
            pth = DrawHelper.PathBegin();            
            pth = DrawHelper.PathBegin();
            _pl[0] = new global::ShapeGeometry.ShapePath(false, global::ShapeGeometry.PathSegmentKind.Normal);
            // Vertices (0,0), (63500,0) and (31750,63500). After scaling, these are the two top
            // corners and the bottom centre.
            ipt = DrawHelper.MoveTo(pth, 0f, 0f, _pt, out pth);
            ipt = DrawHelper.LnTo(pth, 63500d, 0f);
            ipt = DrawHelper.LnTo(pth, 31750d, 63500d);
            DrawHelper.Close(pth);
            _pt.Figures.Add(pth);
            // Divides by the grid size 63500, so 31750 maps to 0.5·w and 63500 maps to the full h.
            _pt.Transform = new ScaleTransform(w / 63500, h / 63500);
            _pl[0].PathManager.Add(_pt);

            _pl[1] = new global::ShapeGeometry.ShapePath(true, 
                global::ShapeGeometry.PathSegmentKind.None);
            _pt = new PathGeometry();
            pth = DrawHelper.PathBegin();
            // Runs at y 50800, which is 0.8·h. Its ends, 25400 and 38100, are exactly where the
            // sides cross that height. The left side has x = y/2 = 25400, and the right side has x
            // = 63500 − y/2 = 38100. The line is not closed.
            ipt = DrawHelper.MoveTo(pth, 25400d, 50800d, _pt, out pth);
            ipt = DrawHelper.LnTo(pth, 38100d, 50800d);
            _pt.Figures.Add(pth);
            _pt.Transform = new ScaleTransform(w / 63500, h / 63500);
            _pl[1].PathManager.Add(_pt);

            _pl[2] = new global::ShapeGeometry.ShapePath(true, 
                global::ShapeGeometry.PathSegmentKind.None);
            _pt = new PathGeometry();
            pth = DrawHelper.PathBegin();
            // Same three vertices as path 0, repeated under the true and None flags.
            ipt = DrawHelper.MoveTo(pth, 0f, 0f, _pt, out pth);
            ipt = DrawHelper.LnTo(pth, 63500d, 0f);
            ipt = DrawHelper.LnTo(pth, 31750d, 63500d);
            DrawHelper.Close(pth);
            _pt.Figures.Add(pth);
            _pt.Transform = new ScaleTransform(w / 63500, h / 63500);
            _pl[2].PathManager.Add(_pt);

            _pt = new PathGeometry();
            m_shShape.GetGeometry().SetPaths(_pl);
        }
    }
    /// <summary>
    /// Draws a five-sided outline as one closed figure in a 127000-unit grid: a rectangle whose
    /// bottom edge is replaced by a point at the bottom centre.
    /// </summary>
    internal class PentagonShape : ShapeObject
    {
        private double guideY;

        public PentagonShape(Shape e)
        {
            base.m_shShape = e;
            base.m_shShape.GetGeometry().GetAdjustHandles().Clear();
        }
        internal override void CreateGraphicsPaths()
        {
            // declare base variables 
            base.CreateBaseVariables(base.m_shShape);
            this.guideY = Helper.FmlaMultiplyDivide(this.h, 4, 5);
            global::ShapeGeometry.AdjustPoint ipt;
            PathFigure pth;
            global::ShapeGeometry.ShapePath[] _pl = new global::ShapeGeometry.ShapePath[1];
            PathGeometry _pt = new PathGeometry();
            pth = DrawHelper.PathBegin();
            pth = DrawHelper.PathBegin();
            _pl[0] = new global::ShapeGeometry.ShapePath(true, global::ShapeGeometry.PathSegmentKind.Normal);
            // The vertices run clockwise from the top left. The sides come down to 101600, which
            // is 0.8·h, and meet at (63500, 127000), which is 0.5·w on the bottom edge.
            ipt = DrawHelper.MoveTo(pth, 0f, 0f, _pt, out pth);
            ipt = DrawHelper.LnTo(pth, 127000d, 0f);
            ipt = DrawHelper.LnTo(pth, 127000d, 101600d);
            ipt = DrawHelper.LnTo(pth, 63500d, 127000d);
            ipt = DrawHelper.LnTo(pth, 0f, 101600d);
            DrawHelper.Close(pth);
            _pt.Figures.Add(pth);
            // The grid size 127000 is the divisor on both axes, so the figure always fills the
            // full w by h box.
            _pt.Transform = new ScaleTransform(w / 127000, h / 127000);
            _pl[0].PathManager.Add(_pt);

            _pt = new PathGeometry();
            m_shShape.GetGeometry().SetPaths(_pl);
        }
    }
    /// <summary>
    /// Draws one closed figure in a 76200-unit grid: a straight top and bottom joined by two arcs.
    /// Both arcs use the same radii, 12700 across and 38100 down, and 38100 is half the grid
    /// height.
    /// </summary>
    internal class ArcCornerShape : ShapeObject
    {
        private double guideX;

        public ArcCornerShape(Shape e)
        {
            base.m_shShape = e;
            base.m_shShape.GetGeometry().GetAdjustHandles().Clear();
        }
        internal override void CreateGraphicsPaths()
        {
            // declare base variables 
            base.CreateBaseVariables(base.m_shShape);
            this.guideX = Helper.FmlaMultiplyDivide(this.w, 5, 6);
            global::ShapeGeometry.AdjustPoint ipt;
            PathFigure pth;
            global::ShapeGeometry.ShapePath[] _pl = new global::ShapeGeometry.ShapePath[1];
            PathGeometry _pt = new PathGeometry();
            pth = DrawHelper.PathBegin();
            pth = DrawHelper.PathBegin();
            _pl[0] = new global::ShapeGeometry.ShapePath(true, global::ShapeGeometry.PathSegmentKind.Normal);
            // Starts at x 12700, which is 1/6 of 76200, so after scaling it sits at w/6 on the top
            // edge.
            ipt = DrawHelper.MoveTo(pth, 12700d, 0f, _pt, out pth);
            ipt = DrawHelper.LnTo(pth, 76200d, 0f);
            // ArcTo is passed the point returned by the previous call, and its own return replaces
            // ipt. Each segment therefore depends on the one before, and reordering these calls
            // changes where every later arc starts.
            ipt = DrawHelper.ArcTo(pth, 12700d, 38100d, this._3cd4, -10799999.88f, ipt);
            // Straight line to (12700, 76200), the bottom at w/6. The second arc then runs back
            // toward the start before Close.
            ipt = DrawHelper.LnTo(pth, 12700d, 76200d);
            ipt = DrawHelper.ArcTo(pth, 12700d, 38100d, this.cd4, this.cd2, ipt);
            DrawHelper.Close(pth);
            _pt.Figures.Add(pth);
            // Both axes are divided by the 76200 grid size.
            _pt.Transform = new ScaleTransform(w / 76200, h / 76200);
            _pl[0].PathManager.Add(_pt);

            _pt = new PathGeometry();
            m_shShape.GetGeometry().SetPaths(_pl);
        }
    }
    /// <summary>
    /// Draws an ellipse crossed by a vertical and a horizontal line. Everything is placed with base
    /// fields set up by CreateBaseVariables rather than grid numbers, which is why none of its
    /// three paths gets a ScaleTransform.
    /// </summary>
    internal class CrossedEllipseShape : ShapeObject
    {
        private double offsetX;
        private double offsetY;
        private double innerLeft;
        private double innerRight;
        private double innerTop;
        private double innerBottom;

        public CrossedEllipseShape(Shape e)
        {
            base.m_shShape = e;
            base.m_shShape.GetGeometry().GetAdjustHandles().Clear();
        }
        /// <summary>
        /// Path 0 and path 2 hold the same four-arc ellipse under different constructor flags. Path
        /// 1 holds the two crossing lines.
        /// </summary>
        internal override void CreateGraphicsPaths()
        {
            // declare base variables 
            base.CreateBaseVariables(base.m_shShape);
            this.offsetX = Helper.FmlaCosine(this.wd2, 2700000f);
            this.offsetY = Helper.FmlaSine(this.hd2, 2700000f);
            this.innerLeft = Helper.FmlaAddSubtract(this.hc, 0f, this.offsetX);
            this.innerRight = Helper.FmlaAddSubtract(this.hc, this.offsetX, 0f);
            this.innerTop = Helper.FmlaAddSubtract(this.vc, 0f, this.offsetY);
            this.innerBottom = Helper.FmlaAddSubtract(this.vc, this.offsetY, 0f);
            global::ShapeGeometry.AdjustPoint ipt;
            PathFigure pth;
            global::ShapeGeometry.ShapePath[] _pl = new global::ShapeGeometry.ShapePath[3];
            PathGeometry _pt = new PathGeometry();
            pth = DrawHelper.PathBegin();
            pth = DrawHelper.PathBegin();
            _pl[0] = new global::ShapeGeometry.ShapePath(false, global::ShapeGeometry.PathSegmentKind.Normal);
            // Starts at (l, vc). Four ArcTo calls with radii wd2 and hd2 follow, each taking the
            // point the previous one returned. Their start arguments are cd2, _3cd4, 0 and cd4,
            // and the last argument is cd4 each time.
            ipt = DrawHelper.MoveTo(pth, this.l, this.vc, _pt, out pth);
            ipt = DrawHelper.ArcTo(pth, this.wd2, this.hd2, this.cd2, this.cd4, ipt);
            ipt = DrawHelper.ArcTo(pth, this.wd2, this.hd2, this._3cd4, this.cd4, ipt);
            ipt = DrawHelper.ArcTo(pth, this.wd2, this.hd2, 0f, this.cd4, ipt);
            ipt = DrawHelper.ArcTo(pth, this.wd2, this.hd2, this.cd4, this.cd4, ipt);
            DrawHelper.Close(pth);
            _pt.Figures.Add(pth);
            _pl[0].PathManager.Add(_pt);

            _pt = new PathGeometry();
            pth = DrawHelper.PathBegin();
            _pl[1] = new global::ShapeGeometry.ShapePath(true, 
                global::ShapeGeometry.PathSegmentKind.None);
            // First line: along hc from t to b.
            ipt = DrawHelper.MoveTo(pth, this.hc, this.t, _pt, out pth);
            ipt = DrawHelper.LnTo(pth, this.hc, this.b);
            // This second MoveTo is passed the same _pt and reassigns pth, then draws along vc
            // from l to r. Neither line is closed.
            ipt = DrawHelper.MoveTo(pth, this.l, this.vc, _pt, out pth);
            ipt = DrawHelper.LnTo(pth, this.r, this.vc);
            _pt.Figures.Add(pth);
            _pl[1].PathManager.Add(_pt);

            _pt = new PathGeometry();
            pth = DrawHelper.PathBegin();
            _pl[2] = new global::ShapeGeometry.ShapePath(true, 
                global::ShapeGeometry.PathSegmentKind.None);
            // Repeats path 0's ellipse point for point under the true and None flags.
            ipt = DrawHelper.MoveTo(pth, this.l, this.vc, _pt, out pth);
            ipt = DrawHelper.ArcTo(pth, this.wd2, this.hd2, this.cd2, this.cd4, ipt);
            ipt = DrawHelper.ArcTo(pth, this.wd2, this.hd2, this._3cd4, this.cd4, ipt);
            ipt = DrawHelper.ArcTo(pth, this.wd2, this.hd2, 0f, this.cd4, ipt);
            ipt = DrawHelper.ArcTo(pth, this.wd2, this.hd2, this.cd4, this.cd4, ipt);
            DrawHelper.Close(pth);
            _pt.Figures.Add(pth);
            _pl[2].PathManager.Add(_pt);

            _pt = new PathGeometry();
            m_shShape.GetGeometry().SetPaths(_pl);
        }
    }
    /// <summary>
    /// Draws a square in a 101600-unit grid with two full-height vertical bars. The square is drawn
    /// twice, in paths 0 and 2, and the bars make up path 1.
    /// </summary>
    internal class DoubleBarSquareShape : ShapeObject
    {
        private double guideX;

        public DoubleBarSquareShape(Shape e)
        {
            base.m_shShape = e;
            base.m_shShape.GetGeometry().GetAdjustHandles().Clear();
        }
        internal override void CreateGraphicsPaths()
        {
            // declare base variables 
            base.CreateBaseVariables(base.m_shShape);
            this.guideX = Helper.FmlaMultiplyDivide(this.w, 7, 8);
            global::ShapeGeometry.AdjustPoint ipt;
            PathFigure pth;
            global::ShapeGeometry.ShapePath[] _pl = new global::ShapeGeometry.ShapePath[3];
            PathGeometry _pt = new PathGeometry();
            pth = DrawHelper.PathBegin();
            pth = DrawHelper.PathBegin();
            _pl[0] = new global::ShapeGeometry.ShapePath(false, global::ShapeGeometry.PathSegmentKind.Normal);
            // Corners at 0 and 101600 on both axes. With the scale below, the square fills the
            // whole w by h box.
            ipt = DrawHelper.MoveTo(pth, 0f, 0f, _pt, out pth);
            ipt = DrawHelper.LnTo(pth, 101600d, 0f);
            ipt = DrawHelper.LnTo(pth, 101600d, 101600d);
            ipt = DrawHelper.LnTo(pth, 0f, 101600d);
            DrawHelper.Close(pth);
            _pt.Figures.Add(pth);
            _pt.Transform = new ScaleTransform(w / 101600, h / 101600);
            _pl[0].PathManager.Add(_pt);

            _pt = new PathGeometry();
            pth = DrawHelper.PathBegin();
            _pl[1] = new global::ShapeGeometry.ShapePath(true, 
                global::ShapeGeometry.PathSegmentKind.None);
            // The bars sit at 12700 and 88900, which are 1/8 and 7/8 of 101600. After scaling they
            // land at w/8 and 7w/8.
            ipt = DrawHelper.MoveTo(pth, 12700d, 0f, _pt, out pth);
            ipt = DrawHelper.LnTo(pth, 12700d, 101600d);
            // The second bar begins with a new MoveTo on the same _pt, so the two bars are
            // separate open segments rather than one connected line.
            ipt = DrawHelper.MoveTo(pth, 88900d, 0f, _pt, out pth);
            ipt = DrawHelper.LnTo(pth, 88900d, 101600d);
            _pt.Figures.Add(pth);
            _pt.Transform = new ScaleTransform(w / 101600, h / 101600);
            _pl[1].PathManager.Add(_pt);

            _pt = new PathGeometry();
            pth = DrawHelper.PathBegin();
            _pl[2] = new global::ShapeGeometry.ShapePath(true, 
                global::ShapeGeometry.PathSegmentKind.None);
            // Same square as path 0, repeated under the true and None flags.
            ipt = DrawHelper.MoveTo(pth, 0f, 0f, _pt, out pth);
            ipt = DrawHelper.LnTo(pth, 101600d, 0f);
            ipt = DrawHelper.LnTo(pth, 101600d, 101600d);
            ipt = DrawHelper.LnTo(pth, 0f, 101600d);
            DrawHelper.Close(pth);
            _pt.Figures.Add(pth);
            _pt.Transform = new ScaleTransform(w / 101600, h / 101600);
            _pl[2].PathManager.Add(_pt);

            _pt = new PathGeometry();
            m_shShape.GetGeometry().SetPaths(_pl);
        }
    }
    /// <summary>
    /// Draws a six-sided outline as one closed figure in a 127000-unit grid, with points at the
    /// left and right middle.
    /// </summary>
    internal class HexagonShape : ShapeObject
    {
        private double guideX;

        public HexagonShape(Shape e)
        {
            base.m_shShape = e;
            base.m_shShape.GetGeometry().GetAdjustHandles().Clear();
        }
        internal override void CreateGraphicsPaths()
        {
            // declare base variables 
            base.CreateBaseVariables(base.m_shShape);
            this.guideX = Helper.FmlaMultiplyDivide(this.w, 4, 5);
            global::ShapeGeometry.AdjustPoint ipt;
            PathFigure pth;
            global::ShapeGeometry.ShapePath[] _pl = new global::ShapeGeometry.ShapePath[1];
            PathGeometry _pt = new PathGeometry();
            pth = DrawHelper.PathBegin();
            pth = DrawHelper.PathBegin();
            _pl[0] = new global::ShapeGeometry.ShapePath(true, global::ShapeGeometry.PathSegmentKind.Normal);
            // Starts at (0, 63500), the middle of the left edge. The top and bottom edges run from
            // 25400 to 101600, which is 0.2·w to 0.8·w. The right point is at (127000, 63500).
            ipt = DrawHelper.MoveTo(pth, 0f, 63500d, _pt, out pth);
            ipt = DrawHelper.LnTo(pth, 25400d, 0f);
            ipt = DrawHelper.LnTo(pth, 101600d, 0f);
            ipt = DrawHelper.LnTo(pth, 127000d, 63500d);
            ipt = DrawHelper.LnTo(pth, 101600d, 127000d);
            ipt = DrawHelper.LnTo(pth, 25400d, 127000d);
            DrawHelper.Close(pth);
            _pt.Figures.Add(pth);
            // Both axes are divided by 127000, so the hexagon fills the w by h box.
            _pt.Transform = new ScaleTransform(w / 127000, h / 127000);
            _pl[0].PathManager.Add(_pt);

            _pt = new PathGeometry();
            m_shShape.GetGeometry().SetPaths(_pl);
        }
    }
    /// <summary>
    /// Draws one closed square covering the grid from 0 to 12700 on both axes.
    /// </summary>
    internal class SmallSquareShape : ShapeObject
    {
        public SmallSquareShape(Shape e)
        {
            base.m_shShape = e;
            base.m_shShape.GetGeometry().GetAdjustHandles().Clear();
        }
        internal override void CreateGraphicsPaths()
        {
            // declare base variables 
            base.CreateBaseVariables(base.m_shShape);
            global::ShapeGeometry.AdjustPoint ipt;
            PathFigure pth;
            global::ShapeGeometry.ShapePath[] _pl = new global::ShapeGeometry.ShapePath[1];
            PathGeometry _pt = new PathGeometry();
            pth = DrawHelper.PathBegin();
            pth = DrawHelper.PathBegin();
            _pl[0] = new global::ShapeGeometry.ShapePath(true, global::ShapeGeometry.PathSegmentKind.Normal);
            // The coordinates reach exactly the 12700 grid size that the transform divides by, so
            // the square always fills the full w by h box.
            ipt = DrawHelper.MoveTo(pth, 0f, 0f, _pt, out pth);
            ipt = DrawHelper.LnTo(pth, 12700d, 0f);
            ipt = DrawHelper.LnTo(pth, 12700d, 12700d);
            ipt = DrawHelper.LnTo(pth, 0f, 12700d);
            DrawHelper.Close(pth);
            _pt.Figures.Add(pth);
            _pt.Transform = new ScaleTransform(w / 12700, h / 12700);
            _pl[0].PathManager.Add(_pt);

            _pt = new PathGeometry();
            m_shShape.GetGeometry().SetPaths(_pl);
        }
    }
    /// <summary>
    /// Draws one closed five-point outline in a 63500-unit grid: the full box with its top-left
    /// corner cut off diagonally.
    /// </summary>
    internal class RightTriangleShape : ShapeObject
    {
        public RightTriangleShape(Shape e)
        {
            base.m_shShape = e;
            base.m_shShape.GetGeometry().GetAdjustHandles().Clear();
        }
        internal override void CreateGraphicsPaths()
        {
            // declare base variables 
            base.CreateBaseVariables(base.m_shShape);
            global::ShapeGeometry.AdjustPoint ipt;
            PathFigure pth;
            global::ShapeGeometry.ShapePath[] _pl = new global::ShapeGeometry.ShapePath[1];
            PathGeometry _pt = new PathGeometry();
            pth = DrawHelper.PathBegin();
            pth = DrawHelper.PathBegin();
            _pl[0] = new global::ShapeGeometry.ShapePath(true, global::ShapeGeometry.PathSegmentKind.Normal);
            // The cut runs from (0, 12700) to (12700, 0). That is 12700/63500 = 0.2 along each
            // edge, so it lands at 0.2·h on the left and 0.2·w on the top. The remaining points
            // are the other three corners.
            ipt = DrawHelper.MoveTo(pth, 0f, 12700d, _pt, out pth);
            ipt = DrawHelper.LnTo(pth, 12700d, 0f);
            ipt = DrawHelper.LnTo(pth, 63500d, 0f);
            ipt = DrawHelper.LnTo(pth, 63500d, 63500d);
            ipt = DrawHelper.LnTo(pth, 0f, 63500d);
            DrawHelper.Close(pth);
            _pt.Figures.Add(pth);
            _pt.Transform = new ScaleTransform(w / 63500, h / 63500);
            _pl[0].PathManager.Add(_pt);

            _pt = new PathGeometry();
            m_shShape.GetGeometry().SetPaths(_pl);
        }
    }
    /// <summary>
    /// Draws one closed figure in a 254000-unit grid made of two pairs of arcs joined by a straight
    /// line. All four arcs use radii 63500 and 25400.
    /// </summary>
    internal class CylinderShape : ShapeObject
    {
        private double guideY1;
        private double guideY2;

        public CylinderShape(Shape e)
        {
            base.m_shShape = e;
            base.m_shShape.GetGeometry().GetAdjustHandles().Clear();
        }
        internal override void CreateGraphicsPaths()
        {
            // declare base variables 
            base.CreateBaseVariables(base.m_shShape);
            this.guideY1 = Helper.FmlaMultiplyDivide(this.h, 9, 10);
            this.guideY2 = Helper.FmlaMultiplyDivide(this.h, 4, 5);
            global::ShapeGeometry.AdjustPoint ipt;
            PathFigure pth;
            global::ShapeGeometry.ShapePath[] _pl = new global::ShapeGeometry.ShapePath[1];
            PathGeometry _pt = new PathGeometry();
            pth = DrawHelper.PathBegin();
            pth = DrawHelper.PathBegin();
            _pl[0] = new global::ShapeGeometry.ShapePath(true, global::ShapeGeometry.PathSegmentKind.Normal);
            // Starts at (0, 25400), which is 0.1·h after scaling.
            ipt = DrawHelper.MoveTo(pth, 0f, 25400d, _pt, out pth);
            // Each ArcTo is passed the point returned by the call before it and returns the next
            // start point. The two arcs here start from cd2, one with a sweep of −10799999.88 and
            // one with cd2.
            ipt = DrawHelper.ArcTo(pth, 63500d, 25400d, this.cd2, -10799999.88f, ipt);
            ipt = DrawHelper.ArcTo(pth, 63500d, 25400d, this.cd2, this.cd2, ipt);
            // Line to (254000, 228600), which maps to the right edge at 0.9·h. The next two arcs
            // start from 0 with the same sweep values as the first pair.
            ipt = DrawHelper.LnTo(pth, 254000d, 228600d);
            ipt = DrawHelper.ArcTo(pth, 63500d, 25400d, 0f, -10799999.88f, ipt);
            ipt = DrawHelper.ArcTo(pth, 63500d, 25400d, 0f, this.cd2, ipt);
            DrawHelper.Close(pth);
            _pt.Figures.Add(pth);
            // Divides both axes by the 254000 grid size used for the coordinates above.
            _pt.Transform = new ScaleTransform(w / 254000, h / 254000);
            _pl[0].PathManager.Add(_pt);

            _pt = new PathGeometry();
            m_shShape.GetGeometry().SetPaths(_pl);
        }
    }
}
