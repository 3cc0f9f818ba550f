using System.Windows.Media;
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;

namespace App.Drawing.Presets {
    internal partial class ArrowUp : ShapeObject {
        private double ᜁ, ᜂ, ᜃ, ᜄ, gi;
        /// <summary>
        /// The constructor keeps the shape and clears the collection reached through it, so Build
        /// starts from an empty set of layers.
        /// </summary>
        public ArrowUp(Shape shape) {
            this.m_shShape = shape;
            ((System.Collections.CollectionBase)m_shShape.GetGeometry().GetAdjustHandles()).Clear();
        }

        /// <summary>
        /// Builds the layers for the up variant. There are four, in this order: the normal-filled
        /// frame and arrow, a darkened copy of the arrow, an outline-only arrow, and an
        /// outline-only frame.
        /// </summary>
        internal override void CreateGraphicsPaths() {
            // The base call has to come first. The fields read by the rectangle and the arrow
            // below are used only after it has run for this shape.
            base.CreateBaseVariables(m_shShape);
            // Every inner point is derived from this one value, so the arrow grows and shrinks
            // with the shape. The class names the result gi, as the other classes do with their
            // own field.
            gi = Helper.FmlaMultiplyDivide(this.ss, 3.0, 8.0);
            this.ᜁ = Helper.FmlaAddSubtract(this.vc, 0.0, gi);
            this.ᜂ = Helper.FmlaAddSubtract(this.vc, gi, 0.0);
            // These four points come in pairs, one offset along each axis from the same two
            // anchors. The arrow triangle below is built from these pairs.
            this.ᜃ = Helper.FmlaAddSubtract(this.hc, 0.0, gi);
            this.ᜄ = Helper.FmlaAddSubtract(this.hc, gi, 0.0);
            PathFigure figure;
            ShapeGeometry.ShapePath group;
            // The array length must equal the number of layers filled in below. A slot left unset
            // stays null and is passed on with the rest.
            ShapeGeometry.ShapePath[] groups = new ShapeGeometry.ShapePath[4];
            PathGeometry geometry = new PathGeometry();
            figure = DrawHelper.PathBegin();
            figure = DrawHelper.PathBegin();
            // In this first layer the frame and the arrow share one geometry, as two figures. Both
            // get the normal fill in a single pass.
            group = new ShapeGeometry.ShapePath(false, ShapeGeometry.PathSegmentKind.Normal);
            // Each call with a geometry and an out figure starts a new figure. The calls after it
            // add lines until the next argument-less call closes the figure.
            DrawHelper.MoveTo(figure, this.l, this.t, geometry, out figure);
            DrawHelper.LnTo(figure, this.r, this.t);
            DrawHelper.LnTo(figure, this.r, base.b);
            DrawHelper.LnTo(figure, this.l, base.b);
            DrawHelper.Close(figure);
            DrawHelper.MoveTo(figure, this.ᜃ, this.vc, geometry, out figure);
            DrawHelper.LnTo(figure, this.ᜄ, this.ᜁ);
            DrawHelper.LnTo(figure, this.ᜄ, this.ᜂ);
            DrawHelper.Close(figure);
            // Only the figure current at this point is added here. The earlier figures reach the
            // geometry through the calls that started them.
            geometry.Figures.Add(figure);
            group.PathManager.Add(geometry);
            groups[0] = group;
            geometry = new PathGeometry();
            figure = DrawHelper.PathBegin();
            // The darkened layer repeats only the arrow triangle, with the same points, so the
            // darker fill lies exactly over the arrow.
            group = new ShapeGeometry.ShapePath(false, ShapeGeometry.PathSegmentKind.Darken);
            DrawHelper.MoveTo(figure, this.ᜃ, this.vc, geometry, out figure);
            DrawHelper.LnTo(figure, this.ᜄ, this.ᜁ);
            DrawHelper.LnTo(figure, this.ᜄ, this.ᜂ);
            DrawHelper.Close(figure);
            geometry.Figures.Add(figure);
            group.PathManager.Add(geometry);
            groups[1] = group;
            geometry = new PathGeometry();
            figure = DrawHelper.PathBegin();
            // Outline layers pass true to the group, where the filled layers pass false. The arrow
            // outline is drawn on its own so it is not merged with the frame.
            group = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.None);
            DrawHelper.MoveTo(figure, this.ᜃ, this.vc, geometry, out figure);
            DrawHelper.LnTo(figure, this.ᜄ, this.ᜁ);
            DrawHelper.LnTo(figure, this.ᜄ, this.ᜂ);
            DrawHelper.Close(figure);
            geometry.Figures.Add(figure);
            group.PathManager.Add(geometry);
            groups[2] = group;
            geometry = new PathGeometry();
            figure = DrawHelper.PathBegin();
            // The frame outline is added last, so it sits above everything in the list handed to
            // the shape.
            group = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.None);
            DrawHelper.MoveTo(figure, this.l, this.t, geometry, out figure);
            DrawHelper.LnTo(figure, this.r, this.t);
            DrawHelper.LnTo(figure, this.r, base.b);
            DrawHelper.LnTo(figure, this.l, base.b);
            DrawHelper.Close(figure);
            geometry.Figures.Add(figure);
            group.PathManager.Add(geometry);
            groups[3] = group;
            // The finished layers are handed over in one call, in the array order set above.
            m_shShape.GetGeometry().SetPaths(groups);
        }
    }

    internal partial class ArrowDown : ShapeObject {
        private double ᜁ, ᜂ, ᜃ, ᜄ, ᜅ, ᜆ, ᜇ, ᜈ, ᜉ, gj;
        /// <summary>
        /// Same setup as ArrowUp: keep the shape and clear the collection reached through it.
        /// </summary>
        public ArrowDown(Shape shape) {
            this.m_shShape = shape;
            ((System.Collections.CollectionBase)m_shShape.GetGeometry().GetAdjustHandles()).Clear();
        }

        /// <summary>
        /// Like ArrowUp, but with a second, four-point figure next to the triangle. Both parts
        /// appear in the normal, darkened and outline layers.
        /// </summary>
        internal override void CreateGraphicsPaths() {
            base.CreateBaseVariables(m_shShape);
            gj = Helper.FmlaMultiplyDivide(this.ss, 3.0, 8.0);
            this.ᜁ = Helper.FmlaAddSubtract(this.vc, 0.0, gj);
            this.ᜂ = Helper.FmlaAddSubtract(this.vc, gj, 0.0);
            this.ᜃ = Helper.FmlaAddSubtract(base.hc, 0.0, gj);
            this.ᜄ = Helper.FmlaAddSubtract(base.hc, gj, 0.0);
            // A second chain of proportions sets the width of the extra four-point part. Both of
            // its x positions are measured from the same point.
            this.ᜅ = Helper.FmlaMultiplyDivide(this.ss, 3.0, 4.0);
            this.ᜆ = Helper.FmlaMultiplyDivide(this.ᜅ, 1.0, 8.0);
            this.ᜇ = Helper.FmlaMultiplyDivide(this.ᜅ, 1.0, 4.0);
            // Both new points take their offset from the value set above, so the extra part keeps
            // a fixed share of the shape's size.
            this.ᜈ = Helper.FmlaAddSubtract(this.ᜃ, this.ᜆ, 0.0);
            this.ᜉ = Helper.FmlaAddSubtract(this.ᜃ, this.ᜇ, 0.0);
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
            // This triangle starts from the field assigned just above, not from the anchor the
            // base setup used.
            DrawHelper.MoveTo(figure, this.ᜉ, this.vc, geometry, out figure);
            DrawHelper.LnTo(figure, this.ᜄ, this.ᜁ);
            DrawHelper.LnTo(figure, this.ᜄ, this.ᜂ);
            DrawHelper.Close(figure);
            // The four-point part is its own figure, so its fill does not join the triangle's
            // fill.
            DrawHelper.MoveTo(figure, this.ᜈ, this.ᜁ, geometry, out figure);
            DrawHelper.LnTo(figure, this.ᜃ, this.ᜁ);
            DrawHelper.LnTo(figure, this.ᜃ, this.ᜂ);
            DrawHelper.LnTo(figure, this.ᜈ, this.ᜂ);
            DrawHelper.Close(figure);
            geometry.Figures.Add(figure);
            group.PathManager.Add(geometry);
            groups[0] = group;
            geometry = new PathGeometry();
            figure = DrawHelper.PathBegin();
            group = new ShapeGeometry.ShapePath(false, ShapeGeometry.PathSegmentKind.Darken);
            DrawHelper.MoveTo(figure, this.ᜉ, this.vc, geometry, out figure);
            DrawHelper.LnTo(figure, this.ᜄ, this.ᜁ);
            DrawHelper.LnTo(figure, this.ᜄ, this.ᜂ);
            DrawHelper.Close(figure);
            DrawHelper.MoveTo(figure, this.ᜈ, this.ᜁ, geometry, out figure);
            DrawHelper.LnTo(figure, this.ᜃ, this.ᜁ);
            DrawHelper.LnTo(figure, this.ᜃ, this.ᜂ);
            DrawHelper.LnTo(figure, this.ᜈ, this.ᜂ);
            DrawHelper.Close(figure);
            geometry.Figures.Add(figure);
            group.PathManager.Add(geometry);
            groups[1] = group;
            geometry = new PathGeometry();
            figure = DrawHelper.PathBegin();
            group = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.None);
            DrawHelper.MoveTo(figure, this.ᜉ, this.vc, geometry, out figure);
            DrawHelper.LnTo(figure, this.ᜄ, this.ᜁ);
            DrawHelper.LnTo(figure, this.ᜄ, this.ᜂ);
            DrawHelper.Close(figure);
            // In the outline layer the corners go in the opposite order to the filled layers. The
            // outline covers the same four corners.
            DrawHelper.MoveTo(figure, this.ᜈ, this.ᜁ, geometry, out figure);
            DrawHelper.LnTo(figure, this.ᜈ, this.ᜂ);
            DrawHelper.LnTo(figure, this.ᜃ, this.ᜂ);
            DrawHelper.LnTo(figure, this.ᜃ, this.ᜁ);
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
    /// This is the simplest preset: one layer with no inner symbol.
    /// </summary>
    internal class ArrowLine : ShapeObject {
        public ArrowLine(Shape shape) {
            this.m_shShape = shape;
            ((System.Collections.CollectionBase)m_shShape.GetGeometry().GetAdjustHandles()).Clear();
        }

        internal override void CreateGraphicsPaths() {
            base.CreateBaseVariables(m_shShape);
            PathFigure figure;
            ShapeGeometry.ShapePath group;
            // There is only one layer, so the array holds exactly one group.
            ShapeGeometry.ShapePath[] groups = new ShapeGeometry.ShapePath[1];
            PathGeometry geometry = new PathGeometry();
            figure = DrawHelper.PathBegin();
            figure = DrawHelper.PathBegin();
            // The group is built with true and the normal kind, which no other class here uses
            // together.
            group = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.Normal);
            DrawHelper.MoveTo(figure, this.l, this.t, geometry, out figure);
            DrawHelper.LnTo(figure, this.r, this.t);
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
        private double ᜁ, ᜂ, ᜃ, ᜄ, ᜅ, ᜆ, ᜇ, ᜈ, gk;
        /// <summary>
        /// This preset has five layers. Normal and two darkened layers sit under two outline
        /// layers, which gives the inner symbol three shades.
        /// </summary>
        public ArrowStar(Shape shape) {
            this.m_shShape = shape;
            ((System.Collections.CollectionBase)m_shShape.GetGeometry().GetAdjustHandles()).Clear();
        }

        /// <summary>
        /// Three proportions of the same base value set the symbol's size, and all of them follow
        /// the shape's size.
        /// </summary>
        internal override void CreateGraphicsPaths() {
            base.CreateBaseVariables(m_shShape);
            gk = Helper.FmlaMultiplyDivide(this.ss, 3.0, 8.0);
            this.ᜁ = Helper.FmlaAddSubtract(this.vc, 0.0, gk);
            this.ᜂ = Helper.FmlaAddSubtract(this.vc, gk, 0.0);
            this.ᜃ = Helper.FmlaMultiplyDivide(this.ss, 9.0, 32.0);
            this.ᜄ = Helper.FmlaAddSubtract(this.hc, 0.0, this.ᜃ);
            this.ᜅ = Helper.FmlaAddSubtract(this.hc, this.ᜃ, 0.0);
            this.ᜆ = Helper.FmlaMultiplyDivide(this.ss, 3.0, 16.0);
            // The corner points are built on each other: this one from an earlier derived point,
            // the next from the first offset point. Changing the order of these assignments would
            // change which values they read.
            this.ᜇ = Helper.FmlaAddSubtract(this.ᜅ, 0.0, this.ᜆ);
            this.ᜈ = Helper.FmlaAddSubtract(this.ᜁ, this.ᜆ, 0.0);
            PathFigure figure;
            ShapeGeometry.ShapePath group;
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
            // The five-point figure lies over the outline of the two darker parts. The lighter
            // layer then repeats it with one extra corner, which gives six points.
            DrawHelper.MoveTo(figure, this.ᜄ, this.ᜁ, geometry, out figure);
            DrawHelper.LnTo(figure, this.ᜇ, this.ᜁ);
            DrawHelper.LnTo(figure, this.ᜅ, this.ᜈ);
            DrawHelper.LnTo(figure, this.ᜅ, this.ᜂ);
            DrawHelper.LnTo(figure, this.ᜄ, this.ᜂ);
            DrawHelper.Close(figure);
            geometry.Figures.Add(figure);
            group.PathManager.Add(geometry);
            groups[0] = group;
            geometry = new PathGeometry();
            figure = DrawHelper.PathBegin();
            // DarkenLess appears only in this class. It fills a layer between normal and full
            // darken.
            group = new ShapeGeometry.ShapePath(false, ShapeGeometry.PathSegmentKind.DarkenLess);
            DrawHelper.MoveTo(figure, this.ᜄ, this.ᜁ, geometry, out figure);
            DrawHelper.LnTo(figure, this.ᜇ, this.ᜁ);
            DrawHelper.LnTo(figure, this.ᜇ, this.ᜈ);
            DrawHelper.LnTo(figure, this.ᜅ, this.ᜈ);
            DrawHelper.LnTo(figure, this.ᜅ, this.ᜂ);
            DrawHelper.LnTo(figure, this.ᜄ, this.ᜂ);
            DrawHelper.Close(figure);
            geometry.Figures.Add(figure);
            group.PathManager.Add(geometry);
            groups[1] = group;
            geometry = new PathGeometry();
            figure = DrawHelper.PathBegin();
            group = new ShapeGeometry.ShapePath(false, ShapeGeometry.PathSegmentKind.Darken);
            // The fully darkened part is a triangle made from three of the symbol's corners.
            DrawHelper.MoveTo(figure, this.ᜇ, this.ᜁ, geometry, out figure);
            DrawHelper.LnTo(figure, this.ᜇ, this.ᜈ);
            DrawHelper.LnTo(figure, this.ᜅ, this.ᜈ);
            DrawHelper.Close(figure);
            geometry.Figures.Add(figure);
            group.PathManager.Add(geometry);
            groups[2] = group;
            geometry = new PathGeometry();
            figure = DrawHelper.PathBegin();
            group = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.None);
            DrawHelper.MoveTo(figure, this.ᜄ, this.ᜁ, geometry, out figure);
            DrawHelper.LnTo(figure, this.ᜇ, this.ᜁ);
            DrawHelper.LnTo(figure, this.ᜅ, this.ᜈ);
            DrawHelper.LnTo(figure, this.ᜅ, this.ᜂ);
            DrawHelper.LnTo(figure, this.ᜄ, this.ᜂ);
            DrawHelper.Close(figure);
            // This second figure goes over the inner edge between the two shaded parts. It is not
            // closed by an argument-less call, unlike the others.
            DrawHelper.MoveTo(figure, this.ᜅ, this.ᜈ, geometry, out figure);
            DrawHelper.LnTo(figure, this.ᜇ, this.ᜈ);
            DrawHelper.LnTo(figure, this.ᜇ, this.ᜁ);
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
        private double ᜁ, ᜂ, ᜃ, ᜄ, ᜅ, ᜆ, ᜇ, ᜈ, ᜉ, gl;
        /// <summary>
        /// Same setup as ArrowUp: keep the shape and clear the collection reached through it.
        /// </summary>
        public ArrowCross(Shape shape) {
            this.m_shShape = shape;
            ((System.Collections.CollectionBase)m_shShape.GetGeometry().GetAdjustHandles()).Clear();
        }

        /// <summary>
        /// Draws a triangle and a separate four-point part. Both take their x positions from one
        /// point offset by two proportions of the same value.
        /// </summary>
        internal override void CreateGraphicsPaths() {
            base.CreateBaseVariables(m_shShape);
            gl = Helper.FmlaMultiplyDivide(this.ss, 3.0, 8.0);
            this.ᜁ = Helper.FmlaAddSubtract(this.vc, 0.0, gl);
            this.ᜂ = Helper.FmlaAddSubtract(this.vc, gl, 0.0);
            this.ᜃ = Helper.FmlaAddSubtract(base.hc, 0.0, gl);
            this.ᜄ = Helper.FmlaAddSubtract(base.hc, gl, 0.0);
            this.ᜅ = Helper.FmlaMultiplyDivide(this.ss, 3.0, 4.0);
            // These two proportions of the same value set the two x positions used below.
            this.ᜆ = Helper.FmlaMultiplyDivide(this.ᜅ, 3.0, 4.0);
            this.ᜇ = Helper.FmlaMultiplyDivide(this.ᜅ, 7.0, 8.0);
            this.ᜈ = Helper.FmlaAddSubtract(this.ᜃ, this.ᜆ, 0.0);
            this.ᜉ = Helper.FmlaAddSubtract(this.ᜃ, this.ᜇ, 0.0);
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
            // The triangle and the four-point part are separate figures in every layer, so each
            // keeps its own fill and outline.
            DrawHelper.MoveTo(figure, this.ᜈ, this.vc, geometry, out figure);
            DrawHelper.LnTo(figure, this.ᜃ, this.ᜁ);
            DrawHelper.LnTo(figure, this.ᜃ, this.ᜂ);
            DrawHelper.Close(figure);
            DrawHelper.MoveTo(figure, this.ᜉ, this.ᜁ, geometry, out figure);
            DrawHelper.LnTo(figure, this.ᜄ, this.ᜁ);
            DrawHelper.LnTo(figure, this.ᜄ, this.ᜂ);
            DrawHelper.LnTo(figure, this.ᜉ, this.ᜂ);
            DrawHelper.Close(figure);
            geometry.Figures.Add(figure);
            group.PathManager.Add(geometry);
            groups[0] = group;
            geometry = new PathGeometry();
            figure = DrawHelper.PathBegin();
            group = new ShapeGeometry.ShapePath(false, ShapeGeometry.PathSegmentKind.Darken);
            DrawHelper.MoveTo(figure, this.ᜈ, this.vc, geometry, out figure);
            DrawHelper.LnTo(figure, this.ᜃ, this.ᜁ);
            DrawHelper.LnTo(figure, this.ᜃ, this.ᜂ);
            DrawHelper.Close(figure);
            DrawHelper.MoveTo(figure, this.ᜉ, this.ᜁ, geometry, out figure);
            DrawHelper.LnTo(figure, this.ᜄ, this.ᜁ);
            DrawHelper.LnTo(figure, this.ᜄ, this.ᜂ);
            DrawHelper.LnTo(figure, this.ᜉ, this.ᜂ);
            DrawHelper.Close(figure);
            geometry.Figures.Add(figure);
            group.PathManager.Add(geometry);
            groups[1] = group;
            geometry = new PathGeometry();
            figure = DrawHelper.PathBegin();
            group = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.None);
            // In the outline layer the triangle's edges go in reverse order. The corners are the
            // same.
            DrawHelper.MoveTo(figure, this.ᜈ, this.vc, geometry, out figure);
            DrawHelper.LnTo(figure, this.ᜃ, this.ᜂ);
            DrawHelper.LnTo(figure, this.ᜃ, this.ᜁ);
            DrawHelper.Close(figure);
            DrawHelper.MoveTo(figure, this.ᜉ, this.ᜁ, geometry, out figure);
            DrawHelper.LnTo(figure, this.ᜄ, this.ᜁ);
            DrawHelper.LnTo(figure, this.ᜄ, this.ᜂ);
            DrawHelper.LnTo(figure, this.ᜉ, this.ᜂ);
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
        private double ᜁ, ᜂ, ᜃ, ᜄ, gm;
        /// <summary>
        /// Builds the same four-layer structure as ArrowUp, but the triangle starts from a
        /// different corner.
        /// </summary>
        public ArrowSide(Shape shape) {
            this.m_shShape = shape;
            ((System.Collections.CollectionBase)m_shShape.GetGeometry().GetAdjustHandles()).Clear();
        }

        internal override void CreateGraphicsPaths() {
            base.CreateBaseVariables(m_shShape);
            gm = Helper.FmlaMultiplyDivide(this.ss, 3.0, 8.0);
            this.ᜁ = Helper.FmlaAddSubtract(this.vc, 0.0, gm);
            this.ᜂ = Helper.FmlaAddSubtract(this.vc, gm, 0.0);
            this.ᜃ = Helper.FmlaAddSubtract(this.hc, 0.0, gm);
            this.ᜄ = Helper.FmlaAddSubtract(this.hc, gm, 0.0);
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
            // The start point comes from the base offset pair. The two later lines use the other
            // offsets, which points the triangle another way.
            DrawHelper.MoveTo(figure, this.ᜄ, this.vc, geometry, out figure);
            DrawHelper.LnTo(figure, this.ᜃ, this.ᜁ);
            DrawHelper.LnTo(figure, this.ᜃ, this.ᜂ);
            DrawHelper.Close(figure);
            geometry.Figures.Add(figure);
            group.PathManager.Add(geometry);
            groups[0] = group;
            geometry = new PathGeometry();
            figure = DrawHelper.PathBegin();
            group = new ShapeGeometry.ShapePath(false, ShapeGeometry.PathSegmentKind.Darken);
            DrawHelper.MoveTo(figure, this.ᜄ, this.vc, geometry, out figure);
            DrawHelper.LnTo(figure, this.ᜃ, this.ᜁ);
            DrawHelper.LnTo(figure, this.ᜃ, this.ᜂ);
            DrawHelper.Close(figure);
            geometry.Figures.Add(figure);
            group.PathManager.Add(geometry);
            groups[1] = group;
            geometry = new PathGeometry();
            figure = DrawHelper.PathBegin();
            group = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.None);
            // The outline reverses the order of the last two corners compared with the filled
            // layers. It still traces the same triangle.
            DrawHelper.MoveTo(figure, this.ᜄ, this.vc, geometry, out figure);
            DrawHelper.LnTo(figure, this.ᜃ, this.ᜂ);
            DrawHelper.LnTo(figure, this.ᜃ, this.ᜁ);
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
}
