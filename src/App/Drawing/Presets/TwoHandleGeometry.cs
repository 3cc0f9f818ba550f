/*
 * Draws an open four-segment connector with one vertical leg and one horizontal run placed by two
 * unpinned adjustments. The constructor sets defaults, overlays stored values and clears the
 * handles. Apply computes the leg x, the run y and the midpoints, creates or moves two handles,
 * and writes one unfilled path. Handles are moved by index on later calls, so their order stays
 * Adj1 then Adj2.
 */
using System.Windows.Media;
using App.Drawing;

namespace App.Drawing.Presets
{
    internal partial class TwoHandleGeometry : PresetShapeBase
    {
        public TwoHandleGeometry(NorvoZo.Drawing.Shape parent)
        {
            this.parent = parent;
            this.parent.Geometry.Handles.Clear();

            // Defaults are set before ReadAdjustments so that stored adj1/adj2 values overwrite
            // them.
            this.m_adj1 = GeometryMath.Value(50000d);
            this.m_adj2 = GeometryMath.Value(50000d);

            ReadAdjustments(this.parent);
        }

        internal override void Apply()
        {
            InitializeShape(parent);

            // With l_w 1000, l_h 400 and the defaults, the leg sits at x 500 and the run at y 200.
            // Neither value is pinned, so either can leave the box.
            connector4X1 = GeometryMath.MultiplyDivide(l_w, m_adj1, 100000d);
            // midX and midY put each handle halfway along its segment: Adj1 halfway down the leg,
            // and Adj2 halfway between the leg and l_right on the run.
            midX = GeometryMath.AddDivide(connector4X1, l_right, 2d);
            bendY = GeometryMath.MultiplyDivide(l_h, m_adj2, 100000d);
            midY = GeometryMath.AddDivide(l_top, bendY, 2d);

            // Handles
            ShapeAdjustment handle;
            double value;
            // Creation happens only on an empty list, with effectively unbounded ranges that match
            // the unpinned formulas.
            if (this.parent.Geometry.Handles.Count == 0)
            {
                value = parent.Geometry.Adjustments != null && parent.Geometry.Adjustments.ContainsKey("adj1") ? m_adj1 : 50000d;
                handle = new AdjustHandle2(new ShapePoint(connector4X1 / 12700d, midY / 12700d, false),
                    "Adj1", -2147483647d, 2147483647d, value, parent, false);
                handle.SetInitializedMaxValue(50000d);
                parent.Geometry.Handles.Add(handle);

                value = parent.Geometry.Adjustments != null && parent.Geometry.Adjustments.ContainsKey("adj2") ? m_adj2 : 50000d;
                handle = new AngleAdjustHandle(new ShapePoint(midX / 12700d, bendY / 12700d, false),
                    "Adj2", -2147483647d, 2147483647d, value, parent, false);
                handle.SetInitializedMaxValue(50000d);
                parent.Geometry.Handles.Add(handle);
            }
            else
            {
                parent.Geometry.Handles[0].Handle.ShapePoint.Set(new ShapePoint(connector4X1 / 12700d, midY / 12700d, false));
                parent.Geometry.Handles[1].Handle.ShapePoint.Set(new ShapePoint(midX / 12700d, bendY / 12700d, false));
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
            // The path runs from top-left along the top to the leg, down to bendY, across to
            // l_right, and down to the bottom corner. It stays open and unfilled.
            PathBuilder.MoveTo(figure, l_left, l_top, geometry, out figure);
            PathBuilder.LineTo(figure, connector4X1, l_top);
            PathBuilder.LineTo(figure, connector4X1, bendY);
            PathBuilder.LineTo(figure, l_right, bendY);
            PathBuilder.LineTo(figure, l_right, l_bottom);

            geometry.Figures.Add(figure);
            group.Geometries.Add(geometry);
            groups[0] = group;
            geometry = new PathGeometry();

            parent.Geometry.Paths = groups;
        }
    }
}
