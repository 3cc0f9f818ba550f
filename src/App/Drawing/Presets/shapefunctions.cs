using System.Collections.Generic;
using System.Windows.Media;

namespace App.Drawing.Presets
{
    internal partial class QuadrantPreset : PresetShapeBase
    {
        public QuadrantPreset(NorvoZo.Drawing.Shape shape)
        {
            this.Tvar = shape;
            this.Tvar.DrawingParamatrs().MbList().Clear();
            // The default adjustment is 25000, which is a quarter of the 100000 full scale.
            this.defaultAdjust = GeometryMath.Constant(25000);
            this.UpdateComponent((shape));
        }

        internal override void Apply()
        {
            this.AktualizaceKomponentu(this.Tvar);
            // The adjustment is clamped to 0..100000, so the bevel can never be deeper than the
            // shorter side. With 25000 and ss = 400, x1 = 400 * 25000 / 100000 = 100.
            this.pinnedAdjust = GeometryMath.Pin(0, this.defaultAdjust, 100000);
            // x1 is the bevel depth, measured from the left and top edges. x2 and y2 mirror it
            // from the right and bottom edges, giving the inner rectangle (x1..x2, x1..y2).
            this.x1 = GeometryMath.MultiplyDivide(this.ss, this.pinnedAdjust, 100000);
            this.y2 = GeometryMath.AddSubtract(this.b, 0, this.x1);
            this.y3 = GeometryMath.MultiplyDivide(this.y2, 1, 2);
            this.y4 = GeometryMath.AddDivide(this.x1, this.b, 2);
            this.x2 = GeometryMath.AddSubtract(this.r, 0, this.x1);
            this.x3 = GeometryMath.MultiplyDivide(this.x2, 1, 2);
            this.x4 = GeometryMath.AddDivide(this.x1, this.r, 2);

            if (this.Tvar.DrawingParamatrs().MbList().Count == 0)
            {
                // When the reference rectangle carries an "adj" entry the stored defaultAdjust
                // seeds the handle, otherwise the preset value 25000 does, so a loaded shape keeps
                // its saved bevel depth.
                var y = (this.Tvar.DrawingParamatrs().ReferenceRectangle() != null) &&
                           (this.Tvar.DrawingParamatrs().ReferenceRectangle().ContainsKey("adj"))
                    ? this.defaultAdjust
                            : 25000;
                // Handle limits are 0..100000, matching the Pin range used for the bevel depth.
                ShapeAdjustment fk = new AngleAdjustHandle(
                        new ShapePoint(this.l / 12700.0, this.x1 / 12700.0, false), "Adj", 0, 100000, y, Tvar,
                        false);
                fk.SetDefaultValue(25000);
                this.Tvar.DrawingParamatrs().MbList().Add(fk);
            }
            else
            {
                // The handle already exists from an earlier Apply, so only its position is moved
                // to follow the new bevel depth; its value and limits are left as they were.
                this.Tvar.DrawingParamatrs().MbList().GetItem(0).Vrstva().Adjustment()
                    .SetSouradnice((new ShapePoint(this.l / 12700.0, this.x1 / 12700.0, false)));
            }

            // Clearing the reference rectangle after the handles are built means later Apply calls
            // skip the "adj" lookup and rely on the handle list instead, so this must stay after
            // both branches above.
            this.Tvar.DrawingParamatrs().SetReferenceRectangle(null);
            PathFigure pf;
            PathSegmentGroup dp;
            // There are four groups: the lighter bottom-left face, the darker right face, the
            // slightly darker top face and the unshaded outline. The outline is last so it draws
            // over the faces.
            PathSegmentGroup[] d = new PathSegmentGroup[4];
            PathGeometry pg = new PathGeometry();
            pf = PathBuilder.CreatePathFigure();
            pf = PathBuilder.CreatePathFigure();
            dp = new PathSegmentGroup(false, SegmentKind.Lighten);
            // The out overload starts the figure at the first point and attaches it to pg, and the
            // plain overloads below append to that same figure.
            PathBuilder.LineTo(pf, this.l, this.x1, pg, out pf);
            PathBuilder.LineTo(pf, this.x2, this.x1);
            PathBuilder.LineTo(pf, this.x2, this.b);
            PathBuilder.LineTo(pf, this.l, this.b);
            PathBuilder.Close(pf);
            pg.Figures.Add(pf);
            ((List<object>)dp.DParray()).Add(pg);
            d[0] = dp;
            pg = new PathGeometry();
            pf = PathBuilder.CreatePathFigure();
            dp = new PathSegmentGroup(false, SegmentKind.Darken);
            PathBuilder.LineTo(pf, this.x2, this.x1, pg, out pf);
            PathBuilder.LineTo(pf, this.r, this.t);
            PathBuilder.LineTo(pf, this.r, this.y2);
            PathBuilder.LineTo(pf, this.x2, this.b);
            PathBuilder.Close(pf);
            pg.Figures.Add(pf);
            ((List<object>)dp.DParray()).Add(pg);
            d[1] = dp;
            pg = new PathGeometry();
            pf = PathBuilder.CreatePathFigure();
            dp = new PathSegmentGroup(false, SegmentKind.DarkenLess);
            PathBuilder.LineTo(pf, this.l, this.x1, pg, out pf);
            PathBuilder.LineTo(pf, this.x1, this.t);
            PathBuilder.LineTo(pf, this.r, this.t);
            PathBuilder.LineTo(pf, this.x2, this.x1);
            PathBuilder.Close(pf);
            pg.Figures.Add(pf);
            ((List<object>)dp.DParray()).Add(pg);
            d[2] = dp;
            pg = new PathGeometry();
            pf = PathBuilder.CreatePathFigure();
            // Only the outline group passes true, while the three shading groups pass false.
            dp = new PathSegmentGroup(true, SegmentKind.Normal);
            PathBuilder.LineTo(pf, this.l, this.x1, pg, out pf);
            PathBuilder.LineTo(pf, this.x1, this.t);
            PathBuilder.LineTo(pf, this.r, this.t);
            PathBuilder.LineTo(pf, this.r, this.y2);
            PathBuilder.LineTo(pf, this.x2, this.b);
            PathBuilder.LineTo(pf, this.l, this.b);
            PathBuilder.Close(pf);
            // The outline figure is closed first, then the inner bevel edges are drawn as extra
            // open strokes on the same geometry so they show on top of the shaded faces.
            PathBuilder.LineTo(pf, this.l, this.x1, pg, out pf);
            PathBuilder.LineTo(pf, this.x2, this.x1);
            PathBuilder.LineTo(pf, this.r, this.t);
            PathBuilder.LineTo(pf, this.x2, this.x1, pg, out pf);
            PathBuilder.LineTo(pf, this.x2, this.b);
            pg.Figures.Add(pf);
            ((List<object>)dp.DParray()).Add(pg);
            d[3] = dp;
            pg = new PathGeometry();
            // The whole array replaces the shape's drawing groups, so every slot must be filled
            // before this call.
            this.Tvar.DrawingParamatrs().SetDPtvary(d);
        }
    }

    internal class FixedPathPreset : PresetShapeBase
    {
        public FixedPathPreset(NorvoZo.Drawing.Shape shape)
        {
            this.Tvar = shape;
            this.Tvar.DrawingParamatrs().MbList().Clear();
        }

        internal override void Apply()
        {
            this.AktualizaceKomponentu(this.Tvar);
            PathFigure pf;
            // A single unshaded group holds the connector, so no handles are created for this
            // shape.
            PathSegmentGroup[] d = new PathSegmentGroup[1];
            PathGeometry pg = new PathGeometry();
            pf = PathBuilder.CreatePathFigure();
            pf = PathBuilder.CreatePathFigure();
            PathSegmentGroup dp = new PathSegmentGroup(true, SegmentKind.Normal);
            PathBuilder.LineTo(pf, this.l, this.t, pg, out pf);
            // Without adjustments the curve runs from the top-left to the bottom-right corner,
            // bending through the top-middle and right-middle control points.
            this.bezierPoint1 = new ShapePoint(this.wd2, this.t, true);
            this.bezierPoint2 = new ShapePoint(this.r, this.hd2, true);
            this.bezierPoint3 = new ShapePoint(this.r, this.b, true);
            PathBuilder.BezierTo(pf, this.bezierPoint1, this.bezierPoint2, this.bezierPoint3);
            pg.Figures.Add(pf);
            ((List<object>)dp.DParray()).Add(pg);
            d[0] = dp;
            pg = new PathGeometry();
            this.Tvar.DrawingParamatrs().SetDPtvary(d);
        }
    }

    internal partial class OneAdjustPreset : PresetShapeBase
    {
        public OneAdjustPreset(NorvoZo.Drawing.Shape shape)
        {
            this.Tvar = shape;
            this.Tvar.DrawingParamatrs().MbList().Clear();
            // The default of 50000 puts the bend at mid-width.
            this.defaultAdjust = GeometryMath.Constant(50000);
            this.UpdateComponent((shape));
        }

        internal override void Apply()
        {
            this.AktualizaceKomponentu(this.Tvar);
            // x1 is the bend position as a fraction of width in 1/100000 units. With w = 1000 and
            // adjust 50000, x1 = 500, x2 = 250, x3 = 750 and y3 = 750 if h = 1000.
            this.x1 = GeometryMath.MultiplyDivide(this.w, this.defaultAdjust, 100000);
            this.x2 = GeometryMath.AddDivide(this.l, this.x1, 2);
            this.x3 = GeometryMath.AddDivide(this.r, this.x1, 2);
            this.y3 = GeometryMath.MultiplyDivide(this.h, 3, 4);

            if (this.Tvar.DrawingParamatrs().MbList().Count == 0)
            {
                var y = (this.Tvar.DrawingParamatrs().ReferenceRectangle() != null) &&
                           (this.Tvar.DrawingParamatrs().ReferenceRectangle().ContainsKey("adj1"))
                    ? this.defaultAdjust
                            : 50000;
                // Limits span the full Int32 range, so the handle can be dragged past either end
                // and the curve overshoots the bounding box.
                ShapeAdjustment fk = new AdjustHandle2(
                        new ShapePoint(this.x1 / 12700.0, this.vc / 12700.0, false), "Adj1", -2147483647.0,
                        2147483647.0, y, Tvar, false);
                fk.SetDefaultValue(50000);
                this.Tvar.DrawingParamatrs().MbList().Add(fk);
            }
            else
            {
                this.Tvar.DrawingParamatrs().MbList().GetItem(0).Vrstva().Adjustment()
                    .SetSouradnice((new ShapePoint(this.x1 / 12700.0, this.vc / 12700.0, false)));
            }

            this.Tvar.DrawingParamatrs().SetReferenceRectangle(null);
            PathFigure pf;
            PathSegmentGroup[] d = new PathSegmentGroup[1];
            PathGeometry pg = new PathGeometry();
            pf = PathBuilder.CreatePathFigure();
            pf = PathBuilder.CreatePathFigure();
            PathSegmentGroup dp = new PathSegmentGroup(true, SegmentKind.Normal);
            // The path starts at the top-left and ends at the bottom-right. The two curves meet at
            // (x1, vc) with vertical tangents, giving an S shape whose middle moves with the
            // handle.
            PathBuilder.LineTo(pf, this.l, this.t, pg, out pf);
            // Each control point sits halfway between an end and x1, which keeps the curve smooth
            // through the midpoint.
            this.bezierPoint1 = new ShapePoint(this.x2, this.t, true);
            this.bezierPoint2 = new ShapePoint(this.x1, this.hd4, true);
            this.bezierPoint3 = new ShapePoint(this.x1, this.vc, true);
            PathBuilder.BezierTo(pf, this.bezierPoint1, this.bezierPoint2, this.bezierPoint3);
            this.bezierPoint1 = new ShapePoint(this.x1, this.y3, true);
            this.bezierPoint2 = new ShapePoint(this.x3, this.b, true);
            this.bezierPoint3 = new ShapePoint(this.r, this.b, true);
            PathBuilder.BezierTo(pf, this.bezierPoint1, this.bezierPoint2, this.bezierPoint3);
            pg.Figures.Add(pf);
            ((List<object>)dp.DParray()).Add(pg);
            d[0] = dp;
            pg = new PathGeometry();
            this.Tvar.DrawingParamatrs().SetDPtvary(d);
        }
    }

    internal partial class TwoAdjustPreset : PresetShapeBase
    {
        public TwoAdjustPreset(NorvoZo.Drawing.Shape shape)
        {
            this.Tvar = shape;
            this.Tvar.DrawingParamatrs().MbList().Clear();
            this.defaultAdjust1 = GeometryMath.Constant(50000);
            this.defaultAdjust2 = GeometryMath.Constant(50000);
            this.UpdateComponent((shape));
        }

        internal override void Apply()
        {
            this.AktualizaceKomponentu(this.Tvar);
            // Adj1 sets the horizontal bend x1 and Adj2 sets the vertical level y4, both as
            // fractions of the size in 1/100000 units. With w = h = 1000 at the defaults, x1 =
            // 500, y4 = 500, y1 = 250 and x3 = 750.
            this.x1 = GeometryMath.MultiplyDivide(this.w, this.defaultAdjust1, 100000);
            this.x2 = GeometryMath.AddDivide(this.l, this.x1, 2);
            this.x3 = GeometryMath.AddDivide(this.r, this.x1, 2);
            this.x4 = GeometryMath.AddDivide(this.x1, this.x3, 2);
            this.x5 = GeometryMath.AddDivide(this.x3, this.r, 2);
            this.y4 = GeometryMath.MultiplyDivide(this.h, this.defaultAdjust2, 100000);
            this.y1 = GeometryMath.AddDivide(this.t, this.y4, 2);
            this.y2 = GeometryMath.AddDivide(this.t, this.y1, 2);
            this.y3 = GeometryMath.AddDivide(this.y1, this.y4, 2);
            this.y5 = GeometryMath.AddDivide(this.b, this.y4, 2);

            if (this.Tvar.DrawingParamatrs().MbList().Count == 0)
            {
                var y = (this.Tvar.DrawingParamatrs().ReferenceRectangle() != null) &&
                           (this.Tvar.DrawingParamatrs().ReferenceRectangle().ContainsKey("adj1"))
                    ? this.defaultAdjust1
                            : 50000;
                // Handles are added in the order Adj1, Adj2, and the else branch reaches them by
                // index 0 and 1, so that order must match.
                ShapeAdjustment fk = new AdjustHandle2(
                        new ShapePoint(this.x1 / 12700.0, this.y1 / 12700.0, false), "Adj1", -2147483647.0,
                        2147483647.0, y, Tvar, false);
                fk.SetDefaultValue(50000);
                this.Tvar.DrawingParamatrs().MbList().Add(fk);
                y = (this.Tvar.DrawingParamatrs().ReferenceRectangle() != null) &&
                       (this.Tvar.DrawingParamatrs().ReferenceRectangle().ContainsKey("adj2"))
                    ? this.defaultAdjust2
                        : 50000;
                // The second handle sits at the midpoint (x3, y4) of the horizontal run.
                fk = new AngleAdjustHandle(
                        new ShapePoint(this.x3 / 12700.0, this.y4 / 12700.0, false), "Adj2", -2147483647.0,
                        2147483647.0, y, Tvar, false);
                fk.SetDefaultValue(50000);
                this.Tvar.DrawingParamatrs().MbList().Add(fk);
            }
            else
            {
                this.Tvar.DrawingParamatrs().MbList().GetItem(0).Vrstva().Adjustment()
                    .SetSouradnice((new ShapePoint(this.x1 / 12700.0, this.y1 / 12700.0, false)));
                this.Tvar.DrawingParamatrs().MbList().GetItem(1).Vrstva().Adjustment()
                    .SetSouradnice((new ShapePoint(this.x3 / 12700.0, this.y4 / 12700.0, false)));
            }

            this.Tvar.DrawingParamatrs().SetReferenceRectangle(null);
            PathFigure pf;
            PathSegmentGroup[] d = new PathSegmentGroup[1];
            PathGeometry pg = new PathGeometry();
            pf = PathBuilder.CreatePathFigure();
            pf = PathBuilder.CreatePathFigure();
            PathSegmentGroup dp = new PathSegmentGroup(true, SegmentKind.Normal);
            // Three curves are drawn: down to (x1, y1), across to (x3, y4), then down to the
            // bottom-right corner. Each joint is an end point whose neighbouring control points
            // line up, so the line stays smooth.
            PathBuilder.LineTo(pf, this.l, this.t, pg, out pf);
            this.bezierPoint1 = new ShapePoint(this.x2, this.t, true);
            this.bezierPoint2 = new ShapePoint(this.x1, this.y2, true);
            this.bezierPoint3 = new ShapePoint(this.x1, this.y1, true);
            PathBuilder.BezierTo(pf, this.bezierPoint1, this.bezierPoint2, this.bezierPoint3);
            this.bezierPoint1 = new ShapePoint(this.x1, this.y3, true);
            this.bezierPoint2 = new ShapePoint(this.x4, this.y4, true);
            this.bezierPoint3 = new ShapePoint(this.x3, this.y4, true);
            PathBuilder.BezierTo(pf, this.bezierPoint1, this.bezierPoint2, this.bezierPoint3);
            this.bezierPoint1 = new ShapePoint(this.x5, this.y4, true);
            this.bezierPoint2 = new ShapePoint(this.r, this.y5, true);
            this.bezierPoint3 = new ShapePoint(this.r, this.b, true);
            PathBuilder.BezierTo(pf, this.bezierPoint1, this.bezierPoint2, this.bezierPoint3);
            pg.Figures.Add(pf);
            ((List<object>)dp.DParray()).Add(pg);
            d[0] = dp;
            pg = new PathGeometry();
            this.Tvar.DrawingParamatrs().SetDPtvary(d);
        }
    }

    internal partial class ThreeAdjustPreset : PresetShapeBase
    {
        public ThreeAdjustPreset(NorvoZo.Drawing.Shape shape)
        {
            this.Tvar = shape;
            this.Tvar.DrawingParamatrs().MbList().Clear();
            this.defaultAdjust1 = GeometryMath.Constant(50000);
            this.defaultAdjust2 = GeometryMath.Constant(50000);
            this.defaultAdjust3 = GeometryMath.Constant(50000);
            this.UpdateComponent((shape));
        }

        internal override void Apply()
        {
            this.AktualizaceKomponentu(this.Tvar);
            // Adj1 and Adj3 set the two vertical bends x1 and x3, and Adj2 sets the level y4
            // between them. x2 is their midpoint, where the Adj2 handle sits. With w = 1000 and
            // Adj1 = 30000, Adj3 = 70000, x2 = 500.
            this.x1 = GeometryMath.MultiplyDivide(this.w, this.defaultAdjust1, 100000);
            this.x3 = GeometryMath.MultiplyDivide(this.w, this.defaultAdjust3, 100000);
            this.x2 = GeometryMath.AddDivide(this.x1, this.x3, 2);
            this.x4 = GeometryMath.AddDivide(this.l, this.x1, 2);
            this.x5 = GeometryMath.AddDivide(this.x1, this.x2, 2);
            this.x6 = GeometryMath.AddDivide(this.x3, this.x2, 2);
            this.x7 = GeometryMath.AddDivide(this.x3, this.r, 2);
            this.y4 = GeometryMath.MultiplyDivide(this.h, this.defaultAdjust2, 100000);
            this.y1 = GeometryMath.AddDivide(this.t, this.y4, 2);
            this.y2 = GeometryMath.AddDivide(this.t, this.y1, 2);
            this.y3 = GeometryMath.AddDivide(this.y1, this.y4, 2);
            this.y5 = GeometryMath.AddDivide(this.b, this.y4, 2);
            // y6 and y7 split the lower half around y5 and are used only as control points.
            this.y6 = GeometryMath.AddDivide(this.y5, this.y4, 2);
            this.y7 = GeometryMath.AddDivide(this.y5, this.b, 2);

            if (this.Tvar.DrawingParamatrs().MbList().Count == 0)
            {
                var y = (this.Tvar.DrawingParamatrs().ReferenceRectangle() != null) &&
                           (this.Tvar.DrawingParamatrs().ReferenceRectangle().ContainsKey("adj1"))
                    ? this.defaultAdjust1
                            : 50000;
                // The three handles are added as Adj1, Adj2, Adj3, and the else branch updates
                // them by index 0 to 2, so the order is fixed.
                ShapeAdjustment fk = new AdjustHandle2(
                        new ShapePoint(this.x1 / 12700.0, this.y1 / 12700.0, false), "Adj1", -2147483647.0,
                        2147483647.0, y, Tvar, false);
                fk.SetDefaultValue(50000);
                this.Tvar.DrawingParamatrs().MbList().Add(fk);
                y = (this.Tvar.DrawingParamatrs().ReferenceRectangle() != null) &&
                       (this.Tvar.DrawingParamatrs().ReferenceRectangle().ContainsKey("adj2"))
                    ? this.defaultAdjust2
                        : 50000;
                fk = new AngleAdjustHandle(
                        new ShapePoint(this.x2 / 12700.0, this.y4 / 12700.0, false), "Adj2", -2147483647.0,
                        2147483647.0, y, Tvar, false);
                fk.SetDefaultValue(50000);
                this.Tvar.DrawingParamatrs().MbList().Add(fk);
                y = (this.Tvar.DrawingParamatrs().ReferenceRectangle() != null) &&
                       (this.Tvar.DrawingParamatrs().ReferenceRectangle().ContainsKey("adj3"))
                    ? this.defaultAdjust3
                        : 50000;
                // The third handle rides at (x3, y5), halfway between y4 and the bottom, so it
                // follows both the Adj2 and Adj3 values.
                fk = new AdjustHandle2(
                        new ShapePoint(this.x3 / 12700.0, this.y5 / 12700.0, false), "Adj3", -2147483647.0,
                        2147483647.0, y, Tvar, false);
                fk.SetDefaultValue(50000);
                this.Tvar.DrawingParamatrs().MbList().Add(fk);
            }
            else
            {
                this.Tvar.DrawingParamatrs().MbList().GetItem(0).Vrstva().Adjustment()
                    .SetSouradnice((new ShapePoint(this.x1 / 12700.0, this.y1 / 12700.0, false)));
                this.Tvar.DrawingParamatrs().MbList().GetItem(1).Vrstva().Adjustment()
                    .SetSouradnice((new ShapePoint(this.x2 / 12700.0, this.y4 / 12700.0, false)));
                this.Tvar.DrawingParamatrs().MbList().GetItem(2).Vrstva().Adjustment()
                    .SetSouradnice((new ShapePoint(this.x3 / 12700.0, this.y5 / 12700.0, false)));
            }

            this.Tvar.DrawingParamatrs().SetReferenceRectangle(null);
            PathFigure pf;
            PathSegmentGroup[] d = new PathSegmentGroup[1];
            PathGeometry pg = new PathGeometry();
            pf = PathBuilder.CreatePathFigure();
            pf = PathBuilder.CreatePathFigure();
            PathSegmentGroup dp = new PathSegmentGroup(true, SegmentKind.Normal);
            // Four curves pass through (x1, y1), (x2, y4) and (x3, y5) before ending at the
            // bottom-right. The control points on either side of each joint share its x or y so
            // the tangents match.
            PathBuilder.LineTo(pf, this.l, this.t, pg, out pf);
            this.bezierPoint1 = new ShapePoint(this.x4, this.t, true);
            this.bezierPoint2 = new ShapePoint(this.x1, this.y2, true);
            this.bezierPoint3 = new ShapePoint(this.x1, this.y1, true);
            PathBuilder.BezierTo(pf, this.bezierPoint1, this.bezierPoint2, this.bezierPoint3);
            this.bezierPoint1 = new ShapePoint(this.x1, this.y3, true);
            this.bezierPoint2 = new ShapePoint(this.x5, this.y4, true);
            this.bezierPoint3 = new ShapePoint(this.x2, this.y4, true);
            PathBuilder.BezierTo(pf, this.bezierPoint1, this.bezierPoint2, this.bezierPoint3);
            this.bezierPoint1 = new ShapePoint(this.x6, this.y4, true);
            this.bezierPoint2 = new ShapePoint(this.x3, this.y6, true);
            this.bezierPoint3 = new ShapePoint(this.x3, this.y5, true);
            PathBuilder.BezierTo(pf, this.bezierPoint1, this.bezierPoint2, this.bezierPoint3);
            this.bezierPoint1 = new ShapePoint(this.x3, this.y7, true);
            this.bezierPoint2 = new ShapePoint(this.x7, this.b, true);
            this.bezierPoint3 = new ShapePoint(this.r, this.b, true);
            PathBuilder.BezierTo(pf, this.bezierPoint1, this.bezierPoint2, this.bezierPoint3);
            pg.Figures.Add(pf);
            ((List<object>)dp.DParray()).Add(pg);
            d[0] = dp;
            pg = new PathGeometry();
            this.Tvar.DrawingParamatrs().SetDPtvary(d);
        }
    }
}
