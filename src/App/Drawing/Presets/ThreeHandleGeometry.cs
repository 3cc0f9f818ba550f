/*
 * Draws an open five-segment connector with two vertical legs joined by a horizontal run. Each of
 * the three positions comes from its own adjustment. The constructor sets defaults, overlays
 * stored values and clears the handles. Apply computes the leg x values, the run's y and the
 * segment midpoints, creates or moves three handles, and writes a single unfilled path. The handle
 * list order, Adj1, Adj2, Adj3, is relied on when handles are moved on later calls.
 */
using System.Windows.Media;
using App.Drawing;

namespace App.Drawing.Presets
{
    internal partial class ThreeHandleGeometry : PresetShapeBase
    {
        public ThreeHandleGeometry(NorvoZo.Drawing.Shape parent)
        {
            this.parent = parent;
            this.parent.Geometry.Handles.Clear();

            // Defaults are set before ReadAdjustments so that stored adj1..adj3 values overwrite
            // them.
            this.m_adj1 = GeometryMath.Value(50000d);
            this.m_adj2 = GeometryMath.Value(50000d);
            this.m_adj3 = GeometryMath.Value(50000d);

            ReadAdjustments(this.parent);
        }

        internal override void Apply()
        {
            InitializeShape(parent);

            // Neither leg x nor the run's y is pinned. With l_w 1000, l_h 400 and the defaults,
            // both legs sit at 500 and the run at 200, so the middle segment has zero length.
            connector5X1 = GeometryMath.MultiplyDivide(l_w, m_adj1, 100000d);
            secondBendX = GeometryMath.MultiplyDivide(l_w, m_adj3, 100000d);
            // midX, upperMidY and lowerMidY put each handle halfway along the segment it drags:
            // Adj1 on the first leg, Adj2 on the middle run and Adj3 on the second leg.
            midX = GeometryMath.AddDivide(connector5X1, secondBendX, 2d);
            bendY = GeometryMath.MultiplyDivide(l_h, m_adj2, 100000d);
            upperMidY = GeometryMath.AddDivide(l_top, bendY, 2d);
            lowerMidY = GeometryMath.AddDivide(l_bottom, bendY, 2d);

            // Handles
            ShapeAdjustment handle;
            double value;
            // Handles are built only on an empty list with effectively unbounded ranges; otherwise
            // the existing three are moved by index.
            if (this.parent.Geometry.Handles.Count == 0)
            {
                value = parent.Geometry.Adjustments != null && parent.Geometry.Adjustments.ContainsKey("adj1") ? m_adj1 : 50000d;
                handle = new AdjustHandle2(new ShapePoint(connector5X1 / 12700d, upperMidY / 12700d, false),
                    "Adj1", -2147483647d, 2147483647d, value, parent, false);
                handle.SetInitializedMaxValue(50000d);
                parent.Geometry.Handles.Add(handle);

                value = parent.Geometry.Adjustments != null && parent.Geometry.Adjustments.ContainsKey("adj2") ? m_adj2 : 50000d;
                handle = new AngleAdjustHandle(new ShapePoint(midX / 12700d, bendY / 12700d, false),
                    "Adj2", -2147483647d, 2147483647d, value, parent, false);
                handle.SetInitializedMaxValue(50000d);
                parent.Geometry.Handles.Add(handle);

                value = parent.Geometry.Adjustments != null && parent.Geometry.Adjustments.ContainsKey("adj3") ? m_adj3 : 50000d;
                handle = new AdjustHandle2(new ShapePoint(secondBendX / 12700d, lowerMidY / 12700d, false),
                    "Adj3", -2147483647d, 2147483647d, value, parent, false);
                handle.SetInitializedMaxValue(50000d);
                parent.Geometry.Handles.Add(handle);
            }
            else
            {
                parent.Geometry.Handles[0].Handle.ShapePoint.Set(new ShapePoint(connector5X1 / 12700d, upperMidY / 12700d, false));
                parent.Geometry.Handles[1].Handle.ShapePoint.Set(new ShapePoint(midX / 12700d, bendY / 12700d, false));
                parent.Geometry.Handles[2].Handle.ShapePoint.Set(new ShapePoint(secondBendX / 12700d, lowerMidY / 12700d, false));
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
            // The path goes from top-left along the top, down the first leg to bendY, across to
            // the second leg, down to the bottom, then to the right edge. It stays open and
            // unfilled.
            PathBuilder.MoveTo(figure, l_left, l_top, geometry, out figure);
            PathBuilder.LineTo(figure, connector5X1, l_top);
            PathBuilder.LineTo(figure, connector5X1, bendY);
            PathBuilder.LineTo(figure, secondBendX, bendY);
            PathBuilder.LineTo(figure, secondBendX, l_bottom);
            PathBuilder.LineTo(figure, l_right, l_bottom);

            geometry.Figures.Add(figure);
            group.Geometries.Add(geometry);
            groups[0] = group;
            geometry = new PathGeometry();

            parent.Geometry.Paths = groups;
        }
    }
}
