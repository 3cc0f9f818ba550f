/*
 * Builds a bent arrow outline from four adjustments: shaft thickness, head width, head length and
 * the radius of the bend. The constructor sets defaults, overlays stored values and clears the
 * handles. Apply pins each adjustment against limits derived from the others. It then computes the
 * corner and head coordinates, creates or moves four handles, and writes a single filled, stroked
 * path. The pins run in a fixed order because the later limits depend on earlier pinned values.
 */
using System.Windows.Media;
using App.Drawing;

namespace App.Drawing.Presets
{
    internal partial class ChevronGeometry : PresetShapeBase
    {
        public ChevronGeometry(NorvoZo.Drawing.Shape parent)
        {
            this.parent = parent;
            this.parent.Geometry.Handles.Clear();

            // Defaults come first so that ReadAdjustments can overwrite them with any stored
            // adj1..adj4.
            this.m_adj1 = GeometryMath.Value(25000d);
            this.m_adj2 = GeometryMath.Value(25000d);
            this.m_adj3 = GeometryMath.Value(25000d);
            this.m_adj4 = GeometryMath.Value(43750d);

            ReadAdjustments(this.parent);
        }

        internal override void Apply()
        {
            InitializeShape(parent);

            // adj2 is pinned first because it caps adj1 at twice its value. As a result, the shaft
            // thickness (l_ss*adj1/100000) never exceeds the head's full width, 2*headHalfWidth.
            bentPinnedAdj2 = GeometryMath.Pin(0d, m_adj2, 50000d);
            maxAdj1 = GeometryMath.MultiplyDivide(bentPinnedAdj2, 2d, 1d);
            pinnedAdj1 = GeometryMath.Pin(0d, m_adj1, maxAdj1);
            pinnedAdj3 = GeometryMath.Pin(0d, m_adj3, 50000d);
            thickness = GeometryMath.MultiplyDivide(l_ss, pinnedAdj1, 100000d);
            headHalfWidth = GeometryMath.MultiplyDivide(l_ss, bentPinnedAdj2, 100000d);
            halfThickness = GeometryMath.MultiplyDivide(thickness, 1d, 2d);
            // headOffset is the distance from the top edge to the shaft's upper side, which
            // centres the shaft on the head's midline at headHalfWidth.
            headOffset = GeometryMath.AddSubtract(headHalfWidth, 0d, halfThickness);
            headLength = GeometryMath.MultiplyDivide(l_ss, pinnedAdj3, 100000d);
            bodyWidth = GeometryMath.AddSubtract(l_right, 0d, headLength);
            bodyHeight = GeometryMath.AddSubtract(l_bottom, 0d, headOffset);
            // The bend radius is limited by the smaller of the room left of the head and the room
            // below the shaft top, and maxAdj4 turns that limit back into adjustment units.
            // Example with l_ss 1000, right and bottom 1000 and the defaults: thickness 250,
            // headOffset 125, headLength 250, bendLimit min(750, 875) = 750, maxAdj4 75000, so
            // 43750 passes and outerRadius is 437.5.
            bendLimit = GeometryMath.Min(bodyWidth, bodyHeight);
            maxAdj4 = GeometryMath.MultiplyDivide(100000d, bendLimit, l_ss);
            pinnedAdj4 = GeometryMath.Pin(0d, m_adj4, maxAdj4);
            outerRadius = GeometryMath.MultiplyDivide(l_ss, pinnedAdj4, 100000d);
            radiusDiff = GeometryMath.AddSubtract(outerRadius, 0d, thickness);
            // The inner radius is floored at 0, so a shaft thicker than the outer radius gives a
            // sharp inner corner rather than a negative arc. In the example it is 437.5 - 250 =
            // 187.5.
            innerRadius = GeometryMath.Max(radiusDiff, 0d);
            innerX = GeometryMath.AddSubtract(thickness, innerRadius, 0d);
            bentHeadX = GeometryMath.AddSubtract(l_right, 0d, headLength);
            bentInnerY = GeometryMath.AddSubtract(headOffset, thickness, 0d);
            // The lower barb sits headOffset below the shaft's lower side, mirroring the upper
            // barb about headHalfWidth. In the example that is 375 + 125 = 500, against a tip at
            // 250.
            bentTipY = GeometryMath.AddSubtract(bentInnerY, headOffset, 0d);
            bentArcY = GeometryMath.AddSubtract(headOffset, outerRadius, 0d);
            bentInnerArcY = GeometryMath.AddSubtract(bentInnerY, innerRadius, 0d);

            // Handles
            ShapeAdjustment handle;
            double value;
            // Creation happens only on an empty list. maxAdj1 and maxAdj4 become the Adj1 and Adj4
            // upper bounds only here, because later calls just move the four handles by index.
            if (this.parent.Geometry.Handles.Count == 0)
            {
                value = parent.Geometry.Adjustments != null && parent.Geometry.Adjustments.ContainsKey("adj1") ? m_adj1 : 25000d;
                handle = new AdjustHandle2(new ShapePoint(thickness / 12700d, l_bottom / 12700d, false),
                    "Adj1", 0d, maxAdj1, value, parent, false);
                handle.SetInitializedMaxValue(25000d);
                parent.Geometry.Handles.Add(handle);

                value = parent.Geometry.Adjustments != null && parent.Geometry.Adjustments.ContainsKey("adj2") ? m_adj2 : 25000d;
                handle = new AngleAdjustHandle(new ShapePoint(l_right / 12700d, bentTipY / 12700d, false),
                    "Adj2", 0d, 50000d, value, parent, false);
                handle.SetInitializedMaxValue(25000d);
                parent.Geometry.Handles.Add(handle);

                value = parent.Geometry.Adjustments != null && parent.Geometry.Adjustments.ContainsKey("adj3") ? m_adj3 : 25000d;
                handle = new AdjustHandle2(new ShapePoint(bentHeadX / 12700d, l_top / 12700d, false),
                    "Adj3", 0d, 50000d, value, parent, true);
                handle.SetInitializedMaxValue(25000d);
                parent.Geometry.Handles.Add(handle);

                value = parent.Geometry.Adjustments != null && parent.Geometry.Adjustments.ContainsKey("adj4") ? m_adj4 : 43750d;
                handle = new AdjustHandle2(new ShapePoint(outerRadius / 12700d, l_top / 12700d, false),
                    "Adj4", 0d, maxAdj4, value, parent, false);
                handle.SetInitializedMaxValue(43750d);
                parent.Geometry.Handles.Add(handle);
            }
            else
            {
                parent.Geometry.Handles[0].Handle.ShapePoint.Set(new ShapePoint(thickness / 12700d, l_bottom / 12700d, false));
                parent.Geometry.Handles[1].Handle.ShapePoint.Set(new ShapePoint(l_right / 12700d, bentTipY / 12700d, false));
                parent.Geometry.Handles[2].Handle.ShapePoint.Set(new ShapePoint(bentHeadX / 12700d, l_top / 12700d, false));
                parent.Geometry.Handles[3].Handle.ShapePoint.Set(new ShapePoint(outerRadius / 12700d, l_top / 12700d, false));
            }

            parent.Geometry.Settings = null;

            ShapePoint lastPoint;
            PathFigure figure;
            PathSegmentGroup group;
            PathSegmentGroup[] groups = new PathSegmentGroup[1];
            PathGeometry geometry = new PathGeometry();
            figure = PathBuilder.NewFigure();

            // Border
            figure = PathBuilder.NewFigure();
            group = new PathSegmentGroup(true, SegmentKind.Fill);
            // The outline climbs the shaft's outer side and turns the outer corner. It runs to the
            // head, out to the tip at l_right and back, then returns along the inner side. The
            // inner arc's negative sweep turns it the opposite way to the outer arc, and the
            // figure closes from (thickness, l_bottom).
            lastPoint = PathBuilder.MoveTo(figure, l_left, l_bottom, geometry, out figure);
            lastPoint = PathBuilder.LineTo(figure, l_left, bentArcY);
            lastPoint = PathBuilder.ArcTo(figure, outerRadius, outerRadius, l_cd2, l_cd4, lastPoint);
            lastPoint = PathBuilder.LineTo(figure, bentHeadX, headOffset);
            lastPoint = PathBuilder.LineTo(figure, bentHeadX, l_top);
            lastPoint = PathBuilder.LineTo(figure, l_right, headHalfWidth);
            lastPoint = PathBuilder.LineTo(figure, bentHeadX, bentTipY);
            lastPoint = PathBuilder.LineTo(figure, bentHeadX, bentInnerY);
            lastPoint = PathBuilder.LineTo(figure, innerX, bentInnerY);
            lastPoint = PathBuilder.ArcTo(figure, innerRadius, innerRadius, l_3cd4, -5400000d, lastPoint);
            lastPoint = PathBuilder.LineTo(figure, thickness, l_bottom);
            PathBuilder.Close(figure);

            geometry.Figures.Add(figure);
            group.Geometries.Add(geometry);
            groups[0] = group;
            geometry = new PathGeometry();

            parent.Geometry.Paths = groups;
        }
    }
}
