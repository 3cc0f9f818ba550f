/*
 * Draws an open three-segment connector whose vertical leg is placed by a single adjustment. The
 * constructor sets the default, overlays any stored value and clears the handles. Apply computes
 * the leg's x and places or moves one handle on it. It then writes an unfilled path: along the
 * top, down the leg, and along the bottom to the right edge.
 */
using System.Windows.Media;
using App.Drawing;

namespace App.Drawing.Presets
{
    internal class OneHandleGeometry : PresetShapeBase
    {
        public OneHandleGeometry(NorvoZo.Drawing.Shape parent)
        {
            this.parent = parent;
            this.parent.Geometry.Handles.Clear();

            // The default is set before ReadAdjustments so that a stored adj1 overwrites it.
            this.m_adj1 = GeometryMath.Value(50000d);

            ReadAdjustments(this.parent);
        }

        internal override void Apply()
        {
            InitializeShape(parent);

            // adj1 is not pinned, so the leg can fall outside the box. With l_w 1000, 50000 gives
            // 500 and 150000 gives 1500.
            connector3X1 = GeometryMath.MultiplyDivide(l_w, m_adj1, 100000d);

            // Handles
            ShapeAdjustment handle;
            double value;
            if (this.parent.Geometry.Handles.Count == 0)
            {
                value = parent.Geometry.Adjustments != null && parent.Geometry.Adjustments.ContainsKey("adj1") ? m_adj1 : 50000d;
                // Bounds of ±2147483647 leave the handle effectively unbounded, which matches the
                // unpinned formula. The handle sits on the leg at the vertical centre l_vc.
                handle = new AdjustHandle2(new ShapePoint(connector3X1 / 12700d, l_vc / 12700d, false),
                    "Adj1", -2147483647d, 2147483647d, value, parent, false);
                handle.SetInitializedMaxValue(50000d);
                parent.Geometry.Handles.Add(handle);
            }
            else
            {
                parent.Geometry.Handles[0].Handle.ShapePoint.Set(new ShapePoint(connector3X1 / 12700d, l_vc / 12700d, false));
            }

            parent.Geometry.Settings = null;

            PathFigure figure;
            PathSegmentGroup group;
            PathSegmentGroup[] groups = new PathSegmentGroup[1];
            PathGeometry geometry = new PathGeometry();
            figure = PathBuilder.NewFigure();

            // Border
            figure = PathBuilder.NewFigure();
            group = new PathSegmentGroup(true, SegmentKind.NoFill);
            // The path stays open in a NoFill group, so only the connector line is stroked.
            PathBuilder.MoveTo(figure, l_left, l_top, geometry, out figure);
            PathBuilder.LineTo(figure, connector3X1, l_top);
            PathBuilder.LineTo(figure, connector3X1, l_bottom);
            PathBuilder.LineTo(figure, l_right, l_bottom);

            geometry.Figures.Add(figure);
            group.Geometries.Add(geometry);
            groups[0] = group;
            geometry = new PathGeometry();

            parent.Geometry.Paths = groups;
        }
    }
}
