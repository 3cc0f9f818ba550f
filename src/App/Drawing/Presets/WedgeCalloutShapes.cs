/*
 * Builds three callout-style outlines whose tip follows a point that two adjustment values move.
 * Each class's constructor clears the shape's adjust handles, sets default adj fields and calls
 * InitPreset. BuildGeometry then runs CalculateGuides first, because every later value reads
 * width, height, centre and edge fields. From those fields and the adj values it derives the tip
 * (xPos, yPos) and the outline points. It creates the two handles on the first build and
 * repositions them on later builds, and clears the shape's adjust-value map. It ends by storing
 * one closed figure as the shape's only path group.
 */
using System.Windows.Media;
using NorvoZo.Drawing;

namespace App.Drawing.Presets
{
    /// <summary>
    /// Outline made of a line from the tip to a point on the ellipse inscribed in the bounds, an
    /// elliptical arc, and a closing edge back to the tip.
    /// </summary>
    internal class DoubleHandlePathShape : PresetShapeBase
    {
        /// <summary>
        /// Guide values from the latest BuildGeometry call, kept as fields and overwritten in full
        /// on every build.
        /// </summary>
        private double dxPos;
        private double dyPos;
        private double xPos;
        private double yPos;
        private double sdx;
        private double sdy;
        private double pang;
        private double stAng;
        private double enAng;
        private double dx1;
        private double dy1;
        private double x1;
        private double y1;
        private double dx2;
        private double dy2;
        private double x2;
        private double y2;
        private double stAng1;
        private double enAng1;
        private double swAng1;
        private double swAng2;
        private double swAng;
        private double idx;
        private double idy;
        private double il;
        private double ir;
        private double it;
        private double ib;

        public DoubleHandlePathShape(Shape shape)
        {
            this.shape = shape;
            // The handle list is emptied here so that the first BuildGeometry takes its creation
            // branch and adds fresh handles instead of repositioning stale ones.
            this.shape.GetPresetData().GetAdjustHandles().Clear();
            // The defaults are assigned before InitPreset runs, so they are already in place when
            // InitPreset is called.
            this.adj1 = GeometryMath.AdjustCoordinate(-20833d);
            this.adj2 = GeometryMath.AdjustCoordinate(62500d);
            InitPreset(this.shape);
        }

        internal override void BuildGeometry()
        {
            // This must come first: width, height, hCenter, vCenter, halfWidth and halfHeight are
            // only current after CalculateGuides has run for this shape.
            CalculateGuides(this.shape);
            // adj1 and adj2 are scaled against width and height over 100000, then offset from the
            // centre to give the tip (xPos, yPos).
            dxPos = GeometryMath.MultiplyDivide(this.width, this.adj1, 100000d);
            dyPos = GeometryMath.MultiplyDivide(this.height, this.adj2, 100000d);
            xPos = GeometryMath.AddSubtract(this.hCenter, dxPos, 0d);
            yPos = GeometryMath.AddSubtract(this.vCenter, dyPos, 0d);
            // Each offset is cross-multiplied by the other dimension before ArcTan, so the angle
            // pang is taken on width and height scaled alike.
            sdx = GeometryMath.MultiplyDivide(dxPos, this.height, 1d);
            sdy = GeometryMath.MultiplyDivide(dyPos, this.width, 1d);
            pang = GeometryMath.ArcTan(sdx, sdy);
            // stAng and enAng lie 660000 on either side of pang, and the points (x1, y1) and (x2,
            // y2) are placed on the ellipse at those two angles.
            stAng = GeometryMath.AddSubtract(pang, 660000d, 0d);
            enAng = GeometryMath.AddSubtract(pang, 0d, 660000d);
            dx1 = GeometryMath.Cos(this.halfWidth, stAng);
            dy1 = GeometryMath.Sin(this.halfHeight, stAng);
            x1 = GeometryMath.AddSubtract(this.hCenter, dx1, 0d);
            y1 = GeometryMath.AddSubtract(this.vCenter, dy1, 0d);
            dx2 = GeometryMath.Cos(this.halfWidth, enAng);
            dy2 = GeometryMath.Sin(this.halfHeight, enAng);
            x2 = GeometryMath.AddSubtract(this.hCenter, dx2, 0d);
            y2 = GeometryMath.AddSubtract(this.vCenter, dy2, 0d);
            // The angles are measured again from the ellipse points themselves, so the arc that
            // follows starts where the line from the tip ends.
            stAng1 = GeometryMath.ArcTan(dx1, dy1);
            enAng1 = GeometryMath.ArcTan(dx2, dy2);
            swAng1 = GeometryMath.AddSubtract(enAng1, 0d, stAng1);
            swAng2 = GeometryMath.AddSubtract(swAng1, 21600000d, 0d);
            // IfElse picks between the raw sweep enAng1 − stAng1 and that sweep plus 21600000,
            // with swAng1 itself as the deciding value.
            swAng = GeometryMath.IfElse(swAng1, swAng1, swAng2);
            idx = GeometryMath.Cos(this.halfWidth, 2700000d);
            idy = GeometryMath.Sin(this.halfHeight, 2700000d);
            il = GeometryMath.AddSubtract(this.hCenter, 0d, idx);
            ir = GeometryMath.AddSubtract(this.hCenter, idx, 0d);
            it = GeometryMath.AddSubtract(this.vCenter, 0d, idy);
            ib = GeometryMath.AddSubtract(this.vCenter, idy, 0d);

            ShapeAdjustment adjustment;
            double value;
            // An empty handle list means the handles have not yet been created for this instance,
            // because the constructor cleared them.
            if (this.shape.GetPresetData().GetAdjustHandles().Count == 0)
            {
                // The current adj1 is used only when the shape's adjust-value map holds an "adj1"
                // entry. With a null map or a missing key, the default −20833 is used.
                value = this.shape.GetPresetData().GetAdjustValues() != null && this.shape.GetPresetData().GetAdjustValues().ContainsKey("adj1") ? this.adj1 : -20833d;
                // Both coordinates of the tip are divided by 12700 to give the handle position.
                // The handle is given the range ±2147483647 and keeps −20833 as its default.
                adjustment = new AdjustHandle2(new ShapePoint(xPos / 12700d, yPos / 12700d, false), "Adj1", -2147483647d, 2147483647d, value, this.shape, false);
                adjustment.SetDefaultValue(-20833d);
                this.shape.GetPresetData().GetAdjustHandles().Add(adjustment);
                value = this.shape.GetPresetData().GetAdjustValues() != null && this.shape.GetPresetData().GetAdjustValues().ContainsKey("adj2") ? this.adj2 : 62500d;
                // The second handle also sits at the tip point (xPos, yPos), like the first, but
                // is built as an AngleAdjustHandle that carries adj2 instead of adj1.
                adjustment = new AngleAdjustHandle(new ShapePoint(xPos / 12700d, yPos / 12700d, false), "Adj2", -2147483647d, 2147483647d, value, this.shape, false);
                adjustment.SetDefaultValue(62500d);
                this.shape.GetPresetData().GetAdjustHandles().Add(adjustment);
            }
            else
            {
                // The repositioning assumes that item 0 and item 1 are the two handles added
                // above, in that order.
                this.shape.GetPresetData().GetAdjustHandles().GetItem(0).GetAdjustment().GetHandle().SetPosition(new ShapePoint(xPos / 12700d, yPos / 12700d, false));
                this.shape.GetPresetData().GetAdjustHandles().GetItem(1).GetAdjustment().GetHandle().SetPosition(new ShapePoint(xPos / 12700d, yPos / 12700d, false));
            }
            // The map is cleared once it has been read. If a later build ever reaches the creation
            // branch again, both handles get their defaults.
            this.shape.GetPresetData().SetAdjustValues(null);

            ShapePoint currentPoint;
            PathFigure pathFigure;
            PathSegmentGroup group;
            PathSegmentGroup[] groups = new PathSegmentGroup[1];
            PathGeometry pg = new PathGeometry();
            pathFigure = PathBuilder.NewFigure();
            group = new PathSegmentGroup(true, SegmentKind.Normal);
            // The figure starts at the tip. MoveTo hands back the figure to build on through its
            // out parameter, and the returned point feeds the arc call.
            currentPoint = PathBuilder.MoveTo(pathFigure, xPos, yPos, pg, out pathFigure);
            currentPoint = PathBuilder.LineTo(pathFigure, x1, y1);
            // The arc uses the half-width and half-height as radii, starts at stAng1 and sweeps
            // swAng from the point reached by the line.
            currentPoint = PathBuilder.ArcTo(pathFigure, this.halfWidth, this.halfHeight, stAng1, swAng, currentPoint);
            PathBuilder.ClosePath(pathFigure);
            pg.Figures.Add(pathFigure);
            group.GetItems().Add(pg);
            groups[0] = group;
            // The single group replaces whatever path groups the shape held before.
            this.shape.GetPresetData().SetPathGroups(groups);
        }
    }

    /// <summary>
    /// Rectangle outline in which each side has one extra vertex between two base points. That
    /// vertex is either the tip point or a point lying on the side.
    /// </summary>
    internal class MirroredPathShape : PresetShapeBase
    {
        private double dxPos;
        private double dyPos;
        private double xPos;
        private double yPos;
        private double dx;
        private double dy;
        private double dxScaled;
        private double ady;
        private double adx;
        private double dq;
        private double xg1;
        private double xg2;
        private double x1;
        private double x2;
        private double yg1;
        private double yg2;
        private double y1;
        private double y2;
        private double t1;
        private double xl;
        private double t2;
        private double xt;
        private double t3;
        private double xr;
        private double t4;
        private double xb;
        private double t5;
        private double yl;
        private double t6;
        private double yt;
        private double t7;
        private double yr;
        private double t8;
        private double yb;

        public MirroredPathShape(Shape shape)
        {
            this.shape = shape;
            this.shape.GetPresetData().GetAdjustHandles().Clear();
            this.adj1 = GeometryMath.AdjustCoordinate(-20833d);
            this.adj2 = GeometryMath.AdjustCoordinate(62500d);
            InitPreset(this.shape);
        }

        internal override void BuildGeometry()
        {
            CalculateGuides(this.shape);
            dxPos = GeometryMath.MultiplyDivide(this.width, this.adj1, 100000d);
            dyPos = GeometryMath.MultiplyDivide(this.height, this.adj2, 100000d);
            xPos = GeometryMath.AddSubtract(this.hCenter, dxPos, 0d);
            yPos = GeometryMath.AddSubtract(this.vCenter, dyPos, 0d);
            dx = GeometryMath.AddSubtract(xPos, 0d, this.hCenter);
            dy = GeometryMath.AddSubtract(yPos, 0d, this.vCenter);
            // dxPos is rescaled by height over width so that it can be compared in size with dyPos
            // in dq.
            dxScaled = GeometryMath.MultiplyDivide(dxPos, this.height, this.width);
            ady = GeometryMath.Abs(dyPos);
            adx = GeometryMath.Abs(dxScaled);
            // The sign of dq (|dyPos| minus the scaled |dxPos|) decides whether the tip goes on
            // the top/bottom pair of sides or the left/right pair.
            dq = GeometryMath.AddSubtract(ady, 0d, adx);
            // The sign of each offset moves the base of the spike along the side: 7 and 10
            // twelfths, or 2 and 5 twelfths, of the width or height.
            xg1 = GeometryMath.IfElse(dxPos, 7d, 2d);
            xg2 = GeometryMath.IfElse(dxPos, 10d, 5d);
            x1 = GeometryMath.MultiplyDivide(this.width, xg1, 12d);
            x2 = GeometryMath.MultiplyDivide(this.width, xg2, 12d);
            yg1 = GeometryMath.IfElse(dyPos, 7d, 2d);
            yg2 = GeometryMath.IfElse(dyPos, 10d, 5d);
            y1 = GeometryMath.MultiplyDivide(this.height, yg1, 12d);
            y2 = GeometryMath.MultiplyDivide(this.height, yg2, 12d);
            t1 = GeometryMath.IfElse(dxPos, this.left, xPos);
            // The x and y of each side's extra vertex use the same tests. In one dq case the left
            // vertex becomes (left, y1), and in the other case dxPos picks between that and the
            // tip.
            xl = GeometryMath.IfElse(dq, this.left, t1);
            t2 = GeometryMath.IfElse(dyPos, x1, xPos);
            xt = GeometryMath.IfElse(dq, t2, x1);
            t3 = GeometryMath.IfElse(dxPos, xPos, this.right);
            xr = GeometryMath.IfElse(dq, this.right, t3);
            t4 = GeometryMath.IfElse(dyPos, xPos, x1);
            xb = GeometryMath.IfElse(dq, t4, x1);
            t5 = GeometryMath.IfElse(dxPos, y1, yPos);
            yl = GeometryMath.IfElse(dq, y1, t5);
            t6 = GeometryMath.IfElse(dyPos, this.top, yPos);
            // Top works the same way: its vertex is (x1, top) in the other dq case, and dyPos
            // picks between (x1, top) and the tip. Bottom is chosen opposite to top on dyPos, and
            // right opposite to left on dxPos, so only one side reaches the tip.
            yt = GeometryMath.IfElse(dq, t6, this.top);
            t7 = GeometryMath.IfElse(dxPos, yPos, y1);
            yr = GeometryMath.IfElse(dq, y1, t7);
            t8 = GeometryMath.IfElse(dyPos, yPos, this.bottom);
            yb = GeometryMath.IfElse(dq, t8, this.bottom);

            ShapeAdjustment adjustment;
            double value;
            // The handle creation and repositioning below behave as in the first class: two
            // handles at the tip, created once and moved on later builds.
            if (this.shape.GetPresetData().GetAdjustHandles().Count == 0)
            {
                value = this.shape.GetPresetData().GetAdjustValues() != null && this.shape.GetPresetData().GetAdjustValues().ContainsKey("adj1") ? this.adj1 : -20833d;
                adjustment = new AdjustHandle2(new ShapePoint(xPos / 12700d, yPos / 12700d, false), "Adj1", -2147483647d, 2147483647d, value, this.shape, false);
                adjustment.SetDefaultValue(-20833d);
                this.shape.GetPresetData().GetAdjustHandles().Add(adjustment);
                value = this.shape.GetPresetData().GetAdjustValues() != null && this.shape.GetPresetData().GetAdjustValues().ContainsKey("adj2") ? this.adj2 : 62500d;
                adjustment = new AngleAdjustHandle(new ShapePoint(xPos / 12700d, yPos / 12700d, false), "Adj2", -2147483647d, 2147483647d, value, this.shape, false);
                adjustment.SetDefaultValue(62500d);
                this.shape.GetPresetData().GetAdjustHandles().Add(adjustment);
            }
            else
            {
                this.shape.GetPresetData().GetAdjustHandles().GetItem(0).GetAdjustment().GetHandle().SetPosition(new ShapePoint(xPos / 12700d, yPos / 12700d, false));
                this.shape.GetPresetData().GetAdjustHandles().GetItem(1).GetAdjustment().GetHandle().SetPosition(new ShapePoint(xPos / 12700d, yPos / 12700d, false));
            }
            // Once the map is cleared, any later creation of the handles falls back to the default
            // values.
            this.shape.GetPresetData().SetAdjustValues(null);

            PathFigure pathFigure;
            PathSegmentGroup group;
            PathSegmentGroup[] groups = new PathSegmentGroup[1];
            PathGeometry pg = new PathGeometry();
            pathFigure = PathBuilder.NewFigure();
            group = new PathSegmentGroup(true, SegmentKind.Normal);
            // The outline runs clockwise from the top-left corner. Each side goes base point, side
            // vertex, base point, with (xt, yt) on top, (xr, yr) on the right, (xb, yb) on the
            // bottom and (xl, yl) on the left.
            PathBuilder.MoveTo(pathFigure, this.left, this.top, pg, out pathFigure);
            PathBuilder.LineTo(pathFigure, x1, this.top);
            // When this vertex equals (x1, top) it lies on the top edge, and the top side stays
            // straight.
            PathBuilder.LineTo(pathFigure, xt, yt);
            PathBuilder.LineTo(pathFigure, x2, this.top);
            PathBuilder.LineTo(pathFigure, this.right, this.top);
            PathBuilder.LineTo(pathFigure, this.right, y1);
            PathBuilder.LineTo(pathFigure, xr, yr);
            PathBuilder.LineTo(pathFigure, this.right, y2);
            PathBuilder.LineTo(pathFigure, this.right, this.bottom);
            PathBuilder.LineTo(pathFigure, x2, this.bottom);
            // The bottom is drawn right to left, so x2 comes before x1 here, which is the reverse
            // of the top.
            PathBuilder.LineTo(pathFigure, xb, yb);
            PathBuilder.LineTo(pathFigure, x1, this.bottom);
            PathBuilder.LineTo(pathFigure, this.left, this.bottom);
            PathBuilder.LineTo(pathFigure, this.left, y2);
            PathBuilder.LineTo(pathFigure, xl, yl);
            PathBuilder.LineTo(pathFigure, this.left, y1);
            // After closing, the left side runs from y2 up to y1, which completes the rectangle at
            // the starting corner.
            PathBuilder.ClosePath(pathFigure);
            pg.Figures.Add(pathFigure);
            group.GetItems().Add(pg);
            groups[0] = group;
            this.shape.GetPresetData().SetPathGroups(groups);
        }
    }

    /// <summary>
    /// Same tip and side-vertex logic as the rectangle outline, with each corner replaced by a
    /// quarter arc of radius dr.
    /// </summary>
    internal class ArcHandlePathShape : PresetShapeBase
    {
        private double dxPos;
        private double dyPos;
        private double xPos;
        private double yPos;
        private double dx;
        private double ady;
        private double adx;
        private double dq;
        private double xg1;
        private double xg2;
        private double x1;
        private double x2;
        private double yg1;
        private double yg2;
        private double y1;
        private double y2;
        private double t1;
        private double xl;
        private double t2;
        private double xt;
        private double t3;
        private double xr;
        private double t4;
        private double xb;
        private double t5;
        private double yl;
        private double t6;
        private double yt;
        private double t7;
        private double yr;
        private double t8;
        private double yb;
        private double dr;
        private double x3;
        private double y3;
        private double dh;
        private double x4;
        private double y4;

        public ArcHandlePathShape(Shape shape)
        {
            this.shape = shape;
            this.shape.GetPresetData().GetAdjustHandles().Clear();
            this.adj1 = GeometryMath.AdjustCoordinate(-20833d);
            this.adj2 = GeometryMath.AdjustCoordinate(62500d);
            // adj3 sets the corner radius and has no handle of its own. The handle block below
            // creates only the adj1 and adj2 handles.
            this.adj3 = GeometryMath.AdjustCoordinate(16667d);
            InitPreset(this.shape);
        }

        internal override void BuildGeometry()
        {
            CalculateGuides(this.shape);
            dxPos = GeometryMath.MultiplyDivide(this.width, this.adj1, 100000d);
            dyPos = GeometryMath.MultiplyDivide(this.height, this.adj2, 100000d);
            xPos = GeometryMath.AddSubtract(this.hCenter, dxPos, 0d);
            yPos = GeometryMath.AddSubtract(this.vCenter, dyPos, 0d);
            dx = GeometryMath.MultiplyDivide(dxPos, this.height, this.width);
            ady = GeometryMath.Abs(dyPos);
            adx = GeometryMath.Abs(dx);
            dq = GeometryMath.AddSubtract(ady, 0d, adx);
            xg1 = GeometryMath.IfElse(dxPos, 7d, 2d);
            xg2 = GeometryMath.IfElse(dxPos, 10d, 5d);
            x1 = GeometryMath.MultiplyDivide(this.width, xg1, 12d);
            x2 = GeometryMath.MultiplyDivide(this.width, xg2, 12d);
            yg1 = GeometryMath.IfElse(dyPos, 7d, 2d);
            yg2 = GeometryMath.IfElse(dyPos, 10d, 5d);
            y1 = GeometryMath.MultiplyDivide(this.height, yg1, 12d);
            y2 = GeometryMath.MultiplyDivide(this.height, yg2, 12d);
            t1 = GeometryMath.IfElse(dxPos, this.left, xPos);
            xl = GeometryMath.IfElse(dq, this.left, t1);
            t2 = GeometryMath.IfElse(dyPos, x1, xPos);
            xt = GeometryMath.IfElse(dq, t2, x1);
            t3 = GeometryMath.IfElse(dxPos, xPos, this.right);
            xr = GeometryMath.IfElse(dq, this.right, t3);
            t4 = GeometryMath.IfElse(dyPos, xPos, x1);
            xb = GeometryMath.IfElse(dq, t4, x1);
            t5 = GeometryMath.IfElse(dxPos, y1, yPos);
            yl = GeometryMath.IfElse(dq, y1, t5);
            t6 = GeometryMath.IfElse(dyPos, this.top, yPos);
            yt = GeometryMath.IfElse(dq, t6, this.top);
            t7 = GeometryMath.IfElse(dxPos, yPos, y1);
            yr = GeometryMath.IfElse(dq, y1, t7);
            t8 = GeometryMath.IfElse(dyPos, yPos, this.bottom);
            yb = GeometryMath.IfElse(dq, t8, this.bottom);
            // dr is adj3 scaled against shortSide over 100000. x3 and y3 are where the straight
            // top edge and right edge stop before their corner arcs.
            dr = GeometryMath.MultiplyDivide(this.shortSide, this.adj3, 100000d);
            x3 = GeometryMath.AddSubtract(this.right, 0d, dr);
            y3 = GeometryMath.AddSubtract(this.bottom, 0d, dr);
            dh = GeometryMath.MultiplyDivide(dr, 29289d, 100000d);
            x4 = GeometryMath.AddSubtract(this.right, 0d, dh);
            y4 = GeometryMath.AddSubtract(this.bottom, 0d, dh);

            ShapeAdjustment adjustment;
            double value;
            if (this.shape.GetPresetData().GetAdjustHandles().Count == 0)
            {
                value = this.shape.GetPresetData().GetAdjustValues() != null && this.shape.GetPresetData().GetAdjustValues().ContainsKey("adj1") ? this.adj1 : -20833d;
                adjustment = new AdjustHandle2(new ShapePoint(xPos / 12700d, yPos / 12700d, false), "Adj1", -2147483647d, 2147483647d, value, this.shape, false);
                adjustment.SetDefaultValue(-20833d);
                this.shape.GetPresetData().GetAdjustHandles().Add(adjustment);
                value = this.shape.GetPresetData().GetAdjustValues() != null && this.shape.GetPresetData().GetAdjustValues().ContainsKey("adj2") ? this.adj2 : 62500d;
                adjustment = new AngleAdjustHandle(new ShapePoint(xPos / 12700d, yPos / 12700d, false), "Adj2", -2147483647d, 2147483647d, value, this.shape, false);
                adjustment.SetDefaultValue(62500d);
                this.shape.GetPresetData().GetAdjustHandles().Add(adjustment);
            }
            else
            {
                this.shape.GetPresetData().GetAdjustHandles().GetItem(0).GetAdjustment().GetHandle().SetPosition(new ShapePoint(xPos / 12700d, yPos / 12700d, false));
                this.shape.GetPresetData().GetAdjustHandles().GetItem(1).GetAdjustment().GetHandle().SetPosition(new ShapePoint(xPos / 12700d, yPos / 12700d, false));
            }
            this.shape.GetPresetData().SetAdjustValues(null);

            ShapePoint currentPoint;
            PathFigure pathFigure;
            PathSegmentGroup group;
            PathSegmentGroup[] groups = new PathSegmentGroup[1];
            PathGeometry pg = new PathGeometry();
            pathFigure = PathBuilder.NewFigure();
            group = new PathSegmentGroup(true, SegmentKind.Normal);
            // The figure starts on the left edge at height dr, so the first arc can sweep 90 from
            // angle180 into the top edge.
            currentPoint = PathBuilder.MoveTo(pathFigure, this.left, dr, pg, out pathFigure);
            currentPoint = PathBuilder.ArcTo(pathFigure, dr, dr, this.angle180, this.angle90, currentPoint);
            currentPoint = PathBuilder.LineTo(pathFigure, x1, this.top);
            currentPoint = PathBuilder.LineTo(pathFigure, xt, yt);
            currentPoint = PathBuilder.LineTo(pathFigure, x2, this.top);
            currentPoint = PathBuilder.LineTo(pathFigure, x3, this.top);
            // Each corner arc sweeps angle90 from the angle of the edge it leaves: 270 at
            // top-right, 0 at bottom-right, 90 at bottom-left.
            currentPoint = PathBuilder.ArcTo(pathFigure, dr, dr, this.angle270, this.angle90, currentPoint);
            currentPoint = PathBuilder.LineTo(pathFigure, this.right, y1);
            currentPoint = PathBuilder.LineTo(pathFigure, xr, yr);
            currentPoint = PathBuilder.LineTo(pathFigure, this.right, y2);
            currentPoint = PathBuilder.LineTo(pathFigure, this.right, y3);
            currentPoint = PathBuilder.ArcTo(pathFigure, dr, dr, 0d, this.angle90, currentPoint);
            currentPoint = PathBuilder.LineTo(pathFigure, x2, this.bottom);
            currentPoint = PathBuilder.LineTo(pathFigure, xb, yb);
            currentPoint = PathBuilder.LineTo(pathFigure, x1, this.bottom);
            // The bottom edge stops at x = dr, where the last corner arc begins.
            currentPoint = PathBuilder.LineTo(pathFigure, dr, this.bottom);
            currentPoint = PathBuilder.ArcTo(pathFigure, dr, dr, this.angle90, this.angle90, currentPoint);
            // The left side runs upward, so y2 comes before y1, and ClosePath joins (left, y1)
            // back to the starting point at height dr.
            currentPoint = PathBuilder.LineTo(pathFigure, this.left, y2);
            currentPoint = PathBuilder.LineTo(pathFigure, xl, yl);
            currentPoint = PathBuilder.LineTo(pathFigure, this.left, y1);
            PathBuilder.ClosePath(pathFigure);
            pg.Figures.Add(pathFigure);
            group.GetItems().Add(pg);
            groups[0] = group;
            // The single group replaces whatever path groups the shape held before, and holds this
            // one figure.
            this.shape.GetPresetData().SetPathGroups(groups);
        }
    }
}
