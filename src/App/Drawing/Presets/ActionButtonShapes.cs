/*
 * Builds the fixed outlines of six preset shapes, each a ShapeObject subclass that keeps the Shape
 * it was given in m_shShape and clears that shape's adjust handles when constructed. Each
 * CreateGraphicsPaths first calls CreateBaseVariables, then reads inherited values such as l, t,
 * r, b, hc, vc and ss to derive inner coordinates. It traces figures through DrawHelper into
 * ShapePath groups and hands the finished array to SetPaths on the shape's geometry. Apart from
 * ArrowLine, each class starts with a Normal group holding the rectangle plus the inner figure,
 * follows with darkened groups, and ends with true/None groups that repeat the outlines.
 */
using System.Windows.Media;
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;

namespace App.Drawing.Presets {
    internal partial class ArrowUp : ShapeObject {
        /// <summary>
        /// Scratch results of CreateGraphicsPaths, rewritten on every call, so nothing computed
        /// here carries over from one call to the next.
        /// </summary>
        private double g9, g10, g11, g12, dx2;
        public ArrowUp(Shape shape) {
            // m_shShape has to be assigned first because the next statement reads it. The cast
            // needs GetAdjustHandles to return a CollectionBase-derived object, or it throws
            // InvalidCastException. Clear then leaves this shape with no adjust handles.
            this.m_shShape = shape;
            ((System.Collections.CollectionBase)m_shShape.GetGeometry().GetAdjustHandles()).Clear();
        }

        /// <summary>
        /// Rebuilds the shape's path groups from the current base variables, so it can be called
        /// again after the shape changes and the groups are replaced as a whole.
        /// </summary>
        internal override void CreateGraphicsPaths() {
            // Has to come first, because every formula below reads ss, vc or hc.
            base.CreateBaseVariables(m_shShape);
            // Every inner point is derived from this one value, so the arrow grows and shrinks
            // with the shape. The class names the result dx2, as the other classes do with their
            // own field.
            dx2 = Helper.FmlaMultiplyDivide(this.ss, 3.0, 8.0);
            // Taking FmlaAddSubtract(a, b, c) as a + b − c and FmlaMultiplyDivide(a, b, c) as
            // a·b/c, ss = 80 and hc = vc = 50 give dx2 = 30, g9 = 20, g10 = 80, g11 = 20 and g12 =
            // 80. That puts g9/g10 and g11/g12 evenly on either side of the centre values.
            this.g9 = Helper.FmlaAddSubtract(this.vc, 0.0, dx2);
            this.g10 = Helper.FmlaAddSubtract(this.vc, dx2, 0.0);
            this.g11 = Helper.FmlaAddSubtract(this.hc, 0.0, dx2);
            this.g12 = Helper.FmlaAddSubtract(this.hc, dx2, 0.0);
            PathFigure figure;
            ShapeGeometry.ShapePath group;
            // Four slots are filled in index order below. A slot left unfilled would reach
            // SetPaths as null.
            ShapeGeometry.ShapePath[] groups = new ShapeGeometry.ShapePath[4];
            PathGeometry geometry = new PathGeometry();
            figure = DrawHelper.PathBegin();
            figure = DrawHelper.PathBegin();
            // groups[0] uses Normal and holds two closed subpaths in one geometry: the l/t/r/b
            // rectangle, then the inner triangle.
            group = new ShapeGeometry.ShapePath(false, ShapeGeometry.PathSegmentKind.Normal);
            // MoveTo receives the geometry and replaces figure through its out parameter. Each
            // MoveTo therefore starts the next subpath on a new figure, and only the figure held
            // at the end is added by Figures.Add.
            DrawHelper.MoveTo(figure, this.l, this.t, geometry, out figure);
            DrawHelper.LnTo(figure, this.r, this.t);
            DrawHelper.LnTo(figure, this.r, base.b);
            DrawHelper.LnTo(figure, this.l, base.b);
            DrawHelper.Close(figure);
            // The triangle's tip is at (g11, vc) and its flat edge lies on x = g12, from g9 to
            // g10.
            DrawHelper.MoveTo(figure, this.g11, this.vc, geometry, out figure);
            DrawHelper.LnTo(figure, this.g12, this.g9);
            DrawHelper.LnTo(figure, this.g12, this.g10);
            DrawHelper.Close(figure);
            geometry.Figures.Add(figure);
            group.PathManager.Add(geometry);
            groups[0] = group;
            // Each group gets a fresh PathGeometry. groups[0] was handed the previous object, so
            // adding more figures to that object would reach that group as well.
            geometry = new PathGeometry();
            figure = DrawHelper.PathBegin();
            // The Darken group carries only the triangle, not the rectangle.
            group = new ShapeGeometry.ShapePath(false, ShapeGeometry.PathSegmentKind.Darken);
            DrawHelper.MoveTo(figure, this.g11, this.vc, geometry, out figure);
            DrawHelper.LnTo(figure, this.g12, this.g9);
            DrawHelper.LnTo(figure, this.g12, this.g10);
            DrawHelper.Close(figure);
            geometry.Figures.Add(figure);
            group.PathManager.Add(geometry);
            groups[1] = group;
            geometry = new PathGeometry();
            figure = DrawHelper.PathBegin();
            // The last two groups pass true with kind None and repeat the triangle and the
            // rectangle, traced in the same order as in groups[0].
            group = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.None);
            DrawHelper.MoveTo(figure, this.g11, this.vc, geometry, out figure);
            DrawHelper.LnTo(figure, this.g12, this.g9);
            DrawHelper.LnTo(figure, this.g12, this.g10);
            DrawHelper.Close(figure);
            geometry.Figures.Add(figure);
            group.PathManager.Add(geometry);
            groups[2] = group;
            geometry = new PathGeometry();
            figure = DrawHelper.PathBegin();
            group = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.None);
            DrawHelper.MoveTo(figure, this.l, this.t, geometry, out figure);
            DrawHelper.LnTo(figure, this.r, this.t);
            DrawHelper.LnTo(figure, this.r, base.b);
            DrawHelper.LnTo(figure, this.l, base.b);
            DrawHelper.Close(figure);
            geometry.Figures.Add(figure);
            group.PathManager.Add(geometry);
            groups[3] = group;
            // SetPaths receives the whole array at once, so the index order set above is the order
            // in which the geometry receives the groups.
            m_shShape.GetGeometry().SetPaths(groups);
        }
    }

    internal partial class ArrowDown : ShapeObject {
        /// <summary>
        /// Same per-call scratch role as in the other presets. g13 to g17 place a second piece
        /// between g11 and the triangle's tip.
        /// </summary>
        private double g9, g10, g11, g12, g13, g14, g15, g16, g17, dx2;
        public ArrowDown(Shape shape) {
            this.m_shShape = shape;
            ((System.Collections.CollectionBase)m_shShape.GetGeometry().GetAdjustHandles()).Clear();
        }

        /// <summary>
        /// Builds a triangle plus a narrow bar, both between g11 and g12, inside the rectangle.
        /// </summary>
        internal override void CreateGraphicsPaths() {
            base.CreateBaseVariables(m_shShape);
            dx2 = Helper.FmlaMultiplyDivide(this.ss, 3.0, 8.0);
            this.g9 = Helper.FmlaAddSubtract(this.vc, 0.0, dx2);
            this.g10 = Helper.FmlaAddSubtract(this.vc, dx2, 0.0);
            this.g11 = Helper.FmlaAddSubtract(base.hc, 0.0, dx2);
            this.g12 = Helper.FmlaAddSubtract(base.hc, dx2, 0.0);
            // Continuing the example (ss = 80, hc = 50, so g11 = 20): g13 = 60, g14 = 7.5, g15 =
            // 15, g16 = 27.5 and g17 = 35. The bar covers x 20 to 27.5, then a gap follows, and
            // the triangle runs from its tip at 35 to its flat edge at 80.
            this.g13 = Helper.FmlaMultiplyDivide(this.ss, 3.0, 4.0);
            this.g14 = Helper.FmlaMultiplyDivide(this.g13, 1.0, 8.0);
            this.g15 = Helper.FmlaMultiplyDivide(this.g13, 1.0, 4.0);
            this.g16 = Helper.FmlaAddSubtract(this.g11, this.g14, 0.0);
            this.g17 = Helper.FmlaAddSubtract(this.g11, this.g15, 0.0);
            PathFigure figure;
            ShapeGeometry.ShapePath group;
            ShapeGeometry.ShapePath[] groups = new ShapeGeometry.ShapePath[4];
            PathGeometry geometry = new PathGeometry();
            figure = DrawHelper.PathBegin();
            figure = DrawHelper.PathBegin();
            group = new ShapeGeometry.ShapePath(false, ShapeGeometry.PathSegmentKind.Normal);
            DrawHelper.MoveTo(figure, this.l, this.t, geometry, out figure);
            DrawHelper.LnTo(figure, this.r, this.t);
            DrawHelper.LnTo(figure, this.r, base.b);
            DrawHelper.LnTo(figure, this.l, base.b);
            DrawHelper.Close(figure);
            // The triangle's tip is at (g17, vc) and its flat edge is on x = g12, spanning g9 to
            // g10.
            DrawHelper.MoveTo(figure, this.g17, this.vc, geometry, out figure);
            DrawHelper.LnTo(figure, this.g12, this.g9);
            DrawHelper.LnTo(figure, this.g12, this.g10);
            DrawHelper.Close(figure);
            // The bar is a closed rectangle from x = g11 to g16, spanning g9 to g10 vertically.
            DrawHelper.MoveTo(figure, this.g16, this.g9, geometry, out figure);
            DrawHelper.LnTo(figure, this.g11, this.g9);
            DrawHelper.LnTo(figure, this.g11, this.g10);
            DrawHelper.LnTo(figure, this.g16, this.g10);
            DrawHelper.Close(figure);
            geometry.Figures.Add(figure);
            group.PathManager.Add(geometry);
            groups[0] = group;
            geometry = new PathGeometry();
            figure = DrawHelper.PathBegin();
            group = new ShapeGeometry.ShapePath(false, ShapeGeometry.PathSegmentKind.Darken);
            DrawHelper.MoveTo(figure, this.g17, this.vc, geometry, out figure);
            DrawHelper.LnTo(figure, this.g12, this.g9);
            DrawHelper.LnTo(figure, this.g12, this.g10);
            DrawHelper.Close(figure);
            DrawHelper.MoveTo(figure, this.g16, this.g9, geometry, out figure);
            DrawHelper.LnTo(figure, this.g11, this.g9);
            DrawHelper.LnTo(figure, this.g11, this.g10);
            DrawHelper.LnTo(figure, this.g16, this.g10);
            DrawHelper.Close(figure);
            geometry.Figures.Add(figure);
            group.PathManager.Add(geometry);
            groups[1] = group;
            geometry = new PathGeometry();
            figure = DrawHelper.PathBegin();
            group = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.None);
            DrawHelper.MoveTo(figure, this.g17, this.vc, geometry, out figure);
            DrawHelper.LnTo(figure, this.g12, this.g9);
            DrawHelper.LnTo(figure, this.g12, this.g10);
            DrawHelper.Close(figure);
            // This group traces the bar's corners in the opposite order from groups[0] and
            // groups[1]: g16 first down to g10, then back along g11. Keep that order if the
            // outline direction matters to the consumer.
            DrawHelper.MoveTo(figure, this.g16, this.g9, geometry, out figure);
            DrawHelper.LnTo(figure, this.g16, this.g10);
            DrawHelper.LnTo(figure, this.g11, this.g10);
            DrawHelper.LnTo(figure, this.g11, this.g9);
            DrawHelper.Close(figure);
            geometry.Figures.Add(figure);
            group.PathManager.Add(geometry);
            groups[2] = group;
            geometry = new PathGeometry();
            figure = DrawHelper.PathBegin();
            group = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.None);
            DrawHelper.MoveTo(figure, this.l, this.t, geometry, out figure);
            DrawHelper.LnTo(figure, this.r, this.t);
            DrawHelper.LnTo(figure, this.r, base.b);
            DrawHelper.LnTo(figure, this.l, base.b);
            DrawHelper.Close(figure);
            geometry.Figures.Add(figure);
            group.PathManager.Add(geometry);
            groups[3] = group;
            m_shShape.GetGeometry().SetPaths(groups);
        }
    }

    /// <summary>
    /// The plainest preset: no derived values, just the l/t/r/b rectangle in one group.
    /// </summary>
    internal class ArrowLine : ShapeObject {
        public ArrowLine(Shape shape) {
            this.m_shShape = shape;
            ((System.Collections.CollectionBase)m_shShape.GetGeometry().GetAdjustHandles()).Clear();
        }

        /// <summary>
        /// Builds a single group, passed true with kind Normal, holding only the rectangle. There
        /// are no darkened or outline-only groups.
        /// </summary>
        internal override void CreateGraphicsPaths() {
            base.CreateBaseVariables(m_shShape);
            PathFigure figure;
            ShapeGeometry.ShapePath group;
            ShapeGeometry.ShapePath[] groups = new ShapeGeometry.ShapePath[1];
            PathGeometry geometry = new PathGeometry();
            figure = DrawHelper.PathBegin();
            figure = DrawHelper.PathBegin();
            group = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.Normal);
            DrawHelper.MoveTo(figure, this.l, this.t, geometry, out figure);
            DrawHelper.LnTo(figure, this.r, this.t);
            // this.b and the base.b used elsewhere name the same inherited member, because the
            // class declares no b of its own.
            DrawHelper.LnTo(figure, this.r, this.b);
            DrawHelper.LnTo(figure, this.l, this.b);
            DrawHelper.Close(figure);
            geometry.Figures.Add(figure);
            group.PathManager.Add(geometry);
            groups[0] = group;
            m_shShape.GetGeometry().SetPaths(groups);
        }
    }

    internal partial class ArrowStar : ShapeObject {
        /// <summary>
        /// Scratch values for a five-sided figure with one cut corner. dx1 sets its half-width, and
        /// g13 sets how deep the cut goes.
        /// </summary>
        private double g9, g10, dx1, g11, g12, g13, g14, g15, dx2;
        public ArrowStar(Shape shape) {
            this.m_shShape = shape;
            ((System.Collections.CollectionBase)m_shShape.GetGeometry().GetAdjustHandles()).Clear();
        }

        /// <summary>
        /// Produces five groups: the shape, the body minus the cut triangle, the cut triangle
        /// darkened more strongly, then the outlines.
        /// </summary>
        internal override void CreateGraphicsPaths() {
            base.CreateBaseVariables(m_shShape);
            dx2 = Helper.FmlaMultiplyDivide(this.ss, 3.0, 8.0);
            this.g9 = Helper.FmlaAddSubtract(this.vc, 0.0, dx2);
            this.g10 = Helper.FmlaAddSubtract(this.vc, dx2, 0.0);
            // With ss = 80 and hc = vc = 50: dx2 = 30, g9 = 20, g10 = 80, dx1 = 22.5, g11 = 27.5,
            // g12 = 72.5, g13 = 15, g14 = 57.5 and g15 = 35.
            this.dx1 = Helper.FmlaMultiplyDivide(this.ss, 9.0, 32.0);
            this.g11 = Helper.FmlaAddSubtract(this.hc, 0.0, this.dx1);
            this.g12 = Helper.FmlaAddSubtract(this.hc, this.dx1, 0.0);
            this.g13 = Helper.FmlaMultiplyDivide(this.ss, 3.0, 16.0);
            this.g14 = Helper.FmlaAddSubtract(this.g12, 0.0, this.g13);
            this.g15 = Helper.FmlaAddSubtract(this.g9, this.g13, 0.0);
            PathFigure figure;
            ShapeGeometry.ShapePath group;
            // Five slots here, one more than ArrowUp, for the extra DarkenLess group.
            ShapeGeometry.ShapePath[] groups = new ShapeGeometry.ShapePath[5];
            PathGeometry geometry = new PathGeometry();
            figure = DrawHelper.PathBegin();
            figure = DrawHelper.PathBegin();
            group = new ShapeGeometry.ShapePath(false, ShapeGeometry.PathSegmentKind.Normal);
            DrawHelper.MoveTo(figure, this.l, this.t, geometry, out figure);
            DrawHelper.LnTo(figure, this.r, this.t);
            DrawHelper.LnTo(figure, this.r, base.b);
            DrawHelper.LnTo(figure, this.l, base.b);
            DrawHelper.Close(figure);
            // A five-point outline running (g11, g9), (g14, g9), (g12, g15), (g12, g10), (g11,
            // g10). The diagonal from (g14, g9) to (g12, g15) cuts off one corner; with the
            // example numbers that runs from (57.5, 20) to (72.5, 35).
            DrawHelper.MoveTo(figure, this.g11, this.g9, geometry, out figure);
            DrawHelper.LnTo(figure, this.g14, this.g9);
            DrawHelper.LnTo(figure, this.g12, this.g15);
            DrawHelper.LnTo(figure, this.g12, this.g10);
            DrawHelper.LnTo(figure, this.g11, this.g10);
            DrawHelper.Close(figure);
            geometry.Figures.Add(figure);
            group.PathManager.Add(geometry);
            groups[0] = group;
            geometry = new PathGeometry();
            figure = DrawHelper.PathBegin();
            // DarkenLess covers the body with a notch at (g14, g15). That leaves out exactly the
            // triangle the next group fills, so the two together tile the five-point outline.
            group = new ShapeGeometry.ShapePath(false, ShapeGeometry.PathSegmentKind.DarkenLess);
            DrawHelper.MoveTo(figure, this.g11, this.g9, geometry, out figure);
            DrawHelper.LnTo(figure, this.g14, this.g9);
            DrawHelper.LnTo(figure, this.g14, this.g15);
            DrawHelper.LnTo(figure, this.g12, this.g15);
            DrawHelper.LnTo(figure, this.g12, this.g10);
            DrawHelper.LnTo(figure, this.g11, this.g10);
            DrawHelper.Close(figure);
            geometry.Figures.Add(figure);
            group.PathManager.Add(geometry);
            groups[1] = group;
            geometry = new PathGeometry();
            figure = DrawHelper.PathBegin();
            // The Darken group is the small triangle between the diagonal and the point (g14,
            // g15).
            group = new ShapeGeometry.ShapePath(false, ShapeGeometry.PathSegmentKind.Darken);
            DrawHelper.MoveTo(figure, this.g14, this.g9, geometry, out figure);
            DrawHelper.LnTo(figure, this.g14, this.g15);
            DrawHelper.LnTo(figure, this.g12, this.g15);
            DrawHelper.Close(figure);
            geometry.Figures.Add(figure);
            group.PathManager.Add(geometry);
            groups[2] = group;
            geometry = new PathGeometry();
            figure = DrawHelper.PathBegin();
            group = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.None);
            DrawHelper.MoveTo(figure, this.g11, this.g9, geometry, out figure);
            DrawHelper.LnTo(figure, this.g14, this.g9);
            DrawHelper.LnTo(figure, this.g12, this.g15);
            DrawHelper.LnTo(figure, this.g12, this.g10);
            DrawHelper.LnTo(figure, this.g11, this.g10);
            DrawHelper.Close(figure);
            // This second subpath is left open (no Close), so it adds the two inner edges along
            // g15 and g14 as lines rather than another closed area.
            DrawHelper.MoveTo(figure, this.g12, this.g15, geometry, out figure);
            DrawHelper.LnTo(figure, this.g14, this.g15);
            DrawHelper.LnTo(figure, this.g14, this.g9);
            geometry.Figures.Add(figure);
            group.PathManager.Add(geometry);
            groups[3] = group;
            geometry = new PathGeometry();
            figure = DrawHelper.PathBegin();
            group = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.None);
            DrawHelper.MoveTo(figure, this.l, this.t, geometry, out figure);
            DrawHelper.LnTo(figure, this.r, this.t);
            DrawHelper.LnTo(figure, this.r, base.b);
            DrawHelper.LnTo(figure, this.l, base.b);
            DrawHelper.Close(figure);
            geometry.Figures.Add(figure);
            group.PathManager.Add(geometry);
            groups[4] = group;
            m_shShape.GetGeometry().SetPaths(groups);
        }
    }

    internal partial class ArrowCross : ShapeObject {
        /// <summary>
        /// Scratch values for a triangle and a separate bar. Here g14 and g15 take larger fractions
        /// of g13 than in ArrowDown, which moves the bar to the g12 side.
        /// </summary>
        private double g9, g10, g11, g12, g13, g14, g15, g16, g17, dx2;
        public ArrowCross(Shape shape) {
            this.m_shShape = shape;
            ((System.Collections.CollectionBase)m_shShape.GetGeometry().GetAdjustHandles()).Clear();
        }

        /// <summary>
        /// Builds the same four-group pattern as ArrowDown, but the triangle's tip and the bar sit
        /// near g12 instead of g11.
        /// </summary>
        internal override void CreateGraphicsPaths() {
            base.CreateBaseVariables(m_shShape);
            dx2 = Helper.FmlaMultiplyDivide(this.ss, 3.0, 8.0);
            this.g9 = Helper.FmlaAddSubtract(this.vc, 0.0, dx2);
            this.g10 = Helper.FmlaAddSubtract(this.vc, dx2, 0.0);
            this.g11 = Helper.FmlaAddSubtract(base.hc, 0.0, dx2);
            this.g12 = Helper.FmlaAddSubtract(base.hc, dx2, 0.0);
            // With ss = 80 and hc = 50: g11 = 20, g12 = 80, g13 = 60, g14 = 45, g15 = 52.5, g16 =
            // 65 and g17 = 72.5. The triangle runs from its flat edge at 20 to its tip at 65, then
            // a gap, then the bar from 72.5 to 80.
            this.g13 = Helper.FmlaMultiplyDivide(this.ss, 3.0, 4.0);
            this.g14 = Helper.FmlaMultiplyDivide(this.g13, 3.0, 4.0);
            this.g15 = Helper.FmlaMultiplyDivide(this.g13, 7.0, 8.0);
            this.g16 = Helper.FmlaAddSubtract(this.g11, this.g14, 0.0);
            this.g17 = Helper.FmlaAddSubtract(this.g11, this.g15, 0.0);
            PathFigure figure;
            ShapeGeometry.ShapePath group;
            ShapeGeometry.ShapePath[] groups = new ShapeGeometry.ShapePath[4];
            PathGeometry geometry = new PathGeometry();
            figure = DrawHelper.PathBegin();
            figure = DrawHelper.PathBegin();
            group = new ShapeGeometry.ShapePath(false, ShapeGeometry.PathSegmentKind.Normal);
            DrawHelper.MoveTo(figure, this.l, this.t, geometry, out figure);
            DrawHelper.LnTo(figure, this.r, this.t);
            DrawHelper.LnTo(figure, this.r, base.b);
            DrawHelper.LnTo(figure, this.l, base.b);
            DrawHelper.Close(figure);
            // The triangle's tip is at (g16, vc) and its flat edge is on x = g11.
            DrawHelper.MoveTo(figure, this.g16, this.vc, geometry, out figure);
            DrawHelper.LnTo(figure, this.g11, this.g9);
            DrawHelper.LnTo(figure, this.g11, this.g10);
            DrawHelper.Close(figure);
            // The bar is closed from x = g17 to g12, spanning g9 to g10.
            DrawHelper.MoveTo(figure, this.g17, this.g9, geometry, out figure);
            DrawHelper.LnTo(figure, this.g12, this.g9);
            DrawHelper.LnTo(figure, this.g12, this.g10);
            DrawHelper.LnTo(figure, this.g17, this.g10);
            DrawHelper.Close(figure);
            geometry.Figures.Add(figure);
            group.PathManager.Add(geometry);
            groups[0] = group;
            geometry = new PathGeometry();
            figure = DrawHelper.PathBegin();
            group = new ShapeGeometry.ShapePath(false, ShapeGeometry.PathSegmentKind.Darken);
            DrawHelper.MoveTo(figure, this.g16, this.vc, geometry, out figure);
            DrawHelper.LnTo(figure, this.g11, this.g9);
            DrawHelper.LnTo(figure, this.g11, this.g10);
            DrawHelper.Close(figure);
            DrawHelper.MoveTo(figure, this.g17, this.g9, geometry, out figure);
            DrawHelper.LnTo(figure, this.g12, this.g9);
            DrawHelper.LnTo(figure, this.g12, this.g10);
            DrawHelper.LnTo(figure, this.g17, this.g10);
            DrawHelper.Close(figure);
            geometry.Figures.Add(figure);
            group.PathManager.Add(geometry);
            groups[1] = group;
            geometry = new PathGeometry();
            figure = DrawHelper.PathBegin();
            group = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.None);
            // The triangle is traced g10 before g9 here, the reverse of groups[0] and groups[1],
            // while the bar keeps its order.
            DrawHelper.MoveTo(figure, this.g16, this.vc, geometry, out figure);
            DrawHelper.LnTo(figure, this.g11, this.g10);
            DrawHelper.LnTo(figure, this.g11, this.g9);
            DrawHelper.Close(figure);
            DrawHelper.MoveTo(figure, this.g17, this.g9, geometry, out figure);
            DrawHelper.LnTo(figure, this.g12, this.g9);
            DrawHelper.LnTo(figure, this.g12, this.g10);
            DrawHelper.LnTo(figure, this.g17, this.g10);
            DrawHelper.Close(figure);
            geometry.Figures.Add(figure);
            group.PathManager.Add(geometry);
            groups[2] = group;
            geometry = new PathGeometry();
            figure = DrawHelper.PathBegin();
            group = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.None);
            DrawHelper.MoveTo(figure, this.l, this.t, geometry, out figure);
            DrawHelper.LnTo(figure, this.r, this.t);
            DrawHelper.LnTo(figure, this.r, base.b);
            DrawHelper.LnTo(figure, this.l, base.b);
            DrawHelper.Close(figure);
            geometry.Figures.Add(figure);
            group.PathManager.Add(geometry);
            groups[3] = group;
            m_shShape.GetGeometry().SetPaths(groups);
        }
    }

    internal partial class ArrowSide : ShapeObject {
        /// <summary>
        /// Same scratch values as ArrowUp. The difference is which side the triangle's tip is on.
        /// </summary>
        private double g9, g10, g11, g12, dx2;
        public ArrowSide(Shape shape) {
            this.m_shShape = shape;
            ((System.Collections.CollectionBase)m_shShape.GetGeometry().GetAdjustHandles()).Clear();
        }

        /// <summary>
        /// Mirrors ArrowUp: same four groups and same coordinates, with the tip and the flat edge
        /// swapped between g11 and g12.
        /// </summary>
        internal override void CreateGraphicsPaths() {
            base.CreateBaseVariables(m_shShape);
            // With ss = 80 and hc = vc = 50: g11 = 20 and g12 = 80. The tip sits at (80, 50), and
            // the flat edge runs along x = 20 from 20 to 80.
            dx2 = Helper.FmlaMultiplyDivide(this.ss, 3.0, 8.0);
            this.g9 = Helper.FmlaAddSubtract(this.vc, 0.0, dx2);
            this.g10 = Helper.FmlaAddSubtract(this.vc, dx2, 0.0);
            this.g11 = Helper.FmlaAddSubtract(this.hc, 0.0, dx2);
            this.g12 = Helper.FmlaAddSubtract(this.hc, dx2, 0.0);
            PathFigure figure;
            ShapeGeometry.ShapePath group;
            ShapeGeometry.ShapePath[] groups = new ShapeGeometry.ShapePath[4];
            PathGeometry geometry = new PathGeometry();
            figure = DrawHelper.PathBegin();
            figure = DrawHelper.PathBegin();
            group = new ShapeGeometry.ShapePath(false, ShapeGeometry.PathSegmentKind.Normal);
            DrawHelper.MoveTo(figure, this.l, this.t, geometry, out figure);
            DrawHelper.LnTo(figure, this.r, this.t);
            DrawHelper.LnTo(figure, this.r, base.b);
            DrawHelper.LnTo(figure, this.l, base.b);
            DrawHelper.Close(figure);
            // The triangle's tip is at (g12, vc) and its flat edge is on x = g11.
            DrawHelper.MoveTo(figure, this.g12, this.vc, geometry, out figure);
            DrawHelper.LnTo(figure, this.g11, this.g9);
            DrawHelper.LnTo(figure, this.g11, this.g10);
            DrawHelper.Close(figure);
            geometry.Figures.Add(figure);
            group.PathManager.Add(geometry);
            groups[0] = group;
            geometry = new PathGeometry();
            figure = DrawHelper.PathBegin();
            group = new ShapeGeometry.ShapePath(false, ShapeGeometry.PathSegmentKind.Darken);
            DrawHelper.MoveTo(figure, this.g12, this.vc, geometry, out figure);
            DrawHelper.LnTo(figure, this.g11, this.g9);
            DrawHelper.LnTo(figure, this.g11, this.g10);
            DrawHelper.Close(figure);
            geometry.Figures.Add(figure);
            group.PathManager.Add(geometry);
            groups[1] = group;
            geometry = new PathGeometry();
            figure = DrawHelper.PathBegin();
            group = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.None);
            // This outline group takes the flat edge g10 before g9, the reverse of the two groups
            // above.
            DrawHelper.MoveTo(figure, this.g12, this.vc, geometry, out figure);
            DrawHelper.LnTo(figure, this.g11, this.g10);
            DrawHelper.LnTo(figure, this.g11, this.g9);
            DrawHelper.Close(figure);
            geometry.Figures.Add(figure);
            group.PathManager.Add(geometry);
            groups[2] = group;
            geometry = new PathGeometry();
            figure = DrawHelper.PathBegin();
            group = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.None);
            DrawHelper.MoveTo(figure, this.l, this.t, geometry, out figure);
            DrawHelper.LnTo(figure, this.r, this.t);
            DrawHelper.LnTo(figure, this.r, base.b);
            DrawHelper.LnTo(figure, this.l, base.b);
            DrawHelper.Close(figure);
            geometry.Figures.Add(figure);
            group.PathManager.Add(geometry);
            groups[3] = group;
            // SetPaths replaces the groups with this array of four, in index order.
            m_shShape.GetGeometry().SetPaths(groups);
        }
    }
}
