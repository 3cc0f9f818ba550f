/*
 * Builds fixed preset outlines for a set of drawing shapes. Each class wraps a Drawing.Shape, and
 * its constructor clears that shape's adjust handles. CreateGraphicsPaths then runs
 * CreateBaseVariables, builds WPF PathGeometry figures through DrawHelper, wraps each geometry in
 * a ShapePath and passes the finished array to the shape's geometry with SetPaths. Most outlines
 * use literal coordinates. ArrowGroupShape and ChordShape2 draw in a fixed coordinate box and
 * attach a ScaleTransform that stretches the box to w by h. In the three-path classes, path 0 and
 * path 2 trace the same closed outline with different ShapePath arguments, and path 1 holds open
 * strokes.
 */
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;
using ShapeGeometry;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace App.Drawing.Presets
{
    using Drawing = NorvoZo.Drawing;

    internal partial class TriangleGroupShape : ShapeObject
    {
        /// <summary>
        /// Recomputed from w on every CreateGraphicsPaths call, after CreateBaseVariables has run.
        /// </summary>
        private double scaledWidth;
        /// <summary>
        /// Only stores the shape and resets its handle list; no geometry exists until
        /// CreateGraphicsPaths is called.
        /// </summary>
        public TriangleGroupShape(Drawing.Shape shape)
        {
            // Clearing the handles makes the first CreateGraphicsPaths call build them afresh.
            this.m_shShape = shape;
            this.m_shShape.GetGeometry().GetAdjustHandles().Clear();
        }

        /// <summary>
        /// Builds three paths: a closed triangle, a horizontal stroke across it, and the same
        /// triangle again. Every call creates a new array for SetPaths.
        /// </summary>
        internal override void CreateGraphicsPaths()
        {
            // Runs before w is read below, so the inherited size fields come from m_shShape on
            // this call.
            base.CreateBaseVariables(this.m_shShape);

            this.scaledWidth = Helper.FmlaMultiplyDivide(this.w, 3, 4);

            PathFigure pf;
            ShapePath geoPath;
            // Slot order matters: the outline goes in index 0, the crossbar in 1 and the repeated
            // outline in 2.
            var geoPaths = new ShapePath[3];

            var pg = new PathGeometry();

            // path 0
            pf = DrawHelper.PathBegin();
            pf = DrawHelper.PathBegin();
            geoPath = new ShapePath(false, PathSegmentKind.Normal);
            DrawHelper.MoveTo(pf, 0, 0, pg, out pf);
            // With 2 * 31750 = 63500, the vertices are (0,0), (63500,0) and (31750,63500), which
            // puts the lower vertex halfway across the top edge.
            DrawHelper.LnTo(pf, 2 * 31750, 0);
            DrawHelper.LnTo(pf, 31750, 2 * 31750);
            DrawHelper.Close(pf);
            pg.Figures.Add(pf);
            geoPath.PathManager.Add(pg);
            geoPaths[0] = geoPath;

            // path 1
            pg = new PathGeometry();
            pf = DrawHelper.PathBegin();
            geoPath = new ShapePath(true, PathSegmentKind.None);
            // The stroke runs along y = 50800 from x = 25400 to x = 38100, which are exactly where
            // the two slanted edges cross that height. On the edge from (0,0) to (31750,63500),
            // 50800/63500 × 31750 = 25400. On the edge from (63500,0) to (31750,63500), 63500 −
            // 25400 = 38100.
            DrawHelper.MoveTo(pf, 25400, 50800, pg, out pf);
            DrawHelper.LnTo(pf, 38100, 50800);
            pg.Figures.Add(pf);
            geoPath.PathManager.Add(pg);
            geoPaths[1] = geoPath;

            // path 2
            pg = new PathGeometry();
            pf = DrawHelper.PathBegin();
            // Same vertices as path 0; only the ShapePath constructor arguments differ, so the two
            // entries share the outline.
            geoPath = new ShapePath(true, PathSegmentKind.None);
            DrawHelper.MoveTo(pf, 0, 0, pg, out pf);
            DrawHelper.LnTo(pf, 2 * 31750, 0);
            DrawHelper.LnTo(pf, 31750, 2 * 31750);
            DrawHelper.Close(pf);
            pg.Figures.Add(pf);
            geoPath.PathManager.Add(pg);
            geoPaths[2] = geoPath;

            pg = new PathGeometry();
            // Hands over the finished array; all three slots have been filled by this point.
            this.m_shShape.GetGeometry().SetPaths(geoPaths);
        }
    }

    internal partial class HouseShape : ShapeObject
    {
        private double scaledHeight;
        public HouseShape(Drawing.Shape shape)
        {
            this.m_shShape = shape;
            this.m_shShape.GetGeometry().GetAdjustHandles().Clear();
        }

        internal override void CreateGraphicsPaths()
        {
            base.CreateBaseVariables(this.m_shShape);

            // Recomputed from h each call, after the base variables are set.
            this.scaledHeight = Helper.FmlaMultiplyDivide(this.h, 4, 5);

            PathFigure pf;
            ShapePath geoPath;
            var geoPaths = new ShapePath[1];

            var pg = new PathGeometry();

            // path 0
            pf = DrawHelper.PathBegin();
            pf = DrawHelper.PathBegin();
            geoPath = new ShapePath(true, PathSegmentKind.Normal);
            // The pentagon is a 127000-wide rectangle from y = 0 to y = 101600 that narrows to a
            // point at (63500,127000). WPF's y grows downward, so that point is at the bottom,
            // centred because 63500 is half of 127000.
            DrawHelper.MoveTo(pf, 0, 0, pg, out pf);
            DrawHelper.LnTo(pf, 127000, 0);
            DrawHelper.LnTo(pf, 127000, 101600);
            DrawHelper.LnTo(pf, 63500, 127000);
            DrawHelper.LnTo(pf, 0, 101600);
            DrawHelper.Close(pf);
            pg.Figures.Add(pf);
            geoPath.PathManager.Add(pg);
            geoPaths[0] = geoPath;

            pg = new PathGeometry();
            this.m_shShape.GetGeometry().SetPaths(geoPaths);
        }
    }

    internal partial class ArcShape : ShapeObject
    {
        private double scaledWidth;
        public ArcShape(Drawing.Shape shape)
        {
            this.m_shShape = shape;
            this.m_shShape.GetGeometry().GetAdjustHandles().Clear();
        }

        internal override void CreateGraphicsPaths()
        {
            base.CreateBaseVariables(this.m_shShape);

            // Recomputed from w each call, after the base variables are set.
            this.scaledWidth = Helper.FmlaMultiplyDivide(this.w, 5, 6);

            PathFigure pf;
            AdjustPoint ps;
            ShapePath geoPath;

            var geoPaths = new ShapePath[1];

            var pg = new PathGeometry();

            // path 0
            pf = DrawHelper.PathBegin();
            pf = DrawHelper.PathBegin();
            geoPath = new ShapePath(true, PathSegmentKind.Normal);
            // Each ArcTo receives ps, the AdjustPoint returned by the preceding call, so each arc
            // continues from the end of the segment before it.
            ps = DrawHelper.MoveTo(pf, 2 * 6350, 0, pg, out pf);
            // The straight edge runs from x = 12700 (2 * 6350) to x = 76200 along y = 0.
            ps = DrawHelper.LnTo(pf, 76200, 0);
            // The two arcs share radii 12700 by 38100. The lower straight edge between them sits
            // at y = 76200, which is twice 38100.
            ps = DrawHelper.ArcTo(pf, 2 * 6350, 38100, this._3cd4, -10800000, ps);
            ps = DrawHelper.LnTo(pf, 2 * 6350, 76200);
            ps = DrawHelper.ArcTo(pf, 2 * 6350, 38100, this.cd4, this.cd2, ps);
            DrawHelper.Close(pf);
            pg.Figures.Add(pf);
            geoPath.PathManager.Add(pg);
            geoPaths[0] = geoPath;

            pg = new PathGeometry();
            this.m_shShape.GetGeometry().SetPaths(geoPaths);
        }
    }

    internal partial class CylinderShape : ShapeObject
    {
        private double innerBottom, innerLeft, innerRight, innerTop, offsetX, offsetY;
        public CylinderShape(Drawing.Shape shape)
        {
            this.m_shShape = shape;
            this.m_shShape.GetGeometry().GetAdjustHandles().Clear();
        }

        internal override void CreateGraphicsPaths()
        {
            base.CreateBaseVariables(this.m_shShape);

            // Both offsets start from the half-width and half-height. The four inner values then
            // place them on either side of the centre (hc, vc).
            this.offsetX = Helper.FmlaCosine(this.wd2, 2700000);
            this.offsetY = Helper.FmlaSine(this.hd2, 2700000);
            this.innerLeft = Helper.FmlaAddSubtract(this.hc, 0, this.offsetX);
            this.innerRight = Helper.FmlaAddSubtract(this.hc, this.offsetX, 0);
            this.innerTop = Helper.FmlaAddSubtract(this.vc, 0, this.offsetY);
            this.innerBottom = Helper.FmlaAddSubtract(this.vc, this.offsetY, 0);

            PathFigure pf;
            AdjustPoint ps;
            ShapePath geoPath;

            var geoPaths = new ShapePath[3];

            var pg = new PathGeometry();

            // path 0
            pf = DrawHelper.PathBegin();
            pf = DrawHelper.PathBegin();
            geoPath = new ShapePath(false, PathSegmentKind.Normal);
            // Four chained arcs with the same radii, wd2 and hd2, each given cd4 as its last angle
            // argument, walk round from the left-middle point (l, vc) before Close ends the
            // figure.
            ps = DrawHelper.MoveTo(pf, this.l, this.vc, pg, out pf);
            ps = DrawHelper.ArcTo(pf, this.wd2, this.hd2, this.cd2, this.cd4, ps);
            ps = DrawHelper.ArcTo(pf, this.wd2, this.hd2, this._3cd4, this.cd4, ps);
            ps = DrawHelper.ArcTo(pf, this.wd2, this.hd2, 0, this.cd4, ps);
            ps = DrawHelper.ArcTo(pf, this.wd2, this.hd2, this.cd4, this.cd4, ps);
            DrawHelper.Close(pf);
            pg.Figures.Add(pf);
            geoPath.PathManager.Add(pg);
            geoPaths[0] = geoPath;

            // path 1
            pg = new PathGeometry();
            pf = DrawHelper.PathBegin();
            geoPath = new ShapePath(true, PathSegmentKind.None);
            // Two open strokes: one vertical from top to bottom through hc, one horizontal from
            // left to right through vc. MoveTo receives pg and replaces pf through its out
            // parameter. Only the figure pf holds at the end is added explicitly below.
            ps = DrawHelper.MoveTo(pf, this.hc, this.t, pg, out pf);
            ps = DrawHelper.LnTo(pf, this.hc, this.b);
            ps = DrawHelper.MoveTo(pf, this.l, this.vc, pg, out pf);
            ps = DrawHelper.LnTo(pf, this.r, this.vc);
            pg.Figures.Add(pf);
            geoPath.PathManager.Add(pg);
            geoPaths[1] = geoPath;

            // path 2
            pg = new PathGeometry();
            // Repeats the path 0 outline with the ShapePath arguments used for path 1.
            pf = DrawHelper.PathBegin();
            geoPath = new ShapePath(true, PathSegmentKind.None);
            ps = DrawHelper.MoveTo(pf, this.l, this.vc, pg, out pf);
            ps = DrawHelper.ArcTo(pf, this.wd2, this.hd2, this.cd2, this.cd4, ps);
            ps = DrawHelper.ArcTo(pf, this.wd2, this.hd2, this._3cd4, this.cd4, ps);
            ps = DrawHelper.ArcTo(pf, this.wd2, this.hd2, 0, this.cd4, ps);
            ps = DrawHelper.ArcTo(pf, this.wd2, this.hd2, this.cd4, this.cd4, ps);
            DrawHelper.Close(pf);
            pg.Figures.Add(pf);
            geoPath.PathManager.Add(pg);
            geoPaths[2] = geoPath;

            pg = new PathGeometry();
            this.m_shShape.GetGeometry().SetPaths(geoPaths);
        }
    }

    internal partial class SquareGroupShape : ShapeObject
    {
        private double scaledWidth;
        public SquareGroupShape(Drawing.Shape shape)
        {
            this.m_shShape = shape;
            this.m_shShape.GetGeometry().GetAdjustHandles().Clear();
        }

        internal override void CreateGraphicsPaths()
        {
            base.CreateBaseVariables(this.m_shShape);

            // Recomputed from w each call, after the base variables are set.
            this.scaledWidth = Helper.FmlaMultiplyDivide(this.w, 7, 8);
            PathFigure pf;
            ShapePath geoPath;
            var geoPaths = new ShapePath[3];

            var pg = new PathGeometry();

            // path 0
            pf = DrawHelper.PathBegin();
            pf = DrawHelper.PathBegin();
            geoPath = new ShapePath(false, PathSegmentKind.Normal);
            // A square from 0 to 101600 on both axes (2 * 50800).
            DrawHelper.MoveTo(pf, 0, 0, pg, out pf);
            DrawHelper.LnTo(pf, 2 * 50800, 0);
            DrawHelper.LnTo(pf, 2 * 50800, 2 * 50800);
            DrawHelper.LnTo(pf, 0, 2 * 50800);
            DrawHelper.Close(pf);
            pg.Figures.Add(pf);
            geoPath.PathManager.Add(pg);
            geoPaths[0] = geoPath;

            // path 1
            pg = new PathGeometry();
            pf = DrawHelper.PathBegin();
            geoPath = new ShapePath(true, PathSegmentKind.None);
            // Two vertical strokes at x = 12700 and x = 88900 span the full square height, since
            // 200 * 508 = 101600. Each stroke sits 12700 in from its side, because 12700 + 88900 =
            // 101600.
            DrawHelper.MoveTo(pf, 12700, 0, pg, out pf);
            DrawHelper.LnTo(pf, 12700, 200 * 508);
            DrawHelper.MoveTo(pf, 88900, 0, pg, out pf);
            DrawHelper.LnTo(pf, 88900, 200 * 508);
            pg.Figures.Add(pf);
            geoPath.PathManager.Add(pg);
            geoPaths[1] = geoPath;

            // path 2
            pg = new PathGeometry();
            pf = DrawHelper.PathBegin();
            geoPath = new ShapePath(true, PathSegmentKind.None);
            // Same square as path 0, stored in slot 2 with the open-stroke ShapePath arguments.
            DrawHelper.MoveTo(pf, 0, 0, pg, out pf);
            DrawHelper.LnTo(pf, 2 * 50800, 0);
            DrawHelper.LnTo(pf, 2 * 50800, 2 * 50800);
            DrawHelper.LnTo(pf, 0, 2 * 50800);
            DrawHelper.Close(pf);
            pg.Figures.Add(pf);
            geoPath.PathManager.Add(pg);
            geoPaths[2] = geoPath;

            pg = new PathGeometry();
            this.m_shShape.GetGeometry().SetPaths(geoPaths);
        }
    }

    internal partial class HexagonShape : ShapeObject
    {
        private double scaledWidth;
        public HexagonShape(Drawing.Shape shape)
        {
            this.m_shShape = shape;
            this.m_shShape.GetGeometry().GetAdjustHandles().Clear();
        }

        internal override void CreateGraphicsPaths()
        {
            base.CreateBaseVariables(this.m_shShape);

            // Recomputed from w each call, after the base variables are set.
            this.scaledWidth = Helper.FmlaMultiplyDivide(this.w, 4, 5);

            PathFigure pf;
            ShapePath geoPath;
            var geoPaths = new ShapePath[1];

            var pg = new PathGeometry();

            // path 0
            pf = DrawHelper.PathBegin();
            pf = DrawHelper.PathBegin();
            geoPath = new ShapePath(true, PathSegmentKind.Normal);
            // The six vertices form a hexagon in a 127000 box. The top and bottom edges run from x
            // = 25400 to x = 101600, each end 25400 in from its side. The left and right points
            // sit at mid-height, y = 63500 (2 * 31750).
            DrawHelper.MoveTo(pf, 0, 2 * 31750, pg, out pf);
            DrawHelper.LnTo(pf, 2 * 12700, 0);
            DrawHelper.LnTo(pf, 4 * 25400, 0);
            DrawHelper.LnTo(pf, 127000, 2 * 31750);
            DrawHelper.LnTo(pf, 4 * 25400, 127000);
            DrawHelper.LnTo(pf, 2 * 12700, 127000);
            DrawHelper.Close(pf);
            pg.Figures.Add(pf);
            geoPath.PathManager.Add(pg);
            geoPaths[0] = geoPath;

            pg = new PathGeometry();
            this.m_shShape.GetGeometry().SetPaths(geoPaths);
        }
    }

    internal class SmallSquareShape : ShapeObject
    {
        /// <summary>
        /// Stores the shape and clears its handles, like the other presets. This class has no extra
        /// fields.
        /// </summary>
        public SmallSquareShape(Drawing.Shape shape)
        {
            this.m_shShape = shape;
            this.m_shShape.GetGeometry().GetAdjustHandles().Clear();
        }
        internal override void CreateGraphicsPaths()
        {
            base.CreateBaseVariables(this.m_shShape);

            PathFigure pf;
            ShapePath geoPath;
            var geoPaths = new ShapePath[1];

            var pg = new PathGeometry();

            // path 0
            pf = DrawHelper.PathBegin();
            pf = DrawHelper.PathBegin();
            geoPath = new ShapePath(true, PathSegmentKind.Normal);
            // A single closed square with sides of 12700, starting at the origin.
            DrawHelper.MoveTo(pf, 0, 0, pg, out pf);
            DrawHelper.LnTo(pf, 12700, 0);
            DrawHelper.LnTo(pf, 12700, 12700);
            DrawHelper.LnTo(pf, 0, 12700);
            DrawHelper.Close(pf);
            pg.Figures.Add(pf);
            geoPath.PathManager.Add(pg);
            geoPaths[0] = geoPath;

            pg = new PathGeometry();
            this.m_shShape.GetGeometry().SetPaths(geoPaths);
        }
    }

    internal class ChamferedSquareShape : ShapeObject
    {
        /// <summary>
        /// Stores the shape and clears its handles; the outline uses literals only.
        /// </summary>
        public ChamferedSquareShape(Drawing.Shape shape)
        {
            this.m_shShape = shape;
            this.m_shShape.GetGeometry().GetAdjustHandles().Clear();
        }

        internal override void CreateGraphicsPaths()
        {
            base.CreateBaseVariables(this.m_shShape);

            PathFigure pf;
            ShapePath geoPath;
            var geoPaths = new ShapePath[1];

            var pg = new PathGeometry();

            // path 0
            pf = DrawHelper.PathBegin();
            pf = DrawHelper.PathBegin();
            geoPath = new ShapePath(true, PathSegmentKind.Normal);
            // A 63500 square whose top-left corner is cut by a diagonal from (0,12700) to
            // (12700,0), which takes 12700 off each edge at that corner.
            DrawHelper.MoveTo(pf, 0, 12700, pg, out pf);
            DrawHelper.LnTo(pf, 12700, 0);
            DrawHelper.LnTo(pf, 63500, 0);
            DrawHelper.LnTo(pf, 63500, 63500);
            DrawHelper.LnTo(pf, 0, 63500);
            DrawHelper.Close(pf);
            pg.Figures.Add(pf);
            geoPath.PathManager.Add(pg);
            geoPaths[0] = geoPath;

            pg = new PathGeometry();
            this.m_shShape.GetGeometry().SetPaths(geoPaths);
        }
    }

    internal partial class CurvedArrowShape : ShapeObject
    {
        private double innerHeight, scaledHeight;
        public CurvedArrowShape(Drawing.Shape shape)
        {
            this.m_shShape = shape;
            this.m_shShape.GetGeometry().GetAdjustHandles().Clear();
        }

        internal override void CreateGraphicsPaths()
        {
            base.CreateBaseVariables(this.m_shShape);

            // Both values come from h and are recomputed each call after the base variables are
            // set.
            this.scaledHeight = Helper.FmlaMultiplyDivide(this.h, 9, 10);
            this.innerHeight = Helper.FmlaMultiplyDivide(this.h, 4, 5);
            PathFigure pf;
            AdjustPoint ps;
            ShapePath geoPath;
            var geoPaths = new ShapePath[1];

            var pg = new PathGeometry();

            // path 0
            pf = DrawHelper.PathBegin();
            pf = DrawHelper.PathBegin();
            geoPath = new ShapePath(true, PathSegmentKind.Normal);
            // The figure starts at (0,25400), since 4 * 6350 = 25400. Each ArcTo receives the
            // AdjustPoint returned by the step before it.
            ps = DrawHelper.MoveTo(pf, 0, 4 * 6350, pg, out pf);
            ps = DrawHelper.ArcTo(pf, 63500, 4 * 6350, this.cd2, -10800000, ps);
            ps = DrawHelper.ArcTo(pf, 63500, 4 * 6350, this.cd2, this.cd2, ps);
            // The straight segment runs to (254000,228600), since 50 * 5080 = 254000. The two arcs
            // after it use the same 63500 by 25400 radii as the first pair.
            ps = DrawHelper.LnTo(pf, 50 * 5080, 228600);
            ps = DrawHelper.ArcTo(pf, 63500, 4 * 6350, 0, -10800000, ps);
            ps = DrawHelper.ArcTo(pf, 63500, 4 * 6350, 0, this.cd2, ps);
            DrawHelper.Close(pf);
            pg.Figures.Add(pf);
            geoPath.PathManager.Add(pg);
            geoPaths[0] = geoPath;

            pg = new PathGeometry();
            this.m_shShape.GetGeometry().SetPaths(geoPaths);
        }
    }

    internal partial class ArrowGroupShape : ShapeObject
    {
        private double scaledHeight, scaledWidth;
        public ArrowGroupShape(Drawing.Shape shape)
        {
            this.m_shShape = shape;
            this.m_shShape.GetGeometry().GetAdjustHandles().Clear();
        }

        internal override void CreateGraphicsPaths()
        {
            base.CreateBaseVariables(this.m_shShape);

            // Both values are recomputed each call, after the base variables are set.
            this.scaledWidth = Helper.FmlaMultiplyDivide(this.w, 3, 4);
            this.scaledHeight = Helper.FmlaMultiplyDivide(this.h, 3, 4);

            PathFigure pf;
            ShapePath geoPath;
            var geoPaths = new ShapePath[3];

            var pg = new PathGeometry();

            // path 0
            pf = DrawHelper.PathBegin();
            pf = DrawHelper.PathBegin();
            geoPath = new ShapePath(false, PathSegmentKind.Normal);
            // The diamond is drawn in a 25400 box: its points are at the middles of the four sides
            // of 0..2 * 12700.
            DrawHelper.MoveTo(pf, 0, 12700, pg, out pf);
            DrawHelper.LnTo(pf, 12700, 0);
            DrawHelper.LnTo(pf, 2 * 12700, 12700);
            DrawHelper.LnTo(pf, 12700, 2 * 12700);
            DrawHelper.Close(pf);
            pg.Figures.Add(pf);
            // Scaling by w / 25400 and h / 25400 maps the 25400 box onto w by h. For example, with
            // w = 50800 the x scale is 2, and the vertex (12700,0) lands at (25400,0). If w or h
            // is zero, the figure collapses on that axis.
            pg.Transform = new ScaleTransform(w / 25400, h / 25400);
            geoPath.PathManager.Add(pg);
            geoPaths[0] = geoPath;

            // path 1
            pg = new PathGeometry();
            pf = DrawHelper.PathBegin();
            geoPath = new ShapePath(true, PathSegmentKind.None);
            // A horizontal stroke through the diamond's left and right points at y = 12700. It
            // gets its own transform, so it scales exactly like the outline.
            DrawHelper.MoveTo(pf, 0, 12700, pg, out pf);
            DrawHelper.LnTo(pf, 2 * 12700, 12700);
            pg.Figures.Add(pf);
            pg.Transform = new ScaleTransform(w / 25400, h / 25400);
            geoPath.PathManager.Add(pg);
            geoPaths[1] = geoPath;

            // path 2
            pg = new PathGeometry();
            pf = DrawHelper.PathBegin();
            geoPath = new ShapePath(true, PathSegmentKind.None);
            // Same diamond as path 0, with the same scaling, stored in slot 2 with the open-stroke
            // ShapePath arguments.
            DrawHelper.MoveTo(pf, 0, 12700, pg, out pf);
            DrawHelper.LnTo(pf, 12700, 0);
            DrawHelper.LnTo(pf, 2 * 12700, 12700);
            DrawHelper.LnTo(pf, 12700, 2 * 12700);
            DrawHelper.Close(pf);
            pg.Figures.Add(pf);
            // Each geometry needs its own transform. One set on a single PathGeometry does not
            // carry over to the others.
            pg.Transform = new ScaleTransform(w / 25400, h / 25400);
            geoPath.PathManager.Add(pg);
            geoPaths[2] = geoPath;

            pg = new PathGeometry();
            this.m_shShape.GetGeometry().SetPaths(geoPaths);
        }
    }

    internal partial class TiltedCylinderShape : ShapeObject
    {
        private double innerBottom, innerLeft, innerRight, innerTop, offsetX, offsetY;
        public TiltedCylinderShape(Drawing.Shape shape)
        {
            this.m_shShape = shape;
            this.m_shShape.GetGeometry().GetAdjustHandles().Clear();
        }

        internal override void CreateGraphicsPaths()
        {
            base.CreateBaseVariables(this.m_shShape);

            // The same offset and inner values as CylinderShape. Here path 1 reads them.
            this.offsetX = Helper.FmlaCosine(this.wd2, 2700000);
            this.offsetY = Helper.FmlaSine(this.hd2, 2700000);
            this.innerLeft = Helper.FmlaAddSubtract(this.hc, 0, this.offsetX);
            this.innerRight = Helper.FmlaAddSubtract(this.hc, this.offsetX, 0);
            this.innerTop = Helper.FmlaAddSubtract(this.vc, 0, this.offsetY);
            this.innerBottom = Helper.FmlaAddSubtract(this.vc, this.offsetY, 0);

            PathFigure pf;
            AdjustPoint ps;
            ShapePath geoPath;

            var geoPaths = new ShapePath[3];

            var pg = new PathGeometry();

            // path 0
            pf = DrawHelper.PathBegin();
            pf = DrawHelper.PathBegin();
            geoPath = new ShapePath(false, PathSegmentKind.Normal);
            // Four chained arcs with radii wd2 and hd2 start at (l, vc); the outline matches
            // CylinderShape's path 0.
            ps = DrawHelper.MoveTo(pf, this.l, this.vc, pg, out pf);
            ps = DrawHelper.ArcTo(pf, this.wd2, this.hd2, this.cd2, this.cd4, ps);
            ps = DrawHelper.ArcTo(pf, this.wd2, this.hd2, this._3cd4, this.cd4, ps);
            ps = DrawHelper.ArcTo(pf, this.wd2, this.hd2, 0, this.cd4, ps);
            ps = DrawHelper.ArcTo(pf, this.wd2, this.hd2, this.cd4, this.cd4, ps);
            DrawHelper.Close(pf);
            pg.Figures.Add(pf);
            geoPath.PathManager.Add(pg);
            geoPaths[0] = geoPath;

            // path 1
            pg = new PathGeometry();
            pf = DrawHelper.PathBegin();
            geoPath = new ShapePath(true, PathSegmentKind.None);
            // Two open diagonal strokes form an X between the four inner values: top-left to
            // bottom-right, then top-right to bottom-left. The second MoveTo replaces pf through
            // its out parameter before the final figure is added to pg.
            ps = DrawHelper.MoveTo(pf, this.innerLeft, this.innerTop, pg, out pf);
            ps = DrawHelper.LnTo(pf, this.innerRight, this.innerBottom);
            ps = DrawHelper.MoveTo(pf, this.innerRight, this.innerTop, pg, out pf);
            ps = DrawHelper.LnTo(pf, this.innerLeft, this.innerBottom);
            pg.Figures.Add(pf);
            geoPath.PathManager.Add(pg);
            geoPaths[1] = geoPath;

            // path 2
            pg = new PathGeometry();
            // Repeats the path 0 outline with the open-stroke ShapePath arguments.
            pf = DrawHelper.PathBegin();
            geoPath = new ShapePath(true, PathSegmentKind.None);
            ps = DrawHelper.MoveTo(pf, this.l, this.vc, pg, out pf);
            ps = DrawHelper.ArcTo(pf, this.wd2, this.hd2, this.cd2, this.cd4, ps);
            ps = DrawHelper.ArcTo(pf, this.wd2, this.hd2, this._3cd4, this.cd4, ps);
            ps = DrawHelper.ArcTo(pf, this.wd2, this.hd2, 0, this.cd4, ps);
            ps = DrawHelper.ArcTo(pf, this.wd2, this.hd2, this.cd4, this.cd4, ps);
            DrawHelper.Close(pf);
            pg.Figures.Add(pf);
            geoPath.PathManager.Add(pg);
            geoPaths[2] = geoPath;

            pg = new PathGeometry();
            this.m_shShape.GetGeometry().SetPaths(geoPaths);
        }
    }

    internal partial class ChordShape2 : ShapeObject
    {
        private double bottomInset, leftInset, rightInset, topInset;
        public ChordShape2(Drawing.Shape shape)
        {
            this.m_shShape = shape;
            this.m_shShape.GetGeometry().GetAdjustHandles().Clear();
        }

        internal override void CreateGraphicsPaths()
        {
            base.CreateBaseVariables(this.m_shShape);

            // The numerators pair up across a 21600 span: 1018 + 20582 = 21600 and 3163 + 18437 =
            // 21600. Each pair therefore lies the same distance in from opposite edges.
            this.leftInset = Helper.FmlaMultiplyDivide(this.w, 1018, 21600);
            this.rightInset = Helper.FmlaMultiplyDivide(this.w, 20582, 21600);
            this.topInset = Helper.FmlaMultiplyDivide(this.h, 3163, 21600);

            this.bottomInset = Helper.FmlaMultiplyDivide(this.h, 18437, 21600);

            PathFigure pf;
            AdjustPoint ps;
            ShapePath geoPath;

            var geoPaths = new ShapePath[1];

            var pg = new PathGeometry();

            // path 0
            pf = DrawHelper.PathBegin();
            pf = DrawHelper.PathBegin();
            geoPath = new ShapePath(true, PathSegmentKind.Normal);
            // Coordinates live in a 21600 box. The straight edges run from x = 3475 to x = 18125,
            // and 3475 + 18125 = 21600, so they are mirrored about x = 10800.
            ps = DrawHelper.MoveTo(pf, 3475, 0, pg, out pf);
            ps = DrawHelper.LnTo(pf, 18125, 0);
            // Both arcs use radii 3475 by 10800, half of the 21600 height. Each is chained from
            // the point returned by the preceding segment.
            ps = DrawHelper.ArcTo(pf, 3475, 10800, this._3cd4, this.cd2, ps);
            ps = DrawHelper.LnTo(pf, 3475, 21600);
            ps = DrawHelper.ArcTo(pf, 3475, 10800, this.cd4, this.cd2, ps);
            DrawHelper.Close(pf);
            pg.Figures.Add(pf);
            // Maps the 21600 box onto w by h. For example, with w = 43200 the x scale is 2, so the
            // top edge ends at x = 36250.
            pg.Transform = new ScaleTransform(w / 21600, h / 21600);
            geoPath.PathManager.Add(pg);
            geoPaths[0] = geoPath;

            pg = new PathGeometry();
            // Sets the single scaled path as the shape's only path.
            this.m_shShape.GetGeometry().SetPaths(geoPaths);
        }
    }
}
