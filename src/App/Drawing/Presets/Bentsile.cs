using ᜀ;
using System.Collections.Generic;
using System.Windows.Media;

namespace App.Drawing.Presets
{
    internal class ThreePathAdjustableShape : PresetShapeBase
    {
        public ThreePathAdjustableShape(NorvoZo.Drawing.Shape shape)
        {
            __n595c7b38217c1132528da2a7 = shape;
            __n595c7b38217c1132528da2a7.ᜀ().ᜀ().Clear();
            ᜪ = GeometryMath.ᜂ(50000.0);
            ᜫ = GeometryMath.ᜂ(25000.0);
            ᜬ = GeometryMath.ᜂ(16667.0);
            base.ᜁ(__n595c7b38217c1132528da2a7);
        }

        internal override void BuildGuides()
        {
            base.ᜀ(__n595c7b38217c1132528da2a7);
            // The third adjustment is clamped to 0..33333 before anything else, because the clamp
            // range of the first adjustment depends on it.
            aih = GeometryMath.ᜆ(0.0, ᜬ, 33333.0);
            ᜁ = GeometryMath.ᜁ(100000.0, 0.0, aih);
            // The first adjustment cannot go above 100000 minus the third, so the two together
            // never exceed the full range.
            ᜂ = GeometryMath.ᜆ(0.0, ᜪ, ᜁ);
            ᜃ = GeometryMath.ᜁ(ᜠ, 0.0, ᜨ);
            ᜄ = GeometryMath.ᜀ(100000.0, ᜃ, __n8e460346e8391531988bbcb9);
            // The upper limit of the second adjustment comes from the ratio of the shape's sides,
            // so a shape with a different aspect ratio allows a different maximum.
            ᜅ = GeometryMath.ᜆ(0.0, ᜫ, ᜄ);
            ᜆ = GeometryMath.ᜀ(__n8e460346e8391531988bbcb9, ᜅ, 100000.0);
            ᜇ = GeometryMath.ᜁ(__n6235e2d6b703075f237d6e78, 0.0, ᜆ);
            ᜈ = GeometryMath.ᜀ(base.ᜈ, ᜂ, 200000.0);
            ᜉ = GeometryMath.ᜀ(base.ᜈ, aih, (-200000.0));
            ᜊ = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, ᜉ, ᜈ);
            ᜋ = GeometryMath.ᜁ(__n7e6de8310002e8a3b1672ab1, ᜈ, ᜉ);
            ᜌ = GeometryMath.ᜁ(ᜊ, ᜈ, 0.0);
            ᜍ = GeometryMath.ᜁ(base.ᜄ, 0.0, ᜌ);
            ᜎ = GeometryMath.ᜀ(ᜌ, 2.0, 1.0);
            ᜏ = GeometryMath.ᜁ(base.ᜄ, 0.0, ᜎ);
            ᜐ = GeometryMath.ᜁ(ᜎ, 0.0, ᜊ);
            ᜑ = GeometryMath.ᜁ(base.ᜄ, 0.0, ᜐ);
            // The arc radius is scaled by the third adjustment over 400000; for example, a third
            // adjustment of 16667 gives about 4% of the reference dimension.
            aii = GeometryMath.ᜀ(aih, __n8e460346e8391531988bbcb9, 400000.0);
            aij = GeometryMath.ᜁ(base.ᜉ, 0.0, ᜨ);
            aik = GeometryMath.ᜁ(base.ᜉ, ᜨ, 0.0);
            ail = GeometryMath.ᜁ(ᜊ, aii, 0.0);
            aim = GeometryMath.ᜁ(ᜑ, 0.0, aii);

            // Handles are created only on the first build; later builds move the existing ones, so
            // indices 0, 1 and 2 must keep the order Adj1, Adj2, Adj3.
            if (__n595c7b38217c1132528da2a7.ᜀ().ᜀ().Count == 0)
            {
                // A stored "adj1" value takes precedence over the preset default of 50000; with no
                // dictionary or no key, the default is used.
                double extrusion = __n595c7b38217c1132528da2a7.ᜀ().ᜀ() != null &&
                    __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ContainsKey("adj1") ? ᜪ : 50000;
                // Handle positions are in EMU and are divided by 12700 to get points.
                ShapeAdjustment handle1 = new AngleAdjustHandle(new ShapePoint(ᜇ / 12700.0, ᜑ / 12700.0, false), "Adj1",
                    0, ᜁ, extrusion, __n595c7b38217c1132528da2a7, true);
                // The same default is passed on as well, separate from the current value given to
                // the constructor, so the handle keeps a value to reset to.
                handle1.ᜀ(50000.0); __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(handle1);

                extrusion = __n595c7b38217c1132528da2a7.ᜀ().ᜀ() != null &&
                    __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ContainsKey("adj2") ? ᜫ : 25000;
                ShapeAdjustment handle2 = new AdjustHandle2(new ShapePoint(ᜆ / 12700.0, __n956e6de7a9f35b6174829277 / 12700.0, false), "Adj2",
                    0, ᜄ, extrusion, __n595c7b38217c1132528da2a7, false);
                handle2.ᜀ(25000.0); __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(handle2);

                extrusion = __n595c7b38217c1132528da2a7.ᜀ().ᜀ() != null &&
                    __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ContainsKey("adj3") ? ᜬ : 16667;
                ShapeAdjustment handle3 = new AngleAdjustHandle(new ShapePoint(aik / 12700.0, ᜑ / 12700.0, false), "Adj3",
                    0, 33333.0, extrusion, __n595c7b38217c1132528da2a7, false);
                handle3.ᜀ(16667.0); __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(handle3);

            }
            else
            {
                // Each reposition uses the same guide pair as the matching constructor above; if
                // one changes and the other does not, a handle would jump after the first drag.
                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(0).ᜀ().ᜀ().ᜁ(
                    new ShapePoint(ᜇ / 12700.0, ᜑ / 12700.0, false));
                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(1).ᜀ().ᜀ().ᜁ(
                    new ShapePoint(ᜆ / 12700.0, __n956e6de7a9f35b6174829277 / 12700.0, false));
                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(2).ᜀ().ᜀ().ᜁ(
                    new ShapePoint(aik / 12700.0, ᜑ / 12700.0, false));
            }
            // The stored adjustment values are cleared only after they have been read, so later
            // builds take their values from the handles and the guides, not from the stored
            // dictionary.
            __n595c7b38217c1132528da2a7.ᜀ().ᜀ((Dictionary<string, string>)null);

            ShapePoint point; PathFigure figure; PathSegmentGroup group; PathSegmentGroup[] groups = new PathSegmentGroup[3];
            PathGeometry geometry = new PathGeometry();

            // GEOMETRIE 1

            figure = PathBuilder.ᜀ(); figure = PathBuilder.ᜀ();
            group = new PathSegmentGroup(false, SegmentKind.Normal);
            point = PathBuilder.ᜀ(figure, __ndaa8f60f065c43639695d66b, ᜌ, geometry, out figure);
            point = PathBuilder.ᜀ(figure, ᜆ, __n956e6de7a9f35b6174829277);
            point = PathBuilder.ᜀ(figure, ᜆ, ᜊ);
            point = PathBuilder.ᜀ(figure, base.ᜉ, ᜊ);
            // Each arc call takes the current point and returns the point where the arc ends, so
            // the calls cannot be reordered without moving where the next segment starts.
            point = PathBuilder.ᜀ(figure, ᜨ, aii, base.ᜀ, base.ᜅ, point);
            // The sweep of -10800000 is half a turn in 60000ths of a degree, so the arc runs back
            // over 180 degrees.
            point = PathBuilder.ᜀ(figure, ᜨ, aii, base.ᜀ, -10800000.0, point);
            point = PathBuilder.ᜀ(figure, ᜇ, ᜑ);
            point = PathBuilder.ᜀ(figure, ᜇ, ᜏ);
            point = PathBuilder.ᜀ(figure, __n6235e2d6b703075f237d6e78, ᜍ);
            point = PathBuilder.ᜀ(figure, ᜇ, base.ᜄ);
            point = PathBuilder.ᜀ(figure, ᜇ, ᜋ);
            point = PathBuilder.ᜀ(figure, base.ᜉ, ᜋ);
            point = PathBuilder.ᜀ(figure, ᜨ, aii, base.ᜆ, base.ᜆ, point);
            point = PathBuilder.ᜀ(figure, aij, ᜐ);
            point = PathBuilder.ᜀ(figure, ᜆ, ᜐ);
            point = PathBuilder.ᜀ(figure, ᜆ, ᜎ);
            PathBuilder.ᜀ(figure); geometry.Figures.Add(figure);
            group.ᜀ().Add(geometry); groups[0] = group;

            // GEOMETRIE 2
            geometry = new PathGeometry();
            figure = PathBuilder.ᜀ();

            // This layer is drawn with the DarkenLess kind, which shades the inner fold
            // differently from the main body below.
            group = new PathSegmentGroup(false, SegmentKind.DarkenLess);
            point = PathBuilder.ᜀ(figure, aik, ail, geometry, out figure);
            point = PathBuilder.ᜀ(figure, ᜨ, aii, 0.0, base.ᜆ, point);
            point = PathBuilder.ᜀ(figure, ᜨ, aii, base.ᜀ, -10800000.0, point);
            point = PathBuilder.ᜀ(figure, aik, ᜑ);
            PathBuilder.ᜀ(figure); geometry.Figures.Add(figure);
            group.ᜀ().Add(geometry); groups[1] = group;

            // GEOMETRIE 3
            geometry = new PathGeometry();
            figure = PathBuilder.ᜀ();

            // The outline layer repeats the body path and then adds two open figures; the first
            // constructor flag is true only here, so this is the layer whose stroke is drawn.
            group = new PathSegmentGroup(true, SegmentKind.None);
            point = PathBuilder.ᜀ(figure, __ndaa8f60f065c43639695d66b, ᜌ, geometry, out figure);
            point = PathBuilder.ᜀ(figure, ᜆ, __n956e6de7a9f35b6174829277);
            point = PathBuilder.ᜀ(figure, ᜆ, ᜊ);
            point = PathBuilder.ᜀ(figure, base.ᜉ, ᜊ);
            point = PathBuilder.ᜀ(figure, ᜨ, aii, base.ᜀ, base.ᜅ, point);
            point = PathBuilder.ᜀ(figure, ᜨ, aii, base.ᜀ, -10800000.0, point);
            point = PathBuilder.ᜀ(figure, ᜇ, ᜑ);
            point = PathBuilder.ᜀ(figure, ᜇ, ᜏ);
            point = PathBuilder.ᜀ(figure, __n6235e2d6b703075f237d6e78, ᜍ);
            point = PathBuilder.ᜀ(figure, ᜇ, base.ᜄ);
            point = PathBuilder.ᜀ(figure, ᜇ, ᜋ);
            point = PathBuilder.ᜀ(figure, base.ᜉ, ᜋ);
            point = PathBuilder.ᜀ(figure, ᜨ, aii, base.ᜆ, base.ᜆ, point);
            point = PathBuilder.ᜀ(figure, aij, ᜐ);
            point = PathBuilder.ᜀ(figure, ᜆ, ᜐ);
            point = PathBuilder.ᜀ(figure, ᜆ, ᜎ);
            // Closing here and then starting new figures keeps the fold lines separate from the
            // body, so they are not joined into one closed polygon.
            PathBuilder.ᜀ(figure);
            point = PathBuilder.ᜀ(figure, aik, ail, geometry, out figure);
            point = PathBuilder.ᜀ(figure, aik, ᜑ);
            point = PathBuilder.ᜀ(figure, aij, aim, geometry, out figure);
            point = PathBuilder.ᜀ(figure, aij, ᜐ);
            // The last open figure is added here with the others, so nothing more may be appended
            // to it afterward.
            geometry.Figures.Add(figure); group.ᜀ().Add(geometry); groups[2] = group;

            // FINALISIEREN
            __n595c7b38217c1132528da2a7.ᜀ().ᜀ(groups);
        }
    }

    internal class OneFigureAdjustableShape : PresetShapeBase
    {
        public OneFigureAdjustableShape(NorvoZo.Drawing.Shape shape)
        {
            __n595c7b38217c1132528da2a7 = shape;
            __n595c7b38217c1132528da2a7.ᜀ().ᜀ().Clear();
            ᜪ = GeometryMath.ᜂ(25000.0);
            ᜫ = GeometryMath.ᜂ(25000.0);
            ᜬ = GeometryMath.ᜂ(25000.0);
            base.ᜁ(__n595c7b38217c1132528da2a7);
        }

        internal override void BuildGuides()
        {
            base.ᜀ(__n595c7b38217c1132528da2a7);
            // The second adjustment is clamped to 0..50000; twice its value then limits the first
            // adjustment, so the stem can never be wider than the head.
            ain = GeometryMath.ᜆ(0.0, ᜫ, 50000.0);
            ᜁ = GeometryMath.ᜀ(ain, 2.0, 1.0);
            ᜂ = GeometryMath.ᜆ(0.0, ᜪ, ᜁ);
            ᜃ = GeometryMath.ᜁ(100000.0, 0.0, ᜁ);
            // The upper limit of the third adjustment is half of what is left, for example (100000
            // - 50000) / 2 = 25000 with the default values.
            ᜄ = GeometryMath.ᜀ(ᜃ, 1.0, 2.0);
            ᜅ = GeometryMath.ᜆ(0.0, ᜬ, ᜄ);
            ᜆ = GeometryMath.ᜀ(__n8e460346e8391531988bbcb9, ᜅ, 100000.0);
            ᜇ = GeometryMath.ᜀ(__n8e460346e8391531988bbcb9, ain, 100000.0);
            ᜈ = GeometryMath.ᜁ(base.ᜉ, 0.0, ᜇ);
            ᜉ = GeometryMath.ᜁ(base.ᜉ, ᜇ, 0.0);
            ᜊ = GeometryMath.ᜀ(__n8e460346e8391531988bbcb9, ᜂ, 200000.0);
            ᜋ = GeometryMath.ᜁ(base.ᜉ, 0.0, ᜊ);
            ᜌ = GeometryMath.ᜁ(base.ᜉ, ᜊ, 0.0);
            ᜍ = GeometryMath.ᜁ(__n6235e2d6b703075f237d6e78, 0.0, ᜆ);
            ᜎ = GeometryMath.ᜀ(__n8e460346e8391531988bbcb9, ain, 50000.0);
            ᜏ = GeometryMath.ᜁ(base.ᜄ, 0.0, ᜎ);
            ᜐ = GeometryMath.ᜁ(base.ᜄ, 0.0, ᜇ);
            ᜑ = GeometryMath.ᜁ(ᜐ, 0.0, ᜊ);
            aio = GeometryMath.ᜁ(ᜐ, ᜊ, 0.0);
            // This guide scales the stem half-width so that it meets the slanted edge of the head;
            // a zero divisor guide would make it undefined.
            aip = GeometryMath.ᜀ(ᜊ, ᜆ, ᜇ);
            aiq = GeometryMath.ᜁ(__n6235e2d6b703075f237d6e78, 0.0, aip);

            // The handle order here is Adj1, Adj2, Adj3 as well, because repositioning in the
            // branch below goes by index.
            if (__n595c7b38217c1132528da2a7.ᜀ().ᜀ().Count == 0)
            {
                double extrusion = __n595c7b38217c1132528da2a7.ᜀ().ᜀ() != null &&
                    __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ContainsKey("adj1") ? ᜪ : 25000;
                ShapeAdjustment handle1 = new AdjustHandle2(new ShapePoint(ᜋ / 12700.0, ᜆ / 12700.0, false), "Adj1",
                    0, ᜁ, extrusion, __n595c7b38217c1132528da2a7, true);
                handle1.ᜀ(25000); __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(handle1);
                extrusion = __n595c7b38217c1132528da2a7.ᜀ().ᜀ() != null &&
                    __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ContainsKey("adj2") ? ᜫ : 25000;
                ShapeAdjustment handle2 = new AdjustHandle2(new ShapePoint(ᜈ / 12700.0, __n956e6de7a9f35b6174829277 / 12700.0, false), "Adj2",
                    0, 50000.0, extrusion, __n595c7b38217c1132528da2a7, true);
                handle2.ᜀ(25000.0); __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(handle2);
                extrusion = __n595c7b38217c1132528da2a7.ᜀ().ᜀ() != null &&
                    __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ContainsKey("adj3") ? ᜬ : 25000;
                ShapeAdjustment handle3 = new AngleAdjustHandle(new ShapePoint(__n6235e2d6b703075f237d6e78 / 12700.0, ᜆ / 12700.0, false), "Adj3",
                    0, ᜄ, extrusion, __n595c7b38217c1132528da2a7, false);
                handle3.ᜀ(25000.0); __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(handle3);
            }
            else
            {
                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(0).ᜀ().ᜀ().ᜁ(
                    new ShapePoint(ᜋ / 12700.0, ᜆ / 12700.0, false));
                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(1).ᜀ().ᜀ().ᜁ(
                    new ShapePoint(ᜈ / 12700.0, __n956e6de7a9f35b6174829277 / 12700.0, false));
                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(2).ᜀ().ᜀ().ᜁ(
                    new ShapePoint(__n6235e2d6b703075f237d6e78 / 12700.0, ᜆ / 12700.0, false));
            }
            __n595c7b38217c1132528da2a7.ᜀ().ᜀ((Dictionary<string, string>)null);

            PathFigure figure; PathGeometry geometry; PathSegmentGroup group;
            PathSegmentGroup[] groups = new PathSegmentGroup[1];

            // GEOMETRIE 1
            geometry = new PathGeometry();
            figure = PathBuilder.ᜀ(); figure = PathBuilder.ᜀ();
            group = new PathSegmentGroup(true, SegmentKind.Normal);
            // The outline is a single closed figure that starts at the left edge midline and goes
            // around clockwise; the vertex order must stay as it is, because the filled region
            // depends on it.
            PathBuilder.ᜀ(figure, __ndaa8f60f065c43639695d66b, ᜐ, geometry, out figure);
            PathBuilder.ᜀ(figure, ᜆ, ᜏ);
            PathBuilder.ᜀ(figure, ᜆ, ᜑ);
            PathBuilder.ᜀ(figure, ᜋ, ᜑ);
            PathBuilder.ᜀ(figure, ᜋ, ᜆ);
            PathBuilder.ᜀ(figure, ᜈ, ᜆ);
            PathBuilder.ᜀ(figure, base.ᜉ, __n956e6de7a9f35b6174829277);
            PathBuilder.ᜀ(figure, ᜉ, ᜆ);
            PathBuilder.ᜀ(figure, ᜌ, ᜆ);
            PathBuilder.ᜀ(figure, ᜌ, ᜑ);
            PathBuilder.ᜀ(figure, ᜍ, ᜑ);
            PathBuilder.ᜀ(figure, ᜍ, ᜏ);
            PathBuilder.ᜀ(figure, __n6235e2d6b703075f237d6e78, ᜐ);
            PathBuilder.ᜀ(figure, ᜍ, base.ᜄ);
            PathBuilder.ᜀ(figure, ᜍ, aio);
            PathBuilder.ᜀ(figure, ᜆ, aio);
            PathBuilder.ᜀ(figure, ᜆ, base.ᜄ);
            PathBuilder.ᜀ(figure);
            geometry.Figures.Add(figure);
            group.ᜀ().Add(geometry); groups[0] = group;

            // FINALISIEREN
            __n595c7b38217c1132528da2a7.ᜀ().ᜀ(groups);
        }
    }


    internal class MirroredOneFigureShape : PresetShapeBase
    {
        public MirroredOneFigureShape(NorvoZo.Drawing.Shape shape)
        {
            __n595c7b38217c1132528da2a7 = shape;
            __n595c7b38217c1132528da2a7.ᜀ().ᜀ().Clear();
            ᜪ = GeometryMath.ᜂ(25000.0);
            ᜫ = GeometryMath.ᜂ(25000.0);
            ᜬ = GeometryMath.ᜂ(25000.0);
            base.ᜁ(__n595c7b38217c1132528da2a7);
        }

        internal override void BuildGuides()
        {
            base.ᜀ(__n595c7b38217c1132528da2a7);
            // The constraints match those of the one-figure variant, except that the third
            // adjustment is limited by the whole remaining range instead of half of it.
            air = GeometryMath.ᜆ(0.0, ᜫ, 50000.0);
            ᜁ = GeometryMath.ᜀ(air, 2.0, 1.0);
            ᜂ = GeometryMath.ᜆ(0.0, ᜪ, ᜁ);
            ᜃ = GeometryMath.ᜁ(100000.0, 0.0, ᜁ);
            ᜄ = GeometryMath.ᜆ(0.0, ᜬ, ᜃ);
            ᜅ = GeometryMath.ᜀ(__n8e460346e8391531988bbcb9, ᜄ, 100000.0);
            ᜆ = GeometryMath.ᜀ(__n8e460346e8391531988bbcb9, air, 50000.0);
            ᜇ = GeometryMath.ᜁ(__n6235e2d6b703075f237d6e78, 0.0, ᜆ);
            ᜈ = GeometryMath.ᜁ(base.ᜄ, 0.0, ᜆ);
            ᜉ = GeometryMath.ᜀ(__n8e460346e8391531988bbcb9, air, 100000.0);
            ᜊ = GeometryMath.ᜁ(__n6235e2d6b703075f237d6e78, 0.0, ᜉ);
            ᜋ = GeometryMath.ᜁ(base.ᜄ, 0.0, ᜉ);
            ᜌ = GeometryMath.ᜀ(__n8e460346e8391531988bbcb9, ᜂ, 200000.0);
            ᜍ = GeometryMath.ᜁ(ᜊ, 0.0, ᜌ);
            ᜎ = GeometryMath.ᜁ(ᜊ, ᜌ, 0.0);
            ᜏ = GeometryMath.ᜁ(ᜋ, 0.0, ᜌ);
            ᜐ = GeometryMath.ᜁ(ᜋ, ᜌ, 0.0);
            // This guide gives the point where the stem meets the head; it divides by a guide
            // based on the shape size, so a zero-sized shape gives no usable value.
            ᜑ = GeometryMath.ᜀ(ᜌ, ᜅ, ᜉ);
            ais = GeometryMath.ᜂ(ᜅ, ᜎ, 2.0);
            ait = GeometryMath.ᜂ(ᜅ, ᜐ, 2.0);

            if (__n595c7b38217c1132528da2a7.ᜀ().ᜀ().Count == 0)
            {
                double extrusion = __n595c7b38217c1132528da2a7.ᜀ().ᜀ() != null &&
    __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ContainsKey("adj1") ? ᜪ : 25000;
                ShapeAdjustment handle1 = new AngleAdjustHandle(new ShapePoint(ᜍ / 12700.0, ᜏ / 12700.0, false), "Adj1",
                    0, ᜁ, extrusion, __n595c7b38217c1132528da2a7, true);
                handle1.ᜀ(25000); __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(handle1);
                extrusion = __n595c7b38217c1132528da2a7.ᜀ().ᜀ() != null &&
                    __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ContainsKey("adj2") ? ᜫ : 25000;
                ShapeAdjustment handle2 = new AdjustHandle2(new ShapePoint(ᜇ / 12700.0, __n956e6de7a9f35b6174829277 / 12700.0, false), "Adj2",
                    0, 50000.0, extrusion, __n595c7b38217c1132528da2a7, true);
                handle2.ᜀ(25000.0); __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(handle2);
                extrusion = __n595c7b38217c1132528da2a7.ᜀ().ᜀ() != null &&
                    __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ContainsKey("adj3") ? ᜬ : 25000;
                ShapeAdjustment handle3 = new AngleAdjustHandle(new ShapePoint(ᜍ / 12700.0, ᜅ / 12700.0, false), "Adj3",
                    0, ᜃ, extrusion, __n595c7b38217c1132528da2a7, false);
                handle3.ᜀ(25000.0); __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(handle3);
            }
            else
            {
                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(0).ᜀ().ᜀ().ᜁ(
                    new ShapePoint(ᜍ / 12700.0, ᜏ / 12700.0, false));
                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(1).ᜀ().ᜀ().ᜁ(
                    new ShapePoint(ᜇ / 12700.0, __n956e6de7a9f35b6174829277 / 12700.0, false));
                __n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(2).ᜀ().ᜀ().ᜁ(
                    new ShapePoint(ᜍ / 12700.0, ᜅ / 12700.0, false));
            }
            __n595c7b38217c1132528da2a7.ᜀ().ᜀ((Dictionary<string, string>)null);

            PathFigure figure; PathGeometry geometry; PathSegmentGroup group;
            PathSegmentGroup[] groups = new PathSegmentGroup[1];

            // GEOMETRIE 1
            geometry = new PathGeometry();
            figure = PathBuilder.ᜀ(); figure = PathBuilder.ᜀ();
            group = new PathSegmentGroup(true, SegmentKind.Normal);
            // The figure goes along the other axis from the one-figure variant, so the guides
            // built from the extents are used with their roles swapped.
            PathBuilder.ᜀ(figure, __ndaa8f60f065c43639695d66b, ᜋ, geometry, out figure);
            PathBuilder.ᜀ(figure, ᜅ, ᜈ);
            PathBuilder.ᜀ(figure, ᜅ, ᜏ);
            PathBuilder.ᜀ(figure, ᜍ, ᜏ);
            PathBuilder.ᜀ(figure, ᜍ, ᜅ);
            PathBuilder.ᜀ(figure, ᜇ, ᜅ);
            PathBuilder.ᜀ(figure, ᜊ, __n956e6de7a9f35b6174829277);
            PathBuilder.ᜀ(figure, __n6235e2d6b703075f237d6e78, ᜅ);
            PathBuilder.ᜀ(figure, ᜎ, ᜅ);
            PathBuilder.ᜀ(figure, ᜎ, ᜐ);
            PathBuilder.ᜀ(figure, ᜅ, ᜐ);
            PathBuilder.ᜀ(figure, ᜅ, base.ᜄ);
            PathBuilder.ᜀ(figure);
            geometry.Figures.Add(figure);
            group.ᜀ().Add(geometry); groups[0] = group;

            // FINALISIEREN
            __n595c7b38217c1132528da2a7.ᜀ().ᜀ(groups);
        }
    }

    internal class FixedOutlineShape : PresetShapeBase
    {
        /// <summary>
        /// No adjustment values are set and no handles are created, so this shape has a fixed
        /// outline that only scales with its bounds.
        /// </summary>
        public FixedOutlineShape(NorvoZo.Drawing.Shape shape)
        {
            __n595c7b38217c1132528da2a7 = shape;
            __n595c7b38217c1132528da2a7.ᜀ().ᜀ().Clear();
        }

        internal override void BuildGuides()
        {
            base.ᜀ(__n595c7b38217c1132528da2a7);
            // Each guide scales a fixed 21600-based coordinate by the shape's extent, e.g. with an
            // extent of 21600 the result equals the constant itself, and with 43200 it doubles.
            aiu = GeometryMath.ᜀ(ᜟ, 5022.0, 21600.0);
            ᜁ = GeometryMath.ᜀ(ᜟ, 8472.0, 21600.0);
            ᜂ = GeometryMath.ᜀ(ᜟ, 8757.0, 21600.0);
            ᜃ = GeometryMath.ᜀ(ᜟ, 10012.0, 21600.0);
            ᜄ = GeometryMath.ᜀ(ᜟ, 12860.0, 21600.0);
            ᜅ = GeometryMath.ᜀ(ᜟ, 13917.0, 21600.0);
            ᜆ = GeometryMath.ᜀ(ᜟ, 16577.0, 21600.0);
            ᜇ = GeometryMath.ᜀ(base.ᜈ, 3890.0, 21600.0);
            ᜈ = GeometryMath.ᜀ(base.ᜈ, 6080.0, 21600.0);
            ᜉ = GeometryMath.ᜀ(base.ᜈ, 7437.0, 21600.0);
            ᜊ = GeometryMath.ᜀ(base.ᜈ, 9705.0, 21600.0);
            ᜋ = GeometryMath.ᜀ(base.ᜈ, 12007.0, 21600.0);
            ᜌ = GeometryMath.ᜀ(base.ᜈ, 14277.0, 21600.0);
            ᜍ = GeometryMath.ᜀ(base.ᜈ, 14915.0, 21600.0);

            PathFigure figure; PathGeometry geometry; PathSegmentGroup group;
            PathSegmentGroup[] groups = new PathSegmentGroup[1];

            // GEOMETRIE 1
            geometry = new PathGeometry();
            figure = PathBuilder.ᜀ(); figure = PathBuilder.ᜀ();
            group = new PathSegmentGroup(true, SegmentKind.Normal);
            PathBuilder.ᜀ(figure, 8472.0, 0.0, geometry, out figure);
            // Path coordinates are in the 21600-unit design space; the guides above scale the same
            // constants by the shape size, so the two sets must stay in step when a vertex moves.
            PathBuilder.ᜀ(figure, 12860.0, 6080.0);
            PathBuilder.ᜀ(figure, 11050.0, 6797.0);
            PathBuilder.ᜀ(figure, 16577.0, 12007.0);
            PathBuilder.ᜀ(figure, 14767.0, 12877.0);
            PathBuilder.ᜀ(figure, 21600.0, 21600.0);
            PathBuilder.ᜀ(figure, 10012.0, 14915.0);
            PathBuilder.ᜀ(figure, 12222.0, 13987.0);
            PathBuilder.ᜀ(figure, 5022.0, 9705.0);
            PathBuilder.ᜀ(figure, 7602.0, 8382.0);
            PathBuilder.ᜀ(figure, 0.0, 3890.0);
            PathBuilder.ᜀ(figure);
            geometry.Figures.Add(figure);
            group.ᜀ().Add(geometry); groups[0] = group;

            // FINALISIEREN
            __n595c7b38217c1132528da2a7.ᜀ().ᜀ(groups);
        }
    }
}
