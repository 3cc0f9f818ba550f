/*
 * Builds and refreshes the geometry of a preset shape. The geometry is a closed rectangle over the
 * shape's bounds plus an open four-point polyline whose points come from eight adjust values. The
 * constructor clears the owner's adjust handles and stores the eight values, so the first
 * UpdateGeometry call creates eight handles. Later calls only move those handles to the recomputed
 * points. Each call then clears the geometry's adjust-value map and replaces its path groups with
 * two fresh ones.
 */
namespace App.Drawing.Presets
{
    using App.Drawing.Shapes;
    using NorvoZo.Drawing;

    internal partial class OctagonPreset : PresetShapeBase
    {
        /// <summary>
        /// Binds the preset to its owner shape and resets its adjust state before base
        /// initialization.
        /// </summary>
        public OctagonPreset(Shape owner)
        {
            // Emptying the handle collection makes the Count == 0 test in UpdateGeometry true, so
            // handles are rebuilt for this preset instead of reusing handles from an earlier one.
            shape = owner;
            ((System.Collections.CollectionBase)owner.GetGeometry().GetAdjustHandles()).Clear();
            // Odd-numbered values later scale the height to give y coordinates, and even-numbered
            // values scale the width to give x coordinates; each raw literal matches the fallback
            // and SetDefault value used for the same handle in UpdateGeometry.
            adj1 = GeometryMath.Normalize(18750.0);
            adj2 = GeometryMath.Normalize(-8333.0);
            adj3 = GeometryMath.Normalize(18750.0);
            adj4 = GeometryMath.Normalize(-16667.0);
            adj5 = GeometryMath.Normalize(100000.0);
            adj6 = GeometryMath.Normalize(-16667.0);
            adj7 = GeometryMath.Normalize(112963.0);
            adj8 = GeometryMath.Normalize(-8333.0);
            base.Initialize(shape);
        }

        internal override void UpdateGeometry()
        {
            // The bounds come first because every line below reads width, height or the left, top,
            // right and bottom edges.
            base.CalculateBounds(shape);
            // Point k of the polyline is (xk, yk), where xk comes from width and adj(2k) and yk
            // from height and adj(2k-1), each through MultiplyDivide with 100000 as the last
            // argument.
            y1 = GeometryMath.MultiplyDivide(height, adj1, 100000.0);
            x1 = GeometryMath.MultiplyDivide(width, adj2, 100000.0);
            y2 = GeometryMath.MultiplyDivide(height, adj3, 100000.0);
            x2 = GeometryMath.MultiplyDivide(width, adj4, 100000.0);
            y3 = GeometryMath.MultiplyDivide(height, adj5, 100000.0);
            x3 = GeometryMath.MultiplyDivide(width, adj6, 100000.0);
            y4 = GeometryMath.MultiplyDivide(height, adj7, 100000.0);
            x4 = GeometryMath.MultiplyDivide(width, adj8, 100000.0);
            ShapeAdjustment handle;
            // An empty collection means the handles still have to be created; otherwise the
            // existing ones are repositioned by index in the else branch.
            if (((System.Collections.CollectionBase)shape.GetGeometry().GetAdjustHandles()).Count == 0)
            {
                // The field value is used only when the geometry's adjust-value map exists and has
                // this key; a null map or a missing key falls back to the literal default.
                var adjustValue = shape.GetGeometry().GetAdjustValues() != null && shape.GetGeometry().GetAdjustValues().ContainsKey("adj2") ? adj2 : -8333.0;
                // Handle positions are the computed point divided by 12700. The ±2147483647 limits
                // leave the value effectively unbounded.
                handle = new AdjustHandle2(new ShapePoint((x1 / 12700.0), (y1 / 12700.0), false), "Adj2", -2147483647.0, 2147483647.0, adjustValue, shape, false);
                // Handles are added in pairs: an AdjustHandle2 for the even value, then an
                // AngleAdjustHandle for the odd value, both anchored at the same polyline point.
                handle.SetDefault(-8333.0);
                shape.GetGeometry().GetAdjustHandles().AddHandle(handle);
                adjustValue = (shape.GetGeometry().GetAdjustValues() != null && shape.GetGeometry().GetAdjustValues().ContainsKey("adj1")) ? adj1 : 18750.0;
                handle = new AngleAdjustHandle(new ShapePoint((x1 / 12700.0), (y1 / 12700.0), false), "Adj1", -2147483647.0, 2147483647.0, adjustValue, shape, false);
                handle.SetDefault(18750.0);
                shape.GetGeometry().GetAdjustHandles().AddHandle(handle);
                adjustValue = (shape.GetGeometry().GetAdjustValues() != null && shape.GetGeometry().GetAdjustValues().ContainsKey("adj4")) ? adj4 : -16667.0;
                handle = new AdjustHandle2(new ShapePoint((x2 / 12700.0), (y2 / 12700.0), false), "Adj4", -2147483647.0, 2147483647.0, adjustValue, shape, false);
                handle.SetDefault(-16667.0);
                shape.GetGeometry().GetAdjustHandles().AddHandle(handle);
                adjustValue = (shape.GetGeometry().GetAdjustValues() != null && shape.GetGeometry().GetAdjustValues().ContainsKey("adj3")) ? adj3 : 18750.0;
                handle = new AngleAdjustHandle(new ShapePoint((x2 / 12700.0), (y2 / 12700.0), false), "Adj3", -2147483647.0, 2147483647.0, adjustValue, shape, false);
                handle.SetDefault(18750.0);
                shape.GetGeometry().GetAdjustHandles().AddHandle(handle);
                adjustValue = (shape.GetGeometry().GetAdjustValues() != null && shape.GetGeometry().GetAdjustValues().ContainsKey("adj6")) ? adj6 : -16667.0;
                handle = new AdjustHandle2(new ShapePoint((x3 / 12700.0), (y3 / 12700.0), false), "Adj6", -2147483647.0, 2147483647.0, adjustValue, shape, false);
                handle.SetDefault(-16667.0);
                shape.GetGeometry().GetAdjustHandles().AddHandle(handle);
                adjustValue = (shape.GetGeometry().GetAdjustValues() != null && shape.GetGeometry().GetAdjustValues().ContainsKey("adj5")) ? adj5 : 100000.0;
                handle = new AngleAdjustHandle(new ShapePoint((x3 / 12700.0), (y3 / 12700.0), false), "Adj5", -2147483647.0, 2147483647.0, adjustValue, shape, false);
                handle.SetDefault(100000.0);
                shape.GetGeometry().GetAdjustHandles().AddHandle(handle);
                adjustValue = (shape.GetGeometry().GetAdjustValues() != null && shape.GetGeometry().GetAdjustValues().ContainsKey("adj8")) ? adj8 : -8333.0;
                handle = new AdjustHandle2(new ShapePoint((x4 / 12700.0), (y4 / 12700.0), false), "Adj8", -2147483647.0, 2147483647.0, adjustValue, shape, false);
                handle.SetDefault(-8333.0);
                shape.GetGeometry().GetAdjustHandles().AddHandle(handle);
                adjustValue = (shape.GetGeometry().GetAdjustValues() != null && shape.GetGeometry().GetAdjustValues().ContainsKey("adj7")) ? adj7 : 112963.0;
                handle = new AngleAdjustHandle(new ShapePoint((x4 / 12700.0), (y4 / 12700.0), false), "Adj7", -2147483647.0, 2147483647.0, adjustValue, shape, false);
                handle.SetDefault(112963.0);
                shape.GetGeometry().GetAdjustHandles().AddHandle(handle);
            }
            else
            {
                // Indexes follow creation order (0 Adj2, 1 Adj1, 2 Adj4, 3 Adj3, 4 Adj6, 5 Adj5, 6
                // Adj8, 7 Adj7), so reordering the additions above would attach handles to the
                // wrong points here.
                shape.GetGeometry().GetAdjustHandles().GetHandle(0).GetVisual().GetAnchor().SetPosition(new ShapePoint((x1 / 12700.0), (y1 / 12700.0), false));
                shape.GetGeometry().GetAdjustHandles().GetHandle(1).GetVisual().GetAnchor().SetPosition(new ShapePoint((x1 / 12700.0), (y1 / 12700.0), false));
                shape.GetGeometry().GetAdjustHandles().GetHandle(2).GetVisual().GetAnchor().SetPosition(new ShapePoint((x2 / 12700.0), (y2 / 12700.0), false));
                shape.GetGeometry().GetAdjustHandles().GetHandle(3).GetVisual().GetAnchor().SetPosition(new ShapePoint((x2 / 12700.0), (y2 / 12700.0), false));
                shape.GetGeometry().GetAdjustHandles().GetHandle(4).GetVisual().GetAnchor().SetPosition(new ShapePoint((x3 / 12700.0), (y3 / 12700.0), false));
                shape.GetGeometry().GetAdjustHandles().GetHandle(5).GetVisual().GetAnchor().SetPosition(new ShapePoint((x3 / 12700.0), (y3 / 12700.0), false));
                shape.GetGeometry().GetAdjustHandles().GetHandle(6).GetVisual().GetAnchor().SetPosition(new ShapePoint((x4 / 12700.0), (y4 / 12700.0), false));
                shape.GetGeometry().GetAdjustHandles().GetHandle(7).GetVisual().GetAnchor().SetPosition(new ShapePoint((x4 / 12700.0), (y4 / 12700.0), false));
            }
            // The map has already been read for the fallback choices, and it is cleared whichever
            // branch ran.
            shape.GetGeometry().SetAdjustValues(null);

            System.Windows.Media.PathFigure figure;
            PathSegmentGroup group;
            // The array is sized for exactly the two groups filled below: the outline and the
            // polyline.
            PathSegmentGroup[] groups = new PathSegmentGroup[2];
            var geometry = new System.Windows.Media.PathGeometry();
            figure = PathBuilder.CreateFigure();
            // The first group holds a closed rectangle traced clockwise from the top-left corner
            // of the bounds.
            group = new PathSegmentGroup(true, SegmentKind.Norm);
            // MoveTo also hands back the figure through its out parameter, and the later LineTo
            // calls append to that figure.
            PathBuilder.MoveTo(figure, left, top, geometry, out figure);
            PathBuilder.LineTo(figure, right, top);
            PathBuilder.LineTo(figure, right, bottom);
            PathBuilder.LineTo(figure, left, bottom);
            PathBuilder.Close(figure);
            geometry.Figures.Add(figure);
            ((System.Collections.Generic.List<object>)group.GetItems()).Add(geometry);
            groups[0] = group;
            geometry = new System.Windows.Media.PathGeometry();
            figure = PathBuilder.CreateFigure();
            // The second group uses SegmentKind.None, unlike the Norm outline.
            group = new PathSegmentGroup(true, SegmentKind.None);
            PathBuilder.MoveTo(figure, x1, y1, geometry, out figure);
            PathBuilder.LineTo(figure, x2, y2);
            PathBuilder.LineTo(figure, x3, y3);
            // The polyline is left open: no Close call follows, unlike the rectangle.
            PathBuilder.LineTo(figure, x4, y4);
            geometry.Figures.Add(figure);
            ((System.Collections.Generic.List<object>)group.GetItems()).Add(geometry);
            groups[1] = group;
            // Replaces any groups left from an earlier call instead of appending to them.
            shape.GetGeometry().SetPathGroups(groups);
        }
    }
}
