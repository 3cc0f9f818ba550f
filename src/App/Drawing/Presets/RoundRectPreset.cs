/*
 * Builds and refreshes the geometry of a preset shape from four adjust values. The geometry is a
 * closed rectangle over the shape's bounds and an open two-point line. The constructor clears the
 * owner's handles, so the first UpdateGeometry creates four handles, two per line endpoint. Later
 * calls only move those handles. Each call then clears the adjust-value map and installs two new
 * path groups.
 */
namespace App.Drawing.Presets
{
    using NorvoZo.Drawing;

    internal partial class RoundRectPreset : Shapes.PresetShapeBase
    {
        /// <summary>
        /// Resets the owner's handles and stores the four adjust values before base initialization.
        /// </summary>
        public RoundRectPreset(Shape owner)
        {
            shape = owner;
            ((System.Collections.CollectionBase)owner.GetGeometry().GetAdjustHandles()).Clear();
            // adj1 and adj3 later scale the height, and adj2 and adj4 scale the width; each
            // literal is repeated as the fallback and default for its handle.
            adj1 = Shapes.GeometryMath.Normalize(18750.0);
            adj2 = Shapes.GeometryMath.Normalize(-8333.0);
            adj3 = Shapes.GeometryMath.Normalize(112500.0);
            adj4 = Shapes.GeometryMath.Normalize(-38333.0);
            base.Initialize(shape);
        }

        /// <summary>
        /// Recomputes the two line endpoints, creates or moves the handles, then rebuilds the path
        /// groups.
        /// </summary>
        internal override void UpdateGeometry()
        {
            base.CalculateBounds(shape);
            // Endpoint 1 is (x1, y1) from width with adj2 and height with adj1; endpoint 2 is (x2,
            // y2) from width with adj4 and height with adj3.
            y1 = Shapes.GeometryMath.MultiplyDivide(height, adj1, 100000.0);
            x1 = Shapes.GeometryMath.MultiplyDivide(width, adj2, 100000.0);
            y2 = Shapes.GeometryMath.MultiplyDivide(height, adj3, 100000.0);
            x2 = Shapes.GeometryMath.MultiplyDivide(width, adj4, 100000.0);
            Shapes.ShapeAdjustment handle;
            // Handles are created only when the collection is empty; otherwise the else branch
            // moves them by position.
            if (((System.Collections.CollectionBase)shape.GetGeometry().GetAdjustHandles()).Count == 0)
            {
                // The stored value is used only if the adjust-value map is non-null and has the
                // key; otherwise the literal default applies.
                var adjustValue = shape.GetGeometry().GetAdjustValues() != null && shape.GetGeometry().GetAdjustValues().ContainsKey("adj2") ? adj2 : -8333.0;
                handle = new Shapes.AdjustHandle2(new Shapes.ShapePoint((x1 / 12700.0), (y1 / 12700.0), false), "Adj2", -2147483647.0, 2147483647.0, adjustValue, shape, false);
                handle.SetDefault(-8333.0);
                shape.GetGeometry().GetAdjustHandles().AddHandle(handle);
                adjustValue = (shape.GetGeometry().GetAdjustValues() != null && shape.GetGeometry().GetAdjustValues().ContainsKey("adj1")) ? adj1 : 18750.0;
                handle = new Shapes.AngleAdjustHandle(new Shapes.ShapePoint((x1 / 12700.0), (y1 / 12700.0), false), "Adj1", -2147483647.0, 2147483647.0, adjustValue, shape, false);
                handle.SetDefault(18750.0);
                shape.GetGeometry().GetAdjustHandles().AddHandle(handle);
                adjustValue = (shape.GetGeometry().GetAdjustValues() != null && shape.GetGeometry().GetAdjustValues().ContainsKey("adj4")) ? adj4 : -38333.0;
                handle = new Shapes.AdjustHandle2(new Shapes.ShapePoint((x2 / 12700.0), (y2 / 12700.0), false), "Adj4", -2147483647.0, 2147483647.0, adjustValue, shape, false);
                handle.SetDefault(-38333.0);
                shape.GetGeometry().GetAdjustHandles().AddHandle(handle);
                adjustValue = (shape.GetGeometry().GetAdjustValues() != null && shape.GetGeometry().GetAdjustValues().ContainsKey("adj3")) ? adj3 : 112500.0;
                handle = new Shapes.AngleAdjustHandle(new Shapes.ShapePoint((x2 / 12700.0), (y2 / 12700.0), false), "Adj3", -2147483647.0, 2147483647.0, adjustValue, shape, false);
                handle.SetDefault(112500.0);
                shape.GetGeometry().GetAdjustHandles().AddHandle(handle);
            }
            else
            {
                // Indexes match the creation order above: 0 Adj2 and 1 Adj1 sit on endpoint 1, and
                // 2 Adj4 and 3 Adj3 sit on endpoint 2.
                shape.GetGeometry().GetAdjustHandles().GetHandle(0).GetVisual().GetAnchor().SetPosition(new Shapes.ShapePoint((x1 / 12700.0), (y1 / 12700.0), false));
                shape.GetGeometry().GetAdjustHandles().GetHandle(1).GetVisual().GetAnchor().SetPosition(new Shapes.ShapePoint((x1 / 12700.0), (y1 / 12700.0), false));
                shape.GetGeometry().GetAdjustHandles().GetHandle(2).GetVisual().GetAnchor().SetPosition(new Shapes.ShapePoint((x2 / 12700.0), (y2 / 12700.0), false));
                shape.GetGeometry().GetAdjustHandles().GetHandle(3).GetVisual().GetAnchor().SetPosition(new Shapes.ShapePoint((x2 / 12700.0), (y2 / 12700.0), false));
            }
            // The map is cleared after its keys have been checked, in both branches.
            shape.GetGeometry().SetAdjustValues(null);

            System.Windows.Media.PathFigure figure;
            Shapes.PathSegmentGroup group;
            Shapes.PathSegmentGroup[] groups = new Shapes.PathSegmentGroup[2];
            var geometry = new System.Windows.Media.PathGeometry();
            figure = PathBuilder.CreateFigure();
            // The first group is the closed rectangle over the bounds, built with
            // SegmentKind.Norm.
            group = new Shapes.PathSegmentGroup(true, Shapes.SegmentKind.Norm);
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
            // The second group, built with SegmentKind.None, carries the open line between the
            // endpoints.
            group = new Shapes.PathSegmentGroup(true, Shapes.SegmentKind.None);
            PathBuilder.MoveTo(figure, x1, y1, geometry, out figure);
            // There is no Close call, so this figure stays a single open segment.
            PathBuilder.LineTo(figure, x2, y2);
            geometry.Figures.Add(figure);
            ((System.Collections.Generic.List<object>)group.GetItems()).Add(geometry);
            groups[1] = group;
            // Replaces the shape's path groups with these two on every update.
            shape.GetGeometry().SetPathGroups(groups);
        }
    }
}
