using System.Windows.Media;
using NorvoZo.Drawing;
using ᜀ;

namespace App.Drawing.Presets {
    internal partial class ArrowUp : PresetShapeBase {
        /// <summary>
        /// The constructor keeps the shape and clears the collection reached through it, so Build
        /// starts from an empty set of layers.
        /// </summary>
        public ArrowUp(Shape shape) {
            this.__n595c7b38217c1132528da2a7 = shape;
            ((System.Collections.CollectionBase)this.__n595c7b38217c1132528da2a7.ᜀ().ᜀ()).Clear();
        }

        /// <summary>
        /// Builds the layers for the up variant. There are four, in this order: the normal-filled
        /// frame and arrow, a darkened copy of the arrow, an outline-only arrow, and an
        /// outline-only frame.
        /// </summary>
        internal override void Build() {
            // The base call has to come first. The fields read by the rectangle and the arrow
            // below are used only after it has run for this shape.
            base.ᜀ(this.__n595c7b38217c1132528da2a7);
            // Every inner point is derived from this one value, so the arrow grows and shrinks
            // with the shape. The class names the result gi, as the other classes do with their
            // own field.
            gi = GeometryMath.ᜀ(this.__n8e460346e8391531988bbcb9, 3.0, 8.0);
            this.ᜁ = GeometryMath.ᜁ(this.__n7e6de8310002e8a3b1672ab1, 0.0, gi);
            this.ᜂ = GeometryMath.ᜁ(this.__n7e6de8310002e8a3b1672ab1, gi, 0.0);
            // These four points come in pairs, one offset along each axis from the same two
            // anchors. The arrow triangle below is built from these pairs.
            this.ᜃ = GeometryMath.ᜁ(this.ᜉ, 0.0, gi);
            this.ᜄ = GeometryMath.ᜁ(this.ᜉ, gi, 0.0);
            PathFigure figure;
            PathSegmentGroup group;
            // The array length must equal the number of layers filled in below. A slot left unset
            // stays null and is passed on with the rest.
            PathSegmentGroup[] groups = new PathSegmentGroup[4];
            PathGeometry geometry = new PathGeometry();
            figure = PathBuilder.ᜀ();
            figure = PathBuilder.ᜀ();
            // In this first layer the frame and the arrow share one geometry, as two figures. Both
            // get the normal fill in a single pass.
            group = new PathSegmentGroup(false, SegmentKind.Normal);
            // Each call with a geometry and an out figure starts a new figure. The calls after it
            // add lines until the next argument-less call closes the figure.
            PathBuilder.ᜀ(figure, this.__ndaa8f60f065c43639695d66b, this.__n956e6de7a9f35b6174829277, geometry, out figure);
            PathBuilder.ᜀ(figure, this.__n6235e2d6b703075f237d6e78, this.__n956e6de7a9f35b6174829277);
            PathBuilder.ᜀ(figure, this.__n6235e2d6b703075f237d6e78, base.ᜄ);
            PathBuilder.ᜀ(figure, this.__ndaa8f60f065c43639695d66b, base.ᜄ);
            PathBuilder.ᜀ(figure);
            PathBuilder.ᜀ(figure, this.ᜃ, this.__n7e6de8310002e8a3b1672ab1, geometry, out figure);
            PathBuilder.ᜀ(figure, this.ᜄ, this.ᜁ);
            PathBuilder.ᜀ(figure, this.ᜄ, this.ᜂ);
            PathBuilder.ᜀ(figure);
            // Only the figure current at this point is added here. The earlier figures reach the
            // geometry through the calls that started them.
            geometry.Figures.Add(figure);
            ((System.Collections.Generic.List<object>)group.ᜀ()).Add(geometry);
            groups[0] = group;
            geometry = new PathGeometry();
            figure = PathBuilder.ᜀ();
            // The darkened layer repeats only the arrow triangle, with the same points, so the
            // darker fill lies exactly over the arrow.
            group = new PathSegmentGroup(false, SegmentKind.Darken);
            PathBuilder.ᜀ(figure, this.ᜃ, this.__n7e6de8310002e8a3b1672ab1, geometry, out figure);
            PathBuilder.ᜀ(figure, this.ᜄ, this.ᜁ);
            PathBuilder.ᜀ(figure, this.ᜄ, this.ᜂ);
            PathBuilder.ᜀ(figure);
            geometry.Figures.Add(figure);
            ((System.Collections.Generic.List<object>)group.ᜀ()).Add(geometry);
            groups[1] = group;
            geometry = new PathGeometry();
            figure = PathBuilder.ᜀ();
            // Outline layers pass true to the group, where the filled layers pass false. The arrow
            // outline is drawn on its own so it is not merged with the frame.
            group = new PathSegmentGroup(true, SegmentKind.NoFill);
            PathBuilder.ᜀ(figure, this.ᜃ, this.__n7e6de8310002e8a3b1672ab1, geometry, out figure);
            PathBuilder.ᜀ(figure, this.ᜄ, this.ᜁ);
            PathBuilder.ᜀ(figure, this.ᜄ, this.ᜂ);
            PathBuilder.ᜀ(figure);
            geometry.Figures.Add(figure);
            ((System.Collections.Generic.List<object>)group.ᜀ()).Add(geometry);
            groups[2] = group;
            geometry = new PathGeometry();
            figure = PathBuilder.ᜀ();
            // The frame outline is added last, so it sits above everything in the list handed to
            // the shape.
            group = new PathSegmentGroup(true, SegmentKind.NoFill);
            PathBuilder.ᜀ(figure, this.__ndaa8f60f065c43639695d66b, this.__n956e6de7a9f35b6174829277, geometry, out figure);
            PathBuilder.ᜀ(figure, this.__n6235e2d6b703075f237d6e78, this.__n956e6de7a9f35b6174829277);
            PathBuilder.ᜀ(figure, this.__n6235e2d6b703075f237d6e78, base.ᜄ);
            PathBuilder.ᜀ(figure, this.__ndaa8f60f065c43639695d66b, base.ᜄ);
            PathBuilder.ᜀ(figure);
            geometry.Figures.Add(figure);
            ((System.Collections.Generic.List<object>)group.ᜀ()).Add(geometry);
            groups[3] = group;
            // The finished layers are handed over in one call, in the array order set above.
            this.__n595c7b38217c1132528da2a7.ᜀ().ᜀ(groups);
        }
    }

    internal partial class ArrowDown : PresetShapeBase {
        /// <summary>
        /// Same setup as ArrowUp: keep the shape and clear the collection reached through it.
        /// </summary>
        public ArrowDown(Shape shape) {
            this.__n595c7b38217c1132528da2a7 = shape;
            ((System.Collections.CollectionBase)this.__n595c7b38217c1132528da2a7.ᜀ().ᜀ()).Clear();
        }

        /// <summary>
        /// Like ArrowUp, but with a second, four-point figure next to the triangle. Both parts
        /// appear in the normal, darkened and outline layers.
        /// </summary>
        internal override void Build() {
            base.ᜀ(this.__n595c7b38217c1132528da2a7);
            gj = GeometryMath.ᜀ(this.__n8e460346e8391531988bbcb9, 3.0, 8.0);
            this.ᜁ = GeometryMath.ᜁ(this.__n7e6de8310002e8a3b1672ab1, 0.0, gj);
            this.ᜂ = GeometryMath.ᜁ(this.__n7e6de8310002e8a3b1672ab1, gj, 0.0);
            this.ᜃ = GeometryMath.ᜁ(base.ᜉ, 0.0, gj);
            this.ᜄ = GeometryMath.ᜁ(base.ᜉ, gj, 0.0);
            // A second chain of proportions sets the width of the extra four-point part. Both of
            // its x positions are measured from the same point.
            this.ᜅ = GeometryMath.ᜀ(this.__n8e460346e8391531988bbcb9, 3.0, 4.0);
            this.ᜆ = GeometryMath.ᜀ(this.ᜅ, 1.0, 8.0);
            this.ᜇ = GeometryMath.ᜀ(this.ᜅ, 1.0, 4.0);
            // Both new points take their offset from the value set above, so the extra part keeps
            // a fixed share of the shape's size.
            this.ᜈ = GeometryMath.ᜁ(this.ᜃ, this.ᜆ, 0.0);
            this.ᜉ = GeometryMath.ᜁ(this.ᜃ, this.ᜇ, 0.0);
            PathFigure figure;
            PathSegmentGroup group;
            PathSegmentGroup[] groups = new PathSegmentGroup[4];
            PathGeometry geometry = new PathGeometry();
            figure = PathBuilder.ᜀ();
            figure = PathBuilder.ᜀ();
            group = new PathSegmentGroup(false, SegmentKind.Normal);
            PathBuilder.ᜀ(figure, this.__ndaa8f60f065c43639695d66b, this.__n956e6de7a9f35b6174829277, geometry, out figure);
            PathBuilder.ᜀ(figure, this.__n6235e2d6b703075f237d6e78, this.__n956e6de7a9f35b6174829277);
            PathBuilder.ᜀ(figure, this.__n6235e2d6b703075f237d6e78, base.ᜄ);
            PathBuilder.ᜀ(figure, this.__ndaa8f60f065c43639695d66b, base.ᜄ);
            PathBuilder.ᜀ(figure);
            // This triangle starts from the field assigned just above, not from the anchor the
            // base setup used.
            PathBuilder.ᜀ(figure, this.ᜉ, this.__n7e6de8310002e8a3b1672ab1, geometry, out figure);
            PathBuilder.ᜀ(figure, this.ᜄ, this.ᜁ);
            PathBuilder.ᜀ(figure, this.ᜄ, this.ᜂ);
            PathBuilder.ᜀ(figure);
            // The four-point part is its own figure, so its fill does not join the triangle's
            // fill.
            PathBuilder.ᜀ(figure, this.ᜈ, this.ᜁ, geometry, out figure);
            PathBuilder.ᜀ(figure, this.ᜃ, this.ᜁ);
            PathBuilder.ᜀ(figure, this.ᜃ, this.ᜂ);
            PathBuilder.ᜀ(figure, this.ᜈ, this.ᜂ);
            PathBuilder.ᜀ(figure);
            geometry.Figures.Add(figure);
            ((System.Collections.Generic.List<object>)group.ᜀ()).Add(geometry);
            groups[0] = group;
            geometry = new PathGeometry();
            figure = PathBuilder.ᜀ();
            group = new PathSegmentGroup(false, SegmentKind.Darken);
            PathBuilder.ᜀ(figure, this.ᜉ, this.__n7e6de8310002e8a3b1672ab1, geometry, out figure);
            PathBuilder.ᜀ(figure, this.ᜄ, this.ᜁ);
            PathBuilder.ᜀ(figure, this.ᜄ, this.ᜂ);
            PathBuilder.ᜀ(figure);
            PathBuilder.ᜀ(figure, this.ᜈ, this.ᜁ, geometry, out figure);
            PathBuilder.ᜀ(figure, this.ᜃ, this.ᜁ);
            PathBuilder.ᜀ(figure, this.ᜃ, this.ᜂ);
            PathBuilder.ᜀ(figure, this.ᜈ, this.ᜂ);
            PathBuilder.ᜀ(figure);
            geometry.Figures.Add(figure);
            ((System.Collections.Generic.List<object>)group.ᜀ()).Add(geometry);
            groups[1] = group;
            geometry = new PathGeometry();
            figure = PathBuilder.ᜀ();
            group = new PathSegmentGroup(true, SegmentKind.NoFill);
            PathBuilder.ᜀ(figure, this.ᜉ, this.__n7e6de8310002e8a3b1672ab1, geometry, out figure);
            PathBuilder.ᜀ(figure, this.ᜄ, this.ᜁ);
            PathBuilder.ᜀ(figure, this.ᜄ, this.ᜂ);
            PathBuilder.ᜀ(figure);
            // In the outline layer the corners go in the opposite order to the filled layers. The
            // outline covers the same four corners.
            PathBuilder.ᜀ(figure, this.ᜈ, this.ᜁ, geometry, out figure);
            PathBuilder.ᜀ(figure, this.ᜈ, this.ᜂ);
            PathBuilder.ᜀ(figure, this.ᜃ, this.ᜂ);
            PathBuilder.ᜀ(figure, this.ᜃ, this.ᜁ);
            PathBuilder.ᜀ(figure);
            geometry.Figures.Add(figure);
            ((System.Collections.Generic.List<object>)group.ᜀ()).Add(geometry);
            groups[2] = group;
            geometry = new PathGeometry();
            figure = PathBuilder.ᜀ();
            group = new PathSegmentGroup(true, SegmentKind.NoFill);
            PathBuilder.ᜀ(figure, this.__ndaa8f60f065c43639695d66b, this.__n956e6de7a9f35b6174829277, geometry, out figure);
            PathBuilder.ᜀ(figure, this.__n6235e2d6b703075f237d6e78, this.__n956e6de7a9f35b6174829277);
            PathBuilder.ᜀ(figure, this.__n6235e2d6b703075f237d6e78, base.ᜄ);
            PathBuilder.ᜀ(figure, this.__ndaa8f60f065c43639695d66b, base.ᜄ);
            PathBuilder.ᜀ(figure);
            geometry.Figures.Add(figure);
            ((System.Collections.Generic.List<object>)group.ᜀ()).Add(geometry);
            groups[3] = group;
            this.__n595c7b38217c1132528da2a7.ᜀ().ᜀ(groups);
        }
    }

    /// <summary>
    /// This is the simplest preset: one layer with no inner symbol.
    /// </summary>
    internal class ArrowLine : PresetShapeBase {
        public ArrowLine(Shape shape) {
            this.__n595c7b38217c1132528da2a7 = shape;
            ((System.Collections.CollectionBase)this.__n595c7b38217c1132528da2a7.ᜀ().ᜀ()).Clear();
        }

        internal override void Build() {
            base.ᜀ(this.__n595c7b38217c1132528da2a7);
            PathFigure figure;
            PathSegmentGroup group;
            // There is only one layer, so the array holds exactly one group.
            PathSegmentGroup[] groups = new PathSegmentGroup[1];
            PathGeometry geometry = new PathGeometry();
            figure = PathBuilder.ᜀ();
            figure = PathBuilder.ᜀ();
            // The group is built with true and the normal kind, which no other class here uses
            // together.
            group = new PathSegmentGroup(true, SegmentKind.Normal);
            PathBuilder.ᜀ(figure, this.__ndaa8f60f065c43639695d66b, this.__n956e6de7a9f35b6174829277, geometry, out figure);
            PathBuilder.ᜀ(figure, this.__n6235e2d6b703075f237d6e78, this.__n956e6de7a9f35b6174829277);
            PathBuilder.ᜀ(figure, this.__n6235e2d6b703075f237d6e78, this.ᜄ);
            PathBuilder.ᜀ(figure, this.__ndaa8f60f065c43639695d66b, this.ᜄ);
            PathBuilder.ᜀ(figure);
            geometry.Figures.Add(figure);
            ((System.Collections.Generic.List<object>)group.ᜀ()).Add(geometry);
            groups[0] = group;
            this.__n595c7b38217c1132528da2a7.ᜀ().ᜀ(groups);
        }
    }

    internal partial class ArrowStar : PresetShapeBase {
        /// <summary>
        /// This preset has five layers. Normal and two darkened layers sit under two outline
        /// layers, which gives the inner symbol three shades.
        /// </summary>
        public ArrowStar(Shape shape) {
            this.__n595c7b38217c1132528da2a7 = shape;
            ((System.Collections.CollectionBase)this.__n595c7b38217c1132528da2a7.ᜀ().ᜀ()).Clear();
        }

        /// <summary>
        /// Three proportions of the same base value set the symbol's size, and all of them follow
        /// the shape's size.
        /// </summary>
        internal override void Build() {
            base.ᜀ(this.__n595c7b38217c1132528da2a7);
            gk = GeometryMath.ᜀ(this.__n8e460346e8391531988bbcb9, 3.0, 8.0);
            this.ᜁ = GeometryMath.ᜁ(this.__n7e6de8310002e8a3b1672ab1, 0.0, gk);
            this.ᜂ = GeometryMath.ᜁ(this.__n7e6de8310002e8a3b1672ab1, gk, 0.0);
            this.ᜃ = GeometryMath.ᜀ(this.__n8e460346e8391531988bbcb9, 9.0, 32.0);
            this.ᜄ = GeometryMath.ᜁ(this.ᜉ, 0.0, this.ᜃ);
            this.ᜅ = GeometryMath.ᜁ(this.ᜉ, this.ᜃ, 0.0);
            this.ᜆ = GeometryMath.ᜀ(this.__n8e460346e8391531988bbcb9, 3.0, 16.0);
            // The corner points are built on each other: this one from an earlier derived point,
            // the next from the first offset point. Changing the order of these assignments would
            // change which values they read.
            this.ᜇ = GeometryMath.ᜁ(this.ᜅ, 0.0, this.ᜆ);
            this.ᜈ = GeometryMath.ᜁ(this.ᜁ, this.ᜆ, 0.0);
            PathFigure figure;
            PathSegmentGroup group;
            PathSegmentGroup[] groups = new PathSegmentGroup[5];
            PathGeometry geometry = new PathGeometry();
            figure = PathBuilder.ᜀ();
            figure = PathBuilder.ᜀ();
            group = new PathSegmentGroup(false, SegmentKind.Normal);
            PathBuilder.ᜀ(figure, this.__ndaa8f60f065c43639695d66b, this.__n956e6de7a9f35b6174829277, geometry, out figure);
            PathBuilder.ᜀ(figure, this.__n6235e2d6b703075f237d6e78, this.__n956e6de7a9f35b6174829277);
            PathBuilder.ᜀ(figure, this.__n6235e2d6b703075f237d6e78, base.ᜄ);
            PathBuilder.ᜀ(figure, this.__ndaa8f60f065c43639695d66b, base.ᜄ);
            PathBuilder.ᜀ(figure);
            // The five-point figure lies over the outline of the two darker parts. The lighter
            // layer then repeats it with one extra corner, which gives six points.
            PathBuilder.ᜀ(figure, this.ᜄ, this.ᜁ, geometry, out figure);
            PathBuilder.ᜀ(figure, this.ᜇ, this.ᜁ);
            PathBuilder.ᜀ(figure, this.ᜅ, this.ᜈ);
            PathBuilder.ᜀ(figure, this.ᜅ, this.ᜂ);
            PathBuilder.ᜀ(figure, this.ᜄ, this.ᜂ);
            PathBuilder.ᜀ(figure);
            geometry.Figures.Add(figure);
            ((System.Collections.Generic.List<object>)group.ᜀ()).Add(geometry);
            groups[0] = group;
            geometry = new PathGeometry();
            figure = PathBuilder.ᜀ();
            // DarkenLess appears only in this class. It fills a layer between normal and full
            // darken.
            group = new PathSegmentGroup(false, SegmentKind.DarkenLess);
            PathBuilder.ᜀ(figure, this.ᜄ, this.ᜁ, geometry, out figure);
            PathBuilder.ᜀ(figure, this.ᜇ, this.ᜁ);
            PathBuilder.ᜀ(figure, this.ᜇ, this.ᜈ);
            PathBuilder.ᜀ(figure, this.ᜅ, this.ᜈ);
            PathBuilder.ᜀ(figure, this.ᜅ, this.ᜂ);
            PathBuilder.ᜀ(figure, this.ᜄ, this.ᜂ);
            PathBuilder.ᜀ(figure);
            geometry.Figures.Add(figure);
            ((System.Collections.Generic.List<object>)group.ᜀ()).Add(geometry);
            groups[1] = group;
            geometry = new PathGeometry();
            figure = PathBuilder.ᜀ();
            group = new PathSegmentGroup(false, SegmentKind.Darken);
            // The fully darkened part is a triangle made from three of the symbol's corners.
            PathBuilder.ᜀ(figure, this.ᜇ, this.ᜁ, geometry, out figure);
            PathBuilder.ᜀ(figure, this.ᜇ, this.ᜈ);
            PathBuilder.ᜀ(figure, this.ᜅ, this.ᜈ);
            PathBuilder.ᜀ(figure);
            geometry.Figures.Add(figure);
            ((System.Collections.Generic.List<object>)group.ᜀ()).Add(geometry);
            groups[2] = group;
            geometry = new PathGeometry();
            figure = PathBuilder.ᜀ();
            group = new PathSegmentGroup(true, SegmentKind.NoFill);
            PathBuilder.ᜀ(figure, this.ᜄ, this.ᜁ, geometry, out figure);
            PathBuilder.ᜀ(figure, this.ᜇ, this.ᜁ);
            PathBuilder.ᜀ(figure, this.ᜅ, this.ᜈ);
            PathBuilder.ᜀ(figure, this.ᜅ, this.ᜂ);
            PathBuilder.ᜀ(figure, this.ᜄ, this.ᜂ);
            PathBuilder.ᜀ(figure);
            // This second figure goes over the inner edge between the two shaded parts. It is not
            // closed by an argument-less call, unlike the others.
            PathBuilder.ᜀ(figure, this.ᜅ, this.ᜈ, geometry, out figure);
            PathBuilder.ᜀ(figure, this.ᜇ, this.ᜈ);
            PathBuilder.ᜀ(figure, this.ᜇ, this.ᜁ);
            geometry.Figures.Add(figure);
            ((System.Collections.Generic.List<object>)group.ᜀ()).Add(geometry);
            groups[3] = group;
            geometry = new PathGeometry();
            figure = PathBuilder.ᜀ();
            group = new PathSegmentGroup(true, SegmentKind.NoFill);
            PathBuilder.ᜀ(figure, this.__ndaa8f60f065c43639695d66b, this.__n956e6de7a9f35b6174829277, geometry, out figure);
            PathBuilder.ᜀ(figure, this.__n6235e2d6b703075f237d6e78, this.__n956e6de7a9f35b6174829277);
            PathBuilder.ᜀ(figure, this.__n6235e2d6b703075f237d6e78, base.ᜄ);
            PathBuilder.ᜀ(figure, this.__ndaa8f60f065c43639695d66b, base.ᜄ);
            PathBuilder.ᜀ(figure);
            geometry.Figures.Add(figure);
            ((System.Collections.Generic.List<object>)group.ᜀ()).Add(geometry);
            groups[4] = group;
            this.__n595c7b38217c1132528da2a7.ᜀ().ᜀ(groups);
        }
    }

    internal partial class ArrowCross : PresetShapeBase {
        /// <summary>
        /// Same setup as ArrowUp: keep the shape and clear the collection reached through it.
        /// </summary>
        public ArrowCross(Shape shape) {
            this.__n595c7b38217c1132528da2a7 = shape;
            ((System.Collections.CollectionBase)this.__n595c7b38217c1132528da2a7.ᜀ().ᜀ()).Clear();
        }

        /// <summary>
        /// Draws a triangle and a separate four-point part. Both take their x positions from one
        /// point offset by two proportions of the same value.
        /// </summary>
        internal override void Build() {
            base.ᜀ(this.__n595c7b38217c1132528da2a7);
            gl = GeometryMath.ᜀ(this.__n8e460346e8391531988bbcb9, 3.0, 8.0);
            this.ᜁ = GeometryMath.ᜁ(this.__n7e6de8310002e8a3b1672ab1, 0.0, gl);
            this.ᜂ = GeometryMath.ᜁ(this.__n7e6de8310002e8a3b1672ab1, gl, 0.0);
            this.ᜃ = GeometryMath.ᜁ(base.ᜉ, 0.0, gl);
            this.ᜄ = GeometryMath.ᜁ(base.ᜉ, gl, 0.0);
            this.ᜅ = GeometryMath.ᜀ(this.__n8e460346e8391531988bbcb9, 3.0, 4.0);
            // These two proportions of the same value set the two x positions used below.
            this.ᜆ = GeometryMath.ᜀ(this.ᜅ, 3.0, 4.0);
            this.ᜇ = GeometryMath.ᜀ(this.ᜅ, 7.0, 8.0);
            this.ᜈ = GeometryMath.ᜁ(this.ᜃ, this.ᜆ, 0.0);
            this.ᜉ = GeometryMath.ᜁ(this.ᜃ, this.ᜇ, 0.0);
            PathFigure figure;
            PathSegmentGroup group;
            PathSegmentGroup[] groups = new PathSegmentGroup[4];
            PathGeometry geometry = new PathGeometry();
            figure = PathBuilder.ᜀ();
            figure = PathBuilder.ᜀ();
            group = new PathSegmentGroup(false, SegmentKind.Normal);
            PathBuilder.ᜀ(figure, this.__ndaa8f60f065c43639695d66b, this.__n956e6de7a9f35b6174829277, geometry, out figure);
            PathBuilder.ᜀ(figure, this.__n6235e2d6b703075f237d6e78, this.__n956e6de7a9f35b6174829277);
            PathBuilder.ᜀ(figure, this.__n6235e2d6b703075f237d6e78, base.ᜄ);
            PathBuilder.ᜀ(figure, this.__ndaa8f60f065c43639695d66b, base.ᜄ);
            PathBuilder.ᜀ(figure);
            // The triangle and the four-point part are separate figures in every layer, so each
            // keeps its own fill and outline.
            PathBuilder.ᜀ(figure, this.ᜈ, this.__n7e6de8310002e8a3b1672ab1, geometry, out figure);
            PathBuilder.ᜀ(figure, this.ᜃ, this.ᜁ);
            PathBuilder.ᜀ(figure, this.ᜃ, this.ᜂ);
            PathBuilder.ᜀ(figure);
            PathBuilder.ᜀ(figure, this.ᜉ, this.ᜁ, geometry, out figure);
            PathBuilder.ᜀ(figure, this.ᜄ, this.ᜁ);
            PathBuilder.ᜀ(figure, this.ᜄ, this.ᜂ);
            PathBuilder.ᜀ(figure, this.ᜉ, this.ᜂ);
            PathBuilder.ᜀ(figure);
            geometry.Figures.Add(figure);
            ((System.Collections.Generic.List<object>)group.ᜀ()).Add(geometry);
            groups[0] = group;
            geometry = new PathGeometry();
            figure = PathBuilder.ᜀ();
            group = new PathSegmentGroup(false, SegmentKind.Darken);
            PathBuilder.ᜀ(figure, this.ᜈ, this.__n7e6de8310002e8a3b1672ab1, geometry, out figure);
            PathBuilder.ᜀ(figure, this.ᜃ, this.ᜁ);
            PathBuilder.ᜀ(figure, this.ᜃ, this.ᜂ);
            PathBuilder.ᜀ(figure);
            PathBuilder.ᜀ(figure, this.ᜉ, this.ᜁ, geometry, out figure);
            PathBuilder.ᜀ(figure, this.ᜄ, this.ᜁ);
            PathBuilder.ᜀ(figure, this.ᜄ, this.ᜂ);
            PathBuilder.ᜀ(figure, this.ᜉ, this.ᜂ);
            PathBuilder.ᜀ(figure);
            geometry.Figures.Add(figure);
            ((System.Collections.Generic.List<object>)group.ᜀ()).Add(geometry);
            groups[1] = group;
            geometry = new PathGeometry();
            figure = PathBuilder.ᜀ();
            group = new PathSegmentGroup(true, SegmentKind.NoFill);
            // In the outline layer the triangle's edges go in reverse order. The corners are the
            // same.
            PathBuilder.ᜀ(figure, this.ᜈ, this.__n7e6de8310002e8a3b1672ab1, geometry, out figure);
            PathBuilder.ᜀ(figure, this.ᜃ, this.ᜂ);
            PathBuilder.ᜀ(figure, this.ᜃ, this.ᜁ);
            PathBuilder.ᜀ(figure);
            PathBuilder.ᜀ(figure, this.ᜉ, this.ᜁ, geometry, out figure);
            PathBuilder.ᜀ(figure, this.ᜄ, this.ᜁ);
            PathBuilder.ᜀ(figure, this.ᜄ, this.ᜂ);
            PathBuilder.ᜀ(figure, this.ᜉ, this.ᜂ);
            PathBuilder.ᜀ(figure);
            geometry.Figures.Add(figure);
            ((System.Collections.Generic.List<object>)group.ᜀ()).Add(geometry);
            groups[2] = group;
            geometry = new PathGeometry();
            figure = PathBuilder.ᜀ();
            group = new PathSegmentGroup(true, SegmentKind.NoFill);
            PathBuilder.ᜀ(figure, this.__ndaa8f60f065c43639695d66b, this.__n956e6de7a9f35b6174829277, geometry, out figure);
            PathBuilder.ᜀ(figure, this.__n6235e2d6b703075f237d6e78, this.__n956e6de7a9f35b6174829277);
            PathBuilder.ᜀ(figure, this.__n6235e2d6b703075f237d6e78, base.ᜄ);
            PathBuilder.ᜀ(figure, this.__ndaa8f60f065c43639695d66b, base.ᜄ);
            PathBuilder.ᜀ(figure);
            geometry.Figures.Add(figure);
            ((System.Collections.Generic.List<object>)group.ᜀ()).Add(geometry);
            groups[3] = group;
            this.__n595c7b38217c1132528da2a7.ᜀ().ᜀ(groups);
        }
    }

    internal partial class ArrowSide : PresetShapeBase {
        /// <summary>
        /// Builds the same four-layer structure as ArrowUp, but the triangle starts from a
        /// different corner.
        /// </summary>
        public ArrowSide(Shape shape) {
            this.__n595c7b38217c1132528da2a7 = shape;
            ((System.Collections.CollectionBase)this.__n595c7b38217c1132528da2a7.ᜀ().ᜀ()).Clear();
        }

        internal override void Build() {
            base.ᜀ(this.__n595c7b38217c1132528da2a7);
            gm = GeometryMath.ᜀ(this.__n8e460346e8391531988bbcb9, 3.0, 8.0);
            this.ᜁ = GeometryMath.ᜁ(this.__n7e6de8310002e8a3b1672ab1, 0.0, gm);
            this.ᜂ = GeometryMath.ᜁ(this.__n7e6de8310002e8a3b1672ab1, gm, 0.0);
            this.ᜃ = GeometryMath.ᜁ(this.ᜉ, 0.0, gm);
            this.ᜄ = GeometryMath.ᜁ(this.ᜉ, gm, 0.0);
            PathFigure figure;
            PathSegmentGroup group;
            PathSegmentGroup[] groups = new PathSegmentGroup[4];
            PathGeometry geometry = new PathGeometry();
            figure = PathBuilder.ᜀ();
            figure = PathBuilder.ᜀ();
            group = new PathSegmentGroup(false, SegmentKind.Normal);
            PathBuilder.ᜀ(figure, this.__ndaa8f60f065c43639695d66b, this.__n956e6de7a9f35b6174829277, geometry, out figure);
            PathBuilder.ᜀ(figure, this.__n6235e2d6b703075f237d6e78, this.__n956e6de7a9f35b6174829277);
            PathBuilder.ᜀ(figure, this.__n6235e2d6b703075f237d6e78, base.ᜄ);
            PathBuilder.ᜀ(figure, this.__ndaa8f60f065c43639695d66b, base.ᜄ);
            PathBuilder.ᜀ(figure);
            // The start point comes from the base offset pair. The two later lines use the other
            // offsets, which points the triangle another way.
            PathBuilder.ᜀ(figure, this.ᜄ, this.__n7e6de8310002e8a3b1672ab1, geometry, out figure);
            PathBuilder.ᜀ(figure, this.ᜃ, this.ᜁ);
            PathBuilder.ᜀ(figure, this.ᜃ, this.ᜂ);
            PathBuilder.ᜀ(figure);
            geometry.Figures.Add(figure);
            ((System.Collections.Generic.List<object>)group.ᜀ()).Add(geometry);
            groups[0] = group;
            geometry = new PathGeometry();
            figure = PathBuilder.ᜀ();
            group = new PathSegmentGroup(false, SegmentKind.Darken);
            PathBuilder.ᜀ(figure, this.ᜄ, this.__n7e6de8310002e8a3b1672ab1, geometry, out figure);
            PathBuilder.ᜀ(figure, this.ᜃ, this.ᜁ);
            PathBuilder.ᜀ(figure, this.ᜃ, this.ᜂ);
            PathBuilder.ᜀ(figure);
            geometry.Figures.Add(figure);
            ((System.Collections.Generic.List<object>)group.ᜀ()).Add(geometry);
            groups[1] = group;
            geometry = new PathGeometry();
            figure = PathBuilder.ᜀ();
            group = new PathSegmentGroup(true, SegmentKind.NoFill);
            // The outline reverses the order of the last two corners compared with the filled
            // layers. It still traces the same triangle.
            PathBuilder.ᜀ(figure, this.ᜄ, this.__n7e6de8310002e8a3b1672ab1, geometry, out figure);
            PathBuilder.ᜀ(figure, this.ᜃ, this.ᜂ);
            PathBuilder.ᜀ(figure, this.ᜃ, this.ᜁ);
            PathBuilder.ᜀ(figure);
            geometry.Figures.Add(figure);
            ((System.Collections.Generic.List<object>)group.ᜀ()).Add(geometry);
            groups[2] = group;
            geometry = new PathGeometry();
            figure = PathBuilder.ᜀ();
            group = new PathSegmentGroup(true, SegmentKind.NoFill);
            PathBuilder.ᜀ(figure, this.__ndaa8f60f065c43639695d66b, this.__n956e6de7a9f35b6174829277, geometry, out figure);
            PathBuilder.ᜀ(figure, this.__n6235e2d6b703075f237d6e78, this.__n956e6de7a9f35b6174829277);
            PathBuilder.ᜀ(figure, this.__n6235e2d6b703075f237d6e78, base.ᜄ);
            PathBuilder.ᜀ(figure, this.__ndaa8f60f065c43639695d66b, base.ᜄ);
            PathBuilder.ᜀ(figure);
            geometry.Figures.Add(figure);
            ((System.Collections.Generic.List<object>)group.ᜀ()).Add(geometry);
            groups[3] = group;
            this.__n595c7b38217c1132528da2a7.ᜀ().ᜀ(groups);
        }
    }
}
