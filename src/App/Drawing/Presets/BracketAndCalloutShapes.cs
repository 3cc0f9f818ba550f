/*
 * Builds the path geometry for three preset shapes from a shape's size guides and adjust values: a
 * brace-pair outline whose sides curve around the vertical centre, a bracket pair with rounded
 * corners, and a rectangle with a free leader line. Each class clears the shape's adjustment list
 * in its constructor, stores default adjust values, then calls Initialize. BuildGeometry refreshes
 * the base guides, derives coordinates, creates or moves the drag handles, and writes two path
 * groups back to the shape. The first group is a closed outline. The second is an open path; in
 * the two bracket shapes it restarts with a MoveTo, so the top and bottom edges are left out.
 */
using System.Windows.Media;
using ᜀ;

namespace App.Drawing.Presets
{
    /// <summary>
    /// Brace-pair preset: the closed outline rounds all four corners, and on each vertical side it
    /// passes through two arcs around the vertical centre, between y3 and y2.
    /// </summary>
    internal class RoundedCornerShape2 : PresetShapeBase
    {
        /// <summary>
        /// Set once in the constructor and never changed in this class, so every rebuild pins the
        /// same raw value.
        /// </summary>
        private double adjustValue;
        private double pinnedAdjust;
        private double x1;
        private double x2;
        private double x3;
        private double x4;
        private double y2;
        private double y3;
        private double y4;
        private double insetLeft;
        private double insetTop;
        private double insetRight;
        private double insetBottom;

        /// <summary>
        /// Clearing the adjustments first makes the first BuildGeometry call take the branch that
        /// creates the drag handle instead of moving an existing entry; the adjust value is set
        /// before base.Initialize so it is already in place there.
        /// </summary>
        public RoundedCornerShape2(NorvoZo.Drawing.Shape e)
        {
            this.shape = e;
            this.shape.GetGeometryInfo().GetAdjustments().Clear();
            this.adjustValue = GeometryMath.Constant(8333.0);
            base.Initialize(this.shape);
        }

        internal override void BuildGeometry()
        {
            // Guides are updated before any of the inherited values read below (shortSide, right,
            // bottom, verticalCenter and the angle fields).
            base.UpdateGuides(this.shape);
            // Clamps the adjust value to 0..25000: the default 8333 passes unchanged, while 30000
            // would be held at 25000.
            this.pinnedAdjust = GeometryMath.Pin(0.0, this.adjustValue, 25000.0);
            // x1 is the radius of every arc below, and x2 uses half the divisor, so it comes out
            // at twice x1. Reading MultiplyDivide as a*b/c, a short side of 120000 with the
            // default 8333 gives x1 ≈ 9999.6 and x2 ≈ 19999.2.
            this.x1 = GeometryMath.MultiplyDivide(this.shortSide, this.pinnedAdjust, 100000.0);
            this.x2 = GeometryMath.MultiplyDivide(this.shortSide, this.pinnedAdjust, 50000.0);
            // x3 and x4 mirror x2 and x1 from the right edge, and y2 and y3 sit one radius above
            // and below the vertical centre; straight edges meet the arcs at these points.
            this.x3 = GeometryMath.AddSubtract(this.right, 0.0, this.x2);
            this.x4 = GeometryMath.AddSubtract(this.right, 0.0, this.x1);
            this.y2 = GeometryMath.AddSubtract(this.verticalCenter, 0.0, this.x1);
            this.y3 = GeometryMath.AddSubtract(this.verticalCenter, this.x1, 0.0);
            this.y4 = GeometryMath.AddSubtract(this.bottom, 0.0, this.x1);
            this.insetLeft = GeometryMath.MultiplyDivide(this.x1, 29289.0, 100000.0);
            this.insetTop = GeometryMath.AddSubtract(this.x1, this.insetLeft, 0.0);
            this.insetRight = GeometryMath.AddSubtract(this.right, 0.0, this.insetTop);
            this.insetBottom = GeometryMath.AddSubtract(this.bottom, 0.0, this.insetLeft);
            ShapeAdjustment adjustment;
            double value;
            // An empty list means this is the first build after the constructor's Clear, so the
            // handle is created. Later builds only move the handle at index 0 to follow the new
            // x1.
            if (this.shape.GetGeometryInfo().GetAdjustments().Count == 0)
            {
                // The handle starts at the stored adjust value when an "adj" key is present, and
                // otherwise at the 8333 default; its 0..25000 range matches the Pin above.
                value = this.shape.GetGeometryInfo().GetAdjustments() != null && this.shape.GetGeometryInfo().GetAdjustments().ContainsKey("adj") ? this.adjustValue : 8333.0;
                // The handle sits at the left edge with x1 as its vertical coordinate, both scaled
                // down by 12700 like every handle position here.
                adjustment = new AngleAdjustHandle(new ShapePoint(this.left / 12700.0, this.x1 / 12700.0, false), "Adj", 0.0, 25000.0, value, this.shape, false);
                adjustment.SetDefaultValue(8333.0);
                this.shape.GetGeometryInfo().GetAdjustments().Add(adjustment);
            }
            else
            {
                this.shape.GetGeometryInfo().GetAdjustments().GetItem(0).GetHandle().GetTarget().SetPosition(new ShapePoint(this.left / 12700.0, this.x1 / 12700.0, false));
            }
            this.shape.GetGeometryInfo().SetAdjustValues(null);
            ShapePoint point;
            PathFigure figure;
            PathSegmentGroup group;
            // Index 0 receives the closed outline and index 1 the open path with different group
            // flags; SetPathGroups receives both only at the end.
            PathSegmentGroup[] groups = new PathSegmentGroup[2];
            PathGeometry geometry = new PathGeometry();
            figure = PathBuilder.CreateFigure();
            figure = PathBuilder.CreateFigure();
            group = new PathSegmentGroup(false, SegmentKind.Normal);
            // The outline starts at (x2, bottom), just past the bottom-left arc. Each ArcTo takes
            // the previous point, so the arcs chain, and Close supplies the bottom edge back to
            // the start.
            point = PathBuilder.MoveTo(figure, this.x2, this.bottom, geometry, out figure);
            point = PathBuilder.ArcTo(figure, this.x1, this.x1, this.angle90, this.angle90, point);
            point = PathBuilder.LineTo(figure, this.x1, this.y3);
            // These two back-to-back arcs with the same negative sweep cover the 2·x1 gap from y3
            // up to y2, forming the left side's turn at the vertical centre.
            point = PathBuilder.ArcTo(figure, this.x1, this.x1, 0.0, -5400000.0, point);
            point = PathBuilder.ArcTo(figure, this.x1, this.x1, this.angle90, -5400000.0, point);
            point = PathBuilder.LineTo(figure, this.x1, this.x1);
            point = PathBuilder.ArcTo(figure, this.x1, this.x1, this.angle180, this.angle90, point);
            // This is the straight top edge between the corner arcs; the open group replaces this
            // step with a MoveTo.
            point = PathBuilder.LineTo(figure, this.x3, this.top);
            point = PathBuilder.ArcTo(figure, this.x1, this.x1, this.angle270, this.angle90, point);
            point = PathBuilder.LineTo(figure, this.x4, this.y2);
            // These mirror the left side's pair of arcs, carrying the right side from y2 down to
            // y3.
            point = PathBuilder.ArcTo(figure, this.x1, this.x1, this.angle180, -5400000.0, point);
            point = PathBuilder.ArcTo(figure, this.x1, this.x1, this.angle270, -5400000.0, point);
            point = PathBuilder.LineTo(figure, this.x4, this.y4);
            point = PathBuilder.ArcTo(figure, this.x1, this.x1, 0.0, this.angle90, point);
            PathBuilder.Close(figure);
            geometry.Figures.Add(figure);
            group.GetGeometries().Add(geometry);
            groups[0] = group;
            geometry = new PathGeometry();
            figure = PathBuilder.CreateFigure();
            // The second group traces the same points with no Close, and with a MoveTo in place of
            // the top-edge LineTo, so neither the top nor the bottom edge appears in it.
            group = new PathSegmentGroup(true, SegmentKind.None);
            point = PathBuilder.MoveTo(figure, this.x2, this.bottom, geometry, out figure);
            point = PathBuilder.ArcTo(figure, this.x1, this.x1, this.angle90, this.angle90, point);
            point = PathBuilder.LineTo(figure, this.x1, this.y3);
            point = PathBuilder.ArcTo(figure, this.x1, this.x1, 0.0, -5400000.0, point);
            point = PathBuilder.ArcTo(figure, this.x1, this.x1, this.angle90, -5400000.0, point);
            point = PathBuilder.LineTo(figure, this.x1, this.x1);
            point = PathBuilder.ArcTo(figure, this.x1, this.x1, this.angle180, this.angle90, point);
            point = PathBuilder.MoveTo(figure, this.x3, this.top, geometry, out figure);
            point = PathBuilder.ArcTo(figure, this.x1, this.x1, this.angle270, this.angle90, point);
            point = PathBuilder.LineTo(figure, this.x4, this.y2);
            point = PathBuilder.ArcTo(figure, this.x1, this.x1, this.angle180, -5400000.0, point);
            point = PathBuilder.ArcTo(figure, this.x1, this.x1, this.angle270, -5400000.0, point);
            point = PathBuilder.LineTo(figure, this.x4, this.y4);
            point = PathBuilder.ArcTo(figure, this.x1, this.x1, 0.0, this.angle90, point);
            geometry.Figures.Add(figure);
            group.GetGeometries().Add(geometry);
            groups[1] = group;
            geometry = new PathGeometry();
            // The groups reach the shape only here, after both are complete.
            this.shape.GetGeometryInfo().SetPathGroups(groups);
        }
    }

    /// <summary>
    /// Bracket-pair preset: the closed outline is a rectangle with every corner rounded by radius
    /// x1, and the open group keeps only the two vertical sides with their corner arcs.
    /// </summary>
    internal class SingleRoundedCornerShape : PresetShapeBase
    {
        private double adjustValue;
        private double pinnedAdjust;
        private double x1;
        private double x2;
        private double y2;
        private double insetLeft;
        private double insetRight;
        private double insetBottom;

        /// <summary>
        /// Same setup as the brace shape: the adjustments are cleared so the first build creates
        /// the handle, and the default 16667 is stored before Initialize.
        /// </summary>
        public SingleRoundedCornerShape(NorvoZo.Drawing.Shape e)
        {
            this.shape = e;
            this.shape.GetGeometryInfo().GetAdjustments().Clear();
            this.adjustValue = GeometryMath.Constant(16667.0);
            base.Initialize(this.shape);
        }

        internal override void BuildGeometry()
        {
            base.UpdateGuides(this.shape);
            // The range here is 0..50000, twice the brace shape's. Reading MultiplyDivide as
            // a*b/c, a short side of 120000 with 16667 gives x1 ≈ 20000.4, and at the 50000 limit
            // x1 reaches half the short side.
            this.pinnedAdjust = GeometryMath.Pin(0.0, this.adjustValue, 50000.0);
            this.x1 = GeometryMath.MultiplyDivide(this.shortSide, this.pinnedAdjust, 100000.0);
            // x2 and y2 mark where the top and right straight edges end, one radius in from the
            // right and bottom.
            this.x2 = GeometryMath.AddSubtract(this.right, 0.0, this.x1);
            this.y2 = GeometryMath.AddSubtract(this.bottom, 0.0, this.x1);
            this.insetLeft = GeometryMath.MultiplyDivide(this.x1, 29289.0, 100000.0);
            this.insetRight = GeometryMath.AddSubtract(this.right, 0.0, this.insetLeft);
            this.insetBottom = GeometryMath.AddSubtract(this.bottom, 0.0, this.insetLeft);
            ShapeAdjustment adjustment;
            double value;
            if (this.shape.GetGeometryInfo().GetAdjustments().Count == 0)
            {
                // The handle starts at the stored value when an "adj" key is present, and
                // otherwise at the 16667 default, within the same 0..50000 range as the Pin.
                value = this.shape.GetGeometryInfo().GetAdjustments() != null && this.shape.GetGeometryInfo().GetAdjustments().ContainsKey("adj") ? this.adjustValue : 16667.0;
                adjustment = new AngleAdjustHandle(new ShapePoint(this.left / 12700.0, this.x1 / 12700.0, false), "Adj", 0.0, 50000.0, value, this.shape, false);
                adjustment.SetDefaultValue(16667.0);
                this.shape.GetGeometryInfo().GetAdjustments().Add(adjustment);
            }
            else
            {
                this.shape.GetGeometryInfo().GetAdjustments().GetItem(0).GetHandle().GetTarget().SetPosition(new ShapePoint(this.left / 12700.0, this.x1 / 12700.0, false));
            }
            this.shape.GetGeometryInfo().SetAdjustValues(null);
            ShapePoint point;
            PathFigure figure;
            PathSegmentGroup group;
            PathSegmentGroup[] groups = new PathSegmentGroup[2];
            PathGeometry geometry = new PathGeometry();
            figure = PathBuilder.CreateFigure();
            figure = PathBuilder.CreateFigure();
            group = new PathSegmentGroup(false, SegmentKind.Normal);
            // The path starts on the left edge at height x1 and runs through the top-left arc, the
            // top edge to x2, the top-right arc, the right side, the bottom-right arc and the
            // bottom edge back to x1, then the bottom-left arc; Close adds the left side.
            point = PathBuilder.MoveTo(figure, this.left, this.x1, geometry, out figure);
            point = PathBuilder.ArcTo(figure, this.x1, this.x1, this.angle180, this.angle90, point);
            point = PathBuilder.LineTo(figure, this.x2, this.top);
            point = PathBuilder.ArcTo(figure, this.x1, this.x1, this.angle270, this.angle90, point);
            point = PathBuilder.LineTo(figure, this.right, this.y2);
            point = PathBuilder.ArcTo(figure, this.x1, this.x1, 0.0, this.angle90, point);
            point = PathBuilder.LineTo(figure, this.x1, this.bottom);
            point = PathBuilder.ArcTo(figure, this.x1, this.x1, this.angle90, this.angle90, point);
            PathBuilder.Close(figure);
            geometry.Figures.Add(figure);
            group.GetGeometries().Add(geometry);
            groups[0] = group;
            geometry = new PathGeometry();
            figure = PathBuilder.CreateFigure();
            group = new PathSegmentGroup(true, SegmentKind.None);
            // The open path draws the bottom-left arc, the left side and the top-left arc. A
            // MoveTo then jumps to (x2, top), so the top edge is skipped. It ends after the
            // bottom-right arc without closing, leaving the bottom edge undrawn.
            point = PathBuilder.MoveTo(figure, this.x1, this.bottom, geometry, out figure);
            point = PathBuilder.ArcTo(figure, this.x1, this.x1, this.angle90, this.angle90, point);
            point = PathBuilder.LineTo(figure, this.left, this.x1);
            point = PathBuilder.ArcTo(figure, this.x1, this.x1, this.angle180, this.angle90, point);
            point = PathBuilder.MoveTo(figure, this.x2, this.top, geometry, out figure);
            point = PathBuilder.ArcTo(figure, this.x1, this.x1, this.angle270, this.angle90, point);
            point = PathBuilder.LineTo(figure, this.right, this.y2);
            point = PathBuilder.ArcTo(figure, this.x1, this.x1, 0.0, this.angle90, point);
            geometry.Figures.Add(figure);
            group.GetGeometries().Add(geometry);
            groups[1] = group;
            geometry = new PathGeometry();
            this.shape.GetGeometryInfo().SetPathGroups(groups);
        }
    }

    /// <summary>
    /// Rectangle with a straight leader line; adjust values relative to width and height place both
    /// ends, with no clamping.
    /// </summary>
    internal class DiagonalRoundedCornerShape : PresetShapeBase
    {
        /// <summary>
        /// adjust1 and adjust3 scale the height, and adjust2 and adjust4 scale the width; the
        /// negative defaults put both line ends left of the origin.
        /// </summary>
        private double adjust1;
        private double adjust2;
        private double adjust3;
        private double adjust4;
        private double y1;
        private double x1;
        private double y2;
        private double x2;

        public DiagonalRoundedCornerShape(NorvoZo.Drawing.Shape e)
        {
            this.shape = e;
            this.shape.GetGeometryInfo().GetAdjustments().Clear();
            this.adjust1 = GeometryMath.Constant(18750.0);
            this.adjust2 = GeometryMath.Constant(-8333.0);
            this.adjust3 = GeometryMath.Constant(112500.0);
            this.adjust4 = GeometryMath.Constant(-38333.0);
            base.Initialize(this.shape);
        }

        internal override void BuildGeometry()
        {
            base.UpdateGuides(this.shape);
            // Reading MultiplyDivide as a*b/c, a 100000 × 80000 shape gives (x1, y1) = (-8333,
            // 15000) and (x2, y2) = (-38333, 90000). Nothing pins these values, so values that are
            // negative or above 100000 place the ends outside 0..width and 0..height.
            this.y1 = GeometryMath.MultiplyDivide(this.height, this.adjust1, 100000.0);
            this.x1 = GeometryMath.MultiplyDivide(this.width, this.adjust2, 100000.0);
            this.y2 = GeometryMath.MultiplyDivide(this.height, this.adjust3, 100000.0);
            this.x2 = GeometryMath.MultiplyDivide(this.width, this.adjust4, 100000.0);
            ShapeAdjustment adjustment;
            double value;
            // Four handles are created in pairs: Adj2 and Adj1 at (x1, y1), then Adj4 and Adj3 at
            // (x2, y2). The else branch depends on this insertion order, moving items 0 and 1 to
            // the first end and items 2 and 3 to the second.
            if (this.shape.GetGeometryInfo().GetAdjustments().Count == 0)
            {
                value = this.shape.GetGeometryInfo().GetAdjustments() != null && this.shape.GetGeometryInfo().GetAdjustments().ContainsKey("adj2") ? this.adjust2 : -8333.0;
                // The ±2147483647 limits leave the handle effectively unbounded, in line with the
                // unpinned calculation above.
                adjustment = new AdjustHandle2(new ShapePoint(this.x1 / 12700.0, this.y1 / 12700.0, false), "Adj2", -2147483647.0, 2147483647.0, value, this.shape, false);
                adjustment.SetDefaultValue(-8333.0);
                this.shape.GetGeometryInfo().GetAdjustments().Add(adjustment);
                value = this.shape.GetGeometryInfo().GetAdjustments() != null && this.shape.GetGeometryInfo().GetAdjustments().ContainsKey("adj1") ? this.adjust1 : 18750.0;
                adjustment = new AngleAdjustHandle(new ShapePoint(this.x1 / 12700.0, this.y1 / 12700.0, false), "Adj1", -2147483647.0, 2147483647.0, value, this.shape, false);
                adjustment.SetDefaultValue(18750.0);
                this.shape.GetGeometryInfo().GetAdjustments().Add(adjustment);
                value = this.shape.GetGeometryInfo().GetAdjustments() != null && this.shape.GetGeometryInfo().GetAdjustments().ContainsKey("adj4") ? this.adjust4 : -38333.0;
                adjustment = new AdjustHandle2(new ShapePoint(this.x2 / 12700.0, this.y2 / 12700.0, false), "Adj4", -2147483647.0, 2147483647.0, value, this.shape, false);
                adjustment.SetDefaultValue(-38333.0);
                this.shape.GetGeometryInfo().GetAdjustments().Add(adjustment);
                value = this.shape.GetGeometryInfo().GetAdjustments() != null && this.shape.GetGeometryInfo().GetAdjustments().ContainsKey("adj3") ? this.adjust3 : 112500.0;
                adjustment = new AngleAdjustHandle(new ShapePoint(this.x2 / 12700.0, this.y2 / 12700.0, false), "Adj3", -2147483647.0, 2147483647.0, value, this.shape, false);
                adjustment.SetDefaultValue(112500.0);
                this.shape.GetGeometryInfo().GetAdjustments().Add(adjustment);
            }
            else
            {
                this.shape.GetGeometryInfo().GetAdjustments().GetItem(0).GetHandle().GetTarget().SetPosition(new ShapePoint(this.x1 / 12700.0, this.y1 / 12700.0, false));
                this.shape.GetGeometryInfo().GetAdjustments().GetItem(1).GetHandle().GetTarget().SetPosition(new ShapePoint(this.x1 / 12700.0, this.y1 / 12700.0, false));
                this.shape.GetGeometryInfo().GetAdjustments().GetItem(2).GetHandle().GetTarget().SetPosition(new ShapePoint(this.x2 / 12700.0, this.y2 / 12700.0, false));
                this.shape.GetGeometryInfo().GetAdjustments().GetItem(3).GetHandle().GetTarget().SetPosition(new ShapePoint(this.x2 / 12700.0, this.y2 / 12700.0, false));
            }
            this.shape.GetGeometryInfo().SetAdjustValues(null);
            PathFigure figure;
            PathSegmentGroup group;
            PathSegmentGroup[] groups = new PathSegmentGroup[2];
            PathGeometry geometry = new PathGeometry();
            figure = PathBuilder.CreateFigure();
            figure = PathBuilder.CreateFigure();
            group = new PathSegmentGroup(false, SegmentKind.Normal);
            // The first group is the closed rectangle of the shape's bounds.
            PathBuilder.MoveTo(figure, this.left, this.top, geometry, out figure);
            PathBuilder.LineTo(figure, this.right, this.top);
            PathBuilder.LineTo(figure, this.right, this.bottom);
            PathBuilder.LineTo(figure, this.left, this.bottom);
            PathBuilder.Close(figure);
            geometry.Figures.Add(figure);
            group.GetGeometries().Add(geometry);
            groups[0] = group;
            geometry = new PathGeometry();
            figure = PathBuilder.CreateFigure();
            group = new PathSegmentGroup(true, SegmentKind.None);
            // The second group is the open leader line between the two adjusted points, drawn
            // without Close.
            PathBuilder.MoveTo(figure, this.x1, this.y1, geometry, out figure);
            PathBuilder.LineTo(figure, this.x2, this.y2);
            geometry.Figures.Add(figure);
            group.GetGeometries().Add(geometry);
            groups[1] = group;
            geometry = new PathGeometry();
            this.shape.GetGeometryInfo().SetPathGroups(groups);
        }
    }
}
