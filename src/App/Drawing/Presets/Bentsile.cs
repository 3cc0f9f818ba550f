using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;
using ShapeGeometry;
using System.Collections.Generic;
using System.Windows.Media;

namespace App.Drawing.Presets
{
    internal class ThreePathAdjustableShape : ShapeObject
    {
        private double aih, ᜁ, ᜂ, ᜃ, ᜄ, ᜅ, ᜆ, ᜇ, ᜈ, ᜉ, ᜊ, ᜋ, ᜌ, ᜍ, ᜎ, ᜏ, ᜐ, ᜑ, aii, aij, aik, ail, aim;
        public ThreePathAdjustableShape(NorvoZo.Drawing.Shape shape)
        {
            m_shShape = shape;
            m_shShape.GetGeometry().GetAdjustHandles().Clear();
            adj1 = Helper.FmlaLiteralValue(50000.0);
            adj2 = Helper.FmlaLiteralValue(25000.0);
            adj3 = Helper.FmlaLiteralValue(16667.0);
            base.SetLoadedAvLstValues(m_shShape);
        }

        internal override void CreateGraphicsPaths()
        {
            base.CreateBaseVariables(m_shShape);
            // The third adjustment is clamped to 0..33333 before anything else, because the clamp
            // range of the first adjustment depends on it.
            aih = Helper.FmlaPinTo(0.0, adj3, 33333.0);
            ᜁ = Helper.FmlaAddSubtract(100000.0, 0.0, aih);
            // The first adjustment cannot go above 100000 minus the third, so the two together
            // never exceed the full range.
            ᜂ = Helper.FmlaPinTo(0.0, adj1, ᜁ);
            ᜃ = Helper.FmlaAddSubtract(wd2, 0.0, wd32);
            ᜄ = Helper.FmlaMultiplyDivide(100000.0, ᜃ, ss);
            // The upper limit of the second adjustment comes from the ratio of the shape's sides,
            // so a shape with a different aspect ratio allows a different maximum.
            ᜅ = Helper.FmlaPinTo(0.0, adj2, ᜄ);
            ᜆ = Helper.FmlaMultiplyDivide(ss, ᜅ, 100000.0);
            ᜇ = Helper.FmlaAddSubtract(r, 0.0, ᜆ);
            ᜈ = Helper.FmlaMultiplyDivide(base.h, ᜂ, 200000.0);
            ᜉ = Helper.FmlaMultiplyDivide(base.h, aih, (-200000.0));
            ᜊ = Helper.FmlaAddSubtract(vc, ᜉ, ᜈ);
            ᜋ = Helper.FmlaAddSubtract(vc, ᜈ, ᜉ);
            ᜌ = Helper.FmlaAddSubtract(ᜊ, ᜈ, 0.0);
            ᜍ = Helper.FmlaAddSubtract(base.b, 0.0, ᜌ);
            ᜎ = Helper.FmlaMultiplyDivide(ᜌ, 2.0, 1.0);
            ᜏ = Helper.FmlaAddSubtract(base.b, 0.0, ᜎ);
            ᜐ = Helper.FmlaAddSubtract(ᜎ, 0.0, ᜊ);
            ᜑ = Helper.FmlaAddSubtract(base.b, 0.0, ᜐ);
            // The arc radius is scaled by the third adjustment over 400000; for example, a third
            // adjustment of 16667 gives about 4% of the reference dimension.
            aii = Helper.FmlaMultiplyDivide(aih, ss, 400000.0);
            aij = Helper.FmlaAddSubtract(base.hc, 0.0, wd32);
            aik = Helper.FmlaAddSubtract(base.hc, wd32, 0.0);
            ail = Helper.FmlaAddSubtract(ᜊ, aii, 0.0);
            aim = Helper.FmlaAddSubtract(ᜑ, 0.0, aii);

            // Handles are created only on the first build; later builds move the existing ones, so
            // indices 0, 1 and 2 must keep the order Adj1, Adj2, Adj3.
            if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
            {
                // A stored "adj1" value takes precedence over the preset default of 50000; with no
                // dictionary or no key, the default is used.
                double extrusion = m_shShape.GetGeometry().GetAdjustValues() != null &&
                    m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1") ? adj1 : 50000;
                // Handle positions are in EMU and are divided by 12700 to get points.
                AdjustObject handle1 = new AdjustHandle3(new AdjustPoint(ᜇ / 12700.0, ᜑ / 12700.0, false), "Adj1",
                    0, ᜁ, extrusion, m_shShape, true);
                // The same default is passed on as well, separate from the current value given to
                // the constructor, so the handle keeps a value to reset to.
                handle1.DefaultValue = 50000.0; m_shShape.GetGeometry().GetAdjustHandles().Add(handle1);

                extrusion = m_shShape.GetGeometry().GetAdjustValues() != null &&
                    m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj2") ? adj2 : 25000;
                AdjustObject handle2 = new AdjustHandle2(new AdjustPoint(ᜆ / 12700.0, t / 12700.0, false), "Adj2",
                    0, ᜄ, extrusion, m_shShape, false);
                handle2.DefaultValue = 25000.0; m_shShape.GetGeometry().GetAdjustHandles().Add(handle2);

                extrusion = m_shShape.GetGeometry().GetAdjustValues() != null &&
                    m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj3") ? adj3 : 16667;
                AdjustObject handle3 = new AdjustHandle3(new AdjustPoint(aik / 12700.0, ᜑ / 12700.0, false), "Adj3",
                    0, 33333.0, extrusion, m_shShape, false);
                handle3.DefaultValue = 16667.0; m_shShape.GetGeometry().GetAdjustHandles().Add(handle3);

            }
            else
            {
                // Each reposition uses the same guide pair as the matching constructor above; if
                // one changes and the other does not, a handle would jump after the first drag.
                m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(
                    new AdjustPoint(ᜇ / 12700.0, ᜑ / 12700.0, false));
                m_shShape.GetGeometry().GetAdjustHandles()[1].AdjustRectangle.Handle.SetPosition(
                    new AdjustPoint(ᜆ / 12700.0, t / 12700.0, false));
                m_shShape.GetGeometry().GetAdjustHandles()[2].AdjustRectangle.Handle.SetPosition(
                    new AdjustPoint(aik / 12700.0, ᜑ / 12700.0, false));
            }
            // The stored adjustment values are cleared only after they have been read, so later
            // builds take their values from the handles and the guides, not from the stored
            // dictionary.
            m_shShape.GetGeometry().SetAdjustValues(null);

            AdjustPoint point; PathFigure figure; ShapePath group; ShapePath[] groups = new ShapePath[3];
            PathGeometry geometry = new PathGeometry();

            // GEOMETRIE 1

            figure = DrawHelper.PathBegin(); figure = DrawHelper.PathBegin();
            group = new ShapePath(false, PathSegmentKind.Normal);
            point = DrawHelper.MoveTo(figure, l, ᜌ, geometry, out figure);
            point = DrawHelper.LnTo(figure, ᜆ, t);
            point = DrawHelper.LnTo(figure, ᜆ, ᜊ);
            point = DrawHelper.LnTo(figure, base.hc, ᜊ);
            // Each arc call takes the current point and returns the point where the arc ends, so
            // the calls cannot be reordered without moving where the next segment starts.
            point = DrawHelper.ArcTo(figure, wd32, aii, base._3cd4, base.cd2, point);
            // The sweep of -10800000 is half a turn in 60000ths of a degree, so the arc runs back
            // over 180 degrees.
            point = DrawHelper.ArcTo(figure, wd32, aii, base._3cd4, -10800000.0, point);
            point = DrawHelper.LnTo(figure, ᜇ, ᜑ);
            point = DrawHelper.LnTo(figure, ᜇ, ᜏ);
            point = DrawHelper.LnTo(figure, r, ᜍ);
            point = DrawHelper.LnTo(figure, ᜇ, base.b);
            point = DrawHelper.LnTo(figure, ᜇ, ᜋ);
            point = DrawHelper.LnTo(figure, base.hc, ᜋ);
            point = DrawHelper.ArcTo(figure, wd32, aii, base.cd4, base.cd4, point);
            point = DrawHelper.LnTo(figure, aij, ᜐ);
            point = DrawHelper.LnTo(figure, ᜆ, ᜐ);
            point = DrawHelper.LnTo(figure, ᜆ, ᜎ);
            DrawHelper.Close(figure); geometry.Figures.Add(figure);
            group.PathManager.Add(geometry); groups[0] = group;

            // GEOMETRIE 2
            geometry = new PathGeometry();
            figure = DrawHelper.PathBegin();

            // This layer is drawn with the DarkenLess kind, which shades the inner fold
            // differently from the main body below.
            group = new ShapePath(false, PathSegmentKind.DarkenLess);
            point = DrawHelper.MoveTo(figure, aik, ail, geometry, out figure);
            point = DrawHelper.ArcTo(figure, wd32, aii, 0.0, base.cd4, point);
            point = DrawHelper.ArcTo(figure, wd32, aii, base._3cd4, -10800000.0, point);
            point = DrawHelper.LnTo(figure, aik, ᜑ);
            DrawHelper.Close(figure); geometry.Figures.Add(figure);
            group.PathManager.Add(geometry); groups[1] = group;

            // GEOMETRIE 3
            geometry = new PathGeometry();
            figure = DrawHelper.PathBegin();

            // The outline layer repeats the body path and then adds two open figures; the first
            // constructor flag is true only here, so this is the layer whose stroke is drawn.
            group = new ShapePath(true, PathSegmentKind.None);
            point = DrawHelper.MoveTo(figure, l, ᜌ, geometry, out figure);
            point = DrawHelper.LnTo(figure, ᜆ, t);
            point = DrawHelper.LnTo(figure, ᜆ, ᜊ);
            point = DrawHelper.LnTo(figure, base.hc, ᜊ);
            point = DrawHelper.ArcTo(figure, wd32, aii, base._3cd4, base.cd2, point);
            point = DrawHelper.ArcTo(figure, wd32, aii, base._3cd4, -10800000.0, point);
            point = DrawHelper.LnTo(figure, ᜇ, ᜑ);
            point = DrawHelper.LnTo(figure, ᜇ, ᜏ);
            point = DrawHelper.LnTo(figure, r, ᜍ);
            point = DrawHelper.LnTo(figure, ᜇ, base.b);
            point = DrawHelper.LnTo(figure, ᜇ, ᜋ);
            point = DrawHelper.LnTo(figure, base.hc, ᜋ);
            point = DrawHelper.ArcTo(figure, wd32, aii, base.cd4, base.cd4, point);
            point = DrawHelper.LnTo(figure, aij, ᜐ);
            point = DrawHelper.LnTo(figure, ᜆ, ᜐ);
            point = DrawHelper.LnTo(figure, ᜆ, ᜎ);
            // Closing here and then starting new figures keeps the fold lines separate from the
            // body, so they are not joined into one closed polygon.
            DrawHelper.Close(figure);
            point = DrawHelper.MoveTo(figure, aik, ail, geometry, out figure);
            point = DrawHelper.LnTo(figure, aik, ᜑ);
            point = DrawHelper.MoveTo(figure, aij, aim, geometry, out figure);
            point = DrawHelper.LnTo(figure, aij, ᜐ);
            // The last open figure is added here with the others, so nothing more may be appended
            // to it afterward.
            geometry.Figures.Add(figure); group.PathManager.Add(geometry); groups[2] = group;

            // FINALISIEREN
            m_shShape.GetGeometry().SetPaths(groups);
        }
    }

    internal class OneFigureAdjustableShape : ShapeObject
    {
        private double ain, ᜁ, ᜂ, ᜃ, ᜄ, ᜅ, ᜆ, ᜇ, ᜈ, ᜉ, ᜊ, ᜋ, ᜌ, ᜍ, ᜎ, ᜏ, ᜐ, ᜑ, aio, aip, aiq;
        public OneFigureAdjustableShape(NorvoZo.Drawing.Shape shape)
        {
            m_shShape = shape;
            m_shShape.GetGeometry().GetAdjustHandles().Clear();
            adj1 = Helper.FmlaLiteralValue(25000.0);
            adj2 = Helper.FmlaLiteralValue(25000.0);
            adj3 = Helper.FmlaLiteralValue(25000.0);
            base.SetLoadedAvLstValues(m_shShape);
        }

        internal override void CreateGraphicsPaths()
        {
            base.CreateBaseVariables(m_shShape);
            // The second adjustment is clamped to 0..50000; twice its value then limits the first
            // adjustment, so the stem can never be wider than the head.
            ain = Helper.FmlaPinTo(0.0, adj2, 50000.0);
            ᜁ = Helper.FmlaMultiplyDivide(ain, 2.0, 1.0);
            ᜂ = Helper.FmlaPinTo(0.0, adj1, ᜁ);
            ᜃ = Helper.FmlaAddSubtract(100000.0, 0.0, ᜁ);
            // The upper limit of the third adjustment is half of what is left, for example (100000
            // - 50000) / 2 = 25000 with the default values.
            ᜄ = Helper.FmlaMultiplyDivide(ᜃ, 1.0, 2.0);
            ᜅ = Helper.FmlaPinTo(0.0, adj3, ᜄ);
            ᜆ = Helper.FmlaMultiplyDivide(ss, ᜅ, 100000.0);
            ᜇ = Helper.FmlaMultiplyDivide(ss, ain, 100000.0);
            ᜈ = Helper.FmlaAddSubtract(base.hc, 0.0, ᜇ);
            ᜉ = Helper.FmlaAddSubtract(base.hc, ᜇ, 0.0);
            ᜊ = Helper.FmlaMultiplyDivide(ss, ᜂ, 200000.0);
            ᜋ = Helper.FmlaAddSubtract(base.hc, 0.0, ᜊ);
            ᜌ = Helper.FmlaAddSubtract(base.hc, ᜊ, 0.0);
            ᜍ = Helper.FmlaAddSubtract(r, 0.0, ᜆ);
            ᜎ = Helper.FmlaMultiplyDivide(ss, ain, 50000.0);
            ᜏ = Helper.FmlaAddSubtract(base.b, 0.0, ᜎ);
            ᜐ = Helper.FmlaAddSubtract(base.b, 0.0, ᜇ);
            ᜑ = Helper.FmlaAddSubtract(ᜐ, 0.0, ᜊ);
            aio = Helper.FmlaAddSubtract(ᜐ, ᜊ, 0.0);
            // This guide scales the stem half-width so that it meets the slanted edge of the head;
            // a zero divisor guide would make it undefined.
            aip = Helper.FmlaMultiplyDivide(ᜊ, ᜆ, ᜇ);
            aiq = Helper.FmlaAddSubtract(r, 0.0, aip);

            // The handle order here is Adj1, Adj2, Adj3 as well, because repositioning in the
            // branch below goes by index.
            if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
            {
                double extrusion = m_shShape.GetGeometry().GetAdjustValues() != null &&
                    m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1") ? adj1 : 25000;
                AdjustObject handle1 = new AdjustHandle2(new AdjustPoint(ᜋ / 12700.0, ᜆ / 12700.0, false), "Adj1",
                    0, ᜁ, extrusion, m_shShape, true);
                handle1.DefaultValue = 25000; m_shShape.GetGeometry().GetAdjustHandles().Add(handle1);
                extrusion = m_shShape.GetGeometry().GetAdjustValues() != null &&
                    m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj2") ? adj2 : 25000;
                AdjustObject handle2 = new AdjustHandle2(new AdjustPoint(ᜈ / 12700.0, t / 12700.0, false), "Adj2",
                    0, 50000.0, extrusion, m_shShape, true);
                handle2.DefaultValue = 25000.0; m_shShape.GetGeometry().GetAdjustHandles().Add(handle2);
                extrusion = m_shShape.GetGeometry().GetAdjustValues() != null &&
                    m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj3") ? adj3 : 25000;
                AdjustObject handle3 = new AdjustHandle3(new AdjustPoint(r / 12700.0, ᜆ / 12700.0, false), "Adj3",
                    0, ᜄ, extrusion, m_shShape, false);
                handle3.DefaultValue = 25000.0; m_shShape.GetGeometry().GetAdjustHandles().Add(handle3);
            }
            else
            {
                m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(
                    new AdjustPoint(ᜋ / 12700.0, ᜆ / 12700.0, false));
                m_shShape.GetGeometry().GetAdjustHandles()[1].AdjustRectangle.Handle.SetPosition(
                    new AdjustPoint(ᜈ / 12700.0, t / 12700.0, false));
                m_shShape.GetGeometry().GetAdjustHandles()[2].AdjustRectangle.Handle.SetPosition(
                    new AdjustPoint(r / 12700.0, ᜆ / 12700.0, false));
            }
            m_shShape.GetGeometry().SetAdjustValues(null);

            PathFigure figure; PathGeometry geometry; ShapePath group;
            ShapePath[] groups = new ShapePath[1];

            // GEOMETRIE 1
            geometry = new PathGeometry();
            figure = DrawHelper.PathBegin(); figure = DrawHelper.PathBegin();
            group = new ShapePath(true, PathSegmentKind.Normal);
            // The outline is a single closed figure that starts at the left edge midline and goes
            // around clockwise; the vertex order must stay as it is, because the filled region
            // depends on it.
            DrawHelper.MoveTo(figure, l, ᜐ, geometry, out figure);
            DrawHelper.LnTo(figure, ᜆ, ᜏ);
            DrawHelper.LnTo(figure, ᜆ, ᜑ);
            DrawHelper.LnTo(figure, ᜋ, ᜑ);
            DrawHelper.LnTo(figure, ᜋ, ᜆ);
            DrawHelper.LnTo(figure, ᜈ, ᜆ);
            DrawHelper.LnTo(figure, base.hc, t);
            DrawHelper.LnTo(figure, ᜉ, ᜆ);
            DrawHelper.LnTo(figure, ᜌ, ᜆ);
            DrawHelper.LnTo(figure, ᜌ, ᜑ);
            DrawHelper.LnTo(figure, ᜍ, ᜑ);
            DrawHelper.LnTo(figure, ᜍ, ᜏ);
            DrawHelper.LnTo(figure, r, ᜐ);
            DrawHelper.LnTo(figure, ᜍ, base.b);
            DrawHelper.LnTo(figure, ᜍ, aio);
            DrawHelper.LnTo(figure, ᜆ, aio);
            DrawHelper.LnTo(figure, ᜆ, base.b);
            DrawHelper.Close(figure);
            geometry.Figures.Add(figure);
            group.PathManager.Add(geometry); groups[0] = group;

            // FINALISIEREN
            m_shShape.GetGeometry().SetPaths(groups);
        }
    }


    internal class MirroredOneFigureShape : ShapeObject
    {
        private double air, ᜁ, ᜂ, ᜃ, ᜄ, ᜅ, ᜆ, ᜇ, ᜈ, ᜉ, ᜊ, ᜋ, ᜌ, ᜍ, ᜎ, ᜏ, ᜐ, ᜑ, ais, ait;
        public MirroredOneFigureShape(NorvoZo.Drawing.Shape shape)
        {
            m_shShape = shape;
            m_shShape.GetGeometry().GetAdjustHandles().Clear();
            adj1 = Helper.FmlaLiteralValue(25000.0);
            adj2 = Helper.FmlaLiteralValue(25000.0);
            adj3 = Helper.FmlaLiteralValue(25000.0);
            base.SetLoadedAvLstValues(m_shShape);
        }

        internal override void CreateGraphicsPaths()
        {
            base.CreateBaseVariables(m_shShape);
            // The constraints match those of the one-figure variant, except that the third
            // adjustment is limited by the whole remaining range instead of half of it.
            air = Helper.FmlaPinTo(0.0, adj2, 50000.0);
            ᜁ = Helper.FmlaMultiplyDivide(air, 2.0, 1.0);
            ᜂ = Helper.FmlaPinTo(0.0, adj1, ᜁ);
            ᜃ = Helper.FmlaAddSubtract(100000.0, 0.0, ᜁ);
            ᜄ = Helper.FmlaPinTo(0.0, adj3, ᜃ);
            ᜅ = Helper.FmlaMultiplyDivide(ss, ᜄ, 100000.0);
            ᜆ = Helper.FmlaMultiplyDivide(ss, air, 50000.0);
            ᜇ = Helper.FmlaAddSubtract(r, 0.0, ᜆ);
            ᜈ = Helper.FmlaAddSubtract(base.b, 0.0, ᜆ);
            ᜉ = Helper.FmlaMultiplyDivide(ss, air, 100000.0);
            ᜊ = Helper.FmlaAddSubtract(r, 0.0, ᜉ);
            ᜋ = Helper.FmlaAddSubtract(base.b, 0.0, ᜉ);
            ᜌ = Helper.FmlaMultiplyDivide(ss, ᜂ, 200000.0);
            ᜍ = Helper.FmlaAddSubtract(ᜊ, 0.0, ᜌ);
            ᜎ = Helper.FmlaAddSubtract(ᜊ, ᜌ, 0.0);
            ᜏ = Helper.FmlaAddSubtract(ᜋ, 0.0, ᜌ);
            ᜐ = Helper.FmlaAddSubtract(ᜋ, ᜌ, 0.0);
            // This guide gives the point where the stem meets the head; it divides by a guide
            // based on the shape size, so a zero-sized shape gives no usable value.
            ᜑ = Helper.FmlaMultiplyDivide(ᜌ, ᜅ, ᜉ);
            ais = Helper.FmlaAddDivide(ᜅ, ᜎ, 2.0);
            ait = Helper.FmlaAddDivide(ᜅ, ᜐ, 2.0);

            if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
            {
                double extrusion = m_shShape.GetGeometry().GetAdjustValues() != null &&
    m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1") ? adj1 : 25000;
                AdjustObject handle1 = new AdjustHandle3(new AdjustPoint(ᜍ / 12700.0, ᜏ / 12700.0, false), "Adj1",
                    0, ᜁ, extrusion, m_shShape, true);
                handle1.DefaultValue = 25000; m_shShape.GetGeometry().GetAdjustHandles().Add(handle1);
                extrusion = m_shShape.GetGeometry().GetAdjustValues() != null &&
                    m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj2") ? adj2 : 25000;
                AdjustObject handle2 = new AdjustHandle2(new AdjustPoint(ᜇ / 12700.0, t / 12700.0, false), "Adj2",
                    0, 50000.0, extrusion, m_shShape, true);
                handle2.DefaultValue = 25000.0; m_shShape.GetGeometry().GetAdjustHandles().Add(handle2);
                extrusion = m_shShape.GetGeometry().GetAdjustValues() != null &&
                    m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj3") ? adj3 : 25000;
                AdjustObject handle3 = new AdjustHandle3(new AdjustPoint(ᜍ / 12700.0, ᜅ / 12700.0, false), "Adj3",
                    0, ᜃ, extrusion, m_shShape, false);
                handle3.DefaultValue = 25000.0; m_shShape.GetGeometry().GetAdjustHandles().Add(handle3);
            }
            else
            {
                m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(
                    new AdjustPoint(ᜍ / 12700.0, ᜏ / 12700.0, false));
                m_shShape.GetGeometry().GetAdjustHandles()[1].AdjustRectangle.Handle.SetPosition(
                    new AdjustPoint(ᜇ / 12700.0, t / 12700.0, false));
                m_shShape.GetGeometry().GetAdjustHandles()[2].AdjustRectangle.Handle.SetPosition(
                    new AdjustPoint(ᜍ / 12700.0, ᜅ / 12700.0, false));
            }
            m_shShape.GetGeometry().SetAdjustValues(null);

            PathFigure figure; PathGeometry geometry; ShapePath group;
            ShapePath[] groups = new ShapePath[1];

            // GEOMETRIE 1
            geometry = new PathGeometry();
            figure = DrawHelper.PathBegin(); figure = DrawHelper.PathBegin();
            group = new ShapePath(true, PathSegmentKind.Normal);
            // The figure goes along the other axis from the one-figure variant, so the guides
            // built from the extents are used with their roles swapped.
            DrawHelper.MoveTo(figure, l, ᜋ, geometry, out figure);
            DrawHelper.LnTo(figure, ᜅ, ᜈ);
            DrawHelper.LnTo(figure, ᜅ, ᜏ);
            DrawHelper.LnTo(figure, ᜍ, ᜏ);
            DrawHelper.LnTo(figure, ᜍ, ᜅ);
            DrawHelper.LnTo(figure, ᜇ, ᜅ);
            DrawHelper.LnTo(figure, ᜊ, t);
            DrawHelper.LnTo(figure, r, ᜅ);
            DrawHelper.LnTo(figure, ᜎ, ᜅ);
            DrawHelper.LnTo(figure, ᜎ, ᜐ);
            DrawHelper.LnTo(figure, ᜅ, ᜐ);
            DrawHelper.LnTo(figure, ᜅ, base.b);
            DrawHelper.Close(figure);
            geometry.Figures.Add(figure);
            group.PathManager.Add(geometry); groups[0] = group;

            // FINALISIEREN
            m_shShape.GetGeometry().SetPaths(groups);
        }
    }

    internal class FixedOutlineShape : ShapeObject
    {
        private double aiu, ᜁ, ᜂ, ᜃ, ᜄ, ᜅ, ᜆ, ᜇ, ᜈ, ᜉ, ᜊ, ᜋ, ᜌ, ᜍ;
        /// <summary>
        /// No adjustment values are set and no handles are created, so this shape has a fixed
        /// outline that only scales with its bounds.
        /// </summary>
        public FixedOutlineShape(NorvoZo.Drawing.Shape shape)
        {
            m_shShape = shape;
            m_shShape.GetGeometry().GetAdjustHandles().Clear();
        }

        internal override void CreateGraphicsPaths()
        {
            base.CreateBaseVariables(m_shShape);
            // Each guide scales a fixed 21600-based coordinate by the shape's extent, e.g. with an
            // extent of 21600 the result equals the constant itself, and with 43200 it doubles.
            aiu = Helper.FmlaMultiplyDivide(w, 5022.0, 21600.0);
            ᜁ = Helper.FmlaMultiplyDivide(w, 8472.0, 21600.0);
            ᜂ = Helper.FmlaMultiplyDivide(w, 8757.0, 21600.0);
            ᜃ = Helper.FmlaMultiplyDivide(w, 10012.0, 21600.0);
            ᜄ = Helper.FmlaMultiplyDivide(w, 12860.0, 21600.0);
            ᜅ = Helper.FmlaMultiplyDivide(w, 13917.0, 21600.0);
            ᜆ = Helper.FmlaMultiplyDivide(w, 16577.0, 21600.0);
            ᜇ = Helper.FmlaMultiplyDivide(base.h, 3890.0, 21600.0);
            ᜈ = Helper.FmlaMultiplyDivide(base.h, 6080.0, 21600.0);
            ᜉ = Helper.FmlaMultiplyDivide(base.h, 7437.0, 21600.0);
            ᜊ = Helper.FmlaMultiplyDivide(base.h, 9705.0, 21600.0);
            ᜋ = Helper.FmlaMultiplyDivide(base.h, 12007.0, 21600.0);
            ᜌ = Helper.FmlaMultiplyDivide(base.h, 14277.0, 21600.0);
            ᜍ = Helper.FmlaMultiplyDivide(base.h, 14915.0, 21600.0);

            PathFigure figure; PathGeometry geometry; ShapePath group;
            ShapePath[] groups = new ShapePath[1];

            // GEOMETRIE 1
            geometry = new PathGeometry();
            figure = DrawHelper.PathBegin(); figure = DrawHelper.PathBegin();
            group = new ShapePath(true, PathSegmentKind.Normal);
            DrawHelper.MoveTo(figure, 8472.0, 0.0, geometry, out figure);
            // Path coordinates are in the 21600-unit design space; the guides above scale the same
            // constants by the shape size, so the two sets must stay in step when a vertex moves.
            DrawHelper.LnTo(figure, 12860.0, 6080.0);
            DrawHelper.LnTo(figure, 11050.0, 6797.0);
            DrawHelper.LnTo(figure, 16577.0, 12007.0);
            DrawHelper.LnTo(figure, 14767.0, 12877.0);
            DrawHelper.LnTo(figure, 21600.0, 21600.0);
            DrawHelper.LnTo(figure, 10012.0, 14915.0);
            DrawHelper.LnTo(figure, 12222.0, 13987.0);
            DrawHelper.LnTo(figure, 5022.0, 9705.0);
            DrawHelper.LnTo(figure, 7602.0, 8382.0);
            DrawHelper.LnTo(figure, 0.0, 3890.0);
            DrawHelper.Close(figure);
            geometry.Figures.Add(figure);
            group.PathManager.Add(geometry); groups[0] = group;

            // FINALISIEREN
            m_shShape.GetGeometry().SetPaths(groups);
        }
    }
}
