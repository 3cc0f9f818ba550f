/*
 * Draws an elliptical arc whose start and end angles come from two adjustments. The constructor
 * sets default angles, overlays any stored adjustment values and empties the handle list. Apply
 * pins both angles and derives the sweep, then finds the start and end points on the ellipse and
 * places or moves two drag handles on them. It then replaces the shape's paths with a filled wedge
 * and an unfilled arc outline. Apply reads the shape's handle list, which the constructor cleared,
 * to decide whether to create handles or only move them.
 */
using System.Windows.Media;
using App.Drawing;

namespace App.Drawing.Presets
{
    internal partial class ArcGeometry : PresetShapeBase
    {
        public ArcGeometry(NorvoZo.Drawing.Shape parent)
        {
            this.parent = parent;
            // Emptying the list here makes the first Apply call take the creation branch and add
            // the handles in the fixed order Adj1, Adj2.
            this.parent.Geometry.Handles.Clear();

            // Defaults are set before ReadAdjustments so that stored adj1/adj2 values overwrite
            // them; with none stored, the arc runs from 16200000 to 0.
            this.m_adj1 = GeometryMath.Value(16200000d);
            this.m_adj2 = GeometryMath.Value(0d);

            ReadAdjustments(this.parent);
        }

        internal override void Apply()
        {
            InitializeShape(parent);

            // Both angles are pinned to 0..21599999, the same range the two handles are given
            // below.
            arcStartAngle = GeometryMath.Pin(0d, m_adj1, 21599999d);
            endAngle = GeometryMath.Pin(0d, m_adj2, 21599999d);
            // The sweep is end minus start, and when that difference is not positive 21600000 is
            // added so the arc always runs forward. With the defaults, 0 - 16200000 = -16200000,
            // which becomes 5400000.
            sweep11 = GeometryMath.AddSubtract(endAngle, 0d, arcStartAngle);
            sweep12 = GeometryMath.AddSubtract(sweep11, 21600000d, 0d);
            sweepAngle = GeometryMath.IfElse(sweep11, sweep11, sweep12);
            // Each angle becomes an offset from the centre on the ellipse with half-axes l_wd2 and
            // l_hd2, through the Sin/Cos then Cat2/Sat2 pair. The start and end points below are
            // those offsets added to the centre l_hc, l_vc.
            startWidth = GeometryMath.Sin(l_wd2, arcStartAngle);
            startHeight = GeometryMath.Cos(l_hd2, arcStartAngle);
            startDx = GeometryMath.Cat2(l_wd2, startHeight, startWidth);
            startDy = GeometryMath.Sat2(l_hd2, startHeight, startWidth);
            endWidth = GeometryMath.Sin(l_wd2, endAngle);
            endHeight = GeometryMath.Cos(l_hd2, endAngle);
            endDx = GeometryMath.Cat2(l_wd2, endHeight, endWidth);
            endDy = GeometryMath.Sat2(l_hd2, endHeight, endWidth);
            startX = GeometryMath.AddSubtract(l_hc, startDx, 0d);
            startY = GeometryMath.AddSubtract(l_vc, startDy, 0d);
            endX = GeometryMath.AddSubtract(l_hc, endDx, 0d);
            endY = GeometryMath.AddSubtract(l_vc, endDy, 0d);
            sweep0 = GeometryMath.AddSubtract(21600000d, 0d, arcStartAngle);
            arcDelta1 = GeometryMath.AddSubtract(sweepAngle, 0d, sweep0);
            arcMaxX = GeometryMath.Max(startX, endX);
            arcInnerRight = GeometryMath.IfElse(arcDelta1, l_right, arcMaxX);
            arcSweep1 = GeometryMath.AddSubtract(l_cd4, 0d, arcStartAngle);
            arcSweep2 = GeometryMath.AddSubtract(27000000d, 0d, arcStartAngle);
            arcSweep3 = GeometryMath.IfElse(arcSweep1, arcSweep1, arcSweep2);
            arcDelta2 = GeometryMath.AddSubtract(sweepAngle, 0d, arcSweep3);
            arcMaxY = GeometryMath.Max(startY, endY);
            arcInnerBottom = GeometryMath.IfElse(arcDelta2, l_bottom, arcMaxY);
            arcSweep4 = GeometryMath.AddSubtract(l_cd2, 0d, arcStartAngle);
            arcSweep5 = GeometryMath.AddSubtract(32400000d, 0d, arcStartAngle);
            arcSweep6 = GeometryMath.IfElse(arcSweep4, arcSweep4, arcSweep5);
            arcDelta3 = GeometryMath.AddSubtract(sweepAngle, 0d, arcSweep6);
            minX = GeometryMath.Min(startX, endX);
            innerLeft = GeometryMath.IfElse(arcDelta3, l_left, minX);
            sweep7 = GeometryMath.AddSubtract(l_3cd4, 0d, arcStartAngle);
            sweep8 = GeometryMath.AddSubtract(37800000d, 0d, arcStartAngle);
            sweep9 = GeometryMath.IfElse(sweep7, sweep7, sweep8);
            delta4 = GeometryMath.AddSubtract(sweepAngle, 0d, sweep9);
            minY = GeometryMath.Min(startY, endY);
            innerTop = GeometryMath.IfElse(delta4, l_top, minY);
            connectionAngle1 = GeometryMath.AddSubtract(arcStartAngle, 0d, l_cd4);
            connectionAngle2 = GeometryMath.AddSubtract(endAngle, l_cd4, 0d);
            connectionAngle3 = GeometryMath.AddDivide(connectionAngle1, connectionAngle2, 2d);

            ShapeAdjustment handle;
            double value;
            // Handles are created only when the list is empty. Otherwise the existing ones are
            // moved by index, so index 0 must stay the start handle and index 1 the end handle.
            if (this.parent.Geometry.Handles.Count == 0)
            {
                // A handle takes the read value only if the shape stored that adjustment;
                // otherwise it gets the same default the constructor used.
                value = parent.Geometry.Adjustments != null && parent.Geometry.Adjustments.ContainsKey("adj1") ? m_adj1 : 16200000d;
                handle = new AdjustHandle(new ShapePoint(startX / 12700d, startY / 12700d, false),
                    "Adj1", 0d, 21599999d, value, parent, false);
                handle.SetInitializedMaxValue(16200000d);
                parent.Geometry.Handles.Add(handle);

                value = parent.Geometry.Adjustments != null && parent.Geometry.Adjustments.ContainsKey("adj2") ? m_adj2 : 0d;
                handle = new AdjustHandle(new ShapePoint(endX / 12700d, endY / 12700d, false),
                    "Adj2", 0d, 21599999d, value, parent, false);
                handle.SetInitializedMaxValue(0d);
                parent.Geometry.Handles.Add(handle);
            }
            else
            {
                parent.Geometry.Handles[0].Handle.ShapePoint.Set(new ShapePoint(startX / 12700d, startY / 12700d, false));
                parent.Geometry.Handles[1].Handle.ShapePoint.Set(new ShapePoint(endX / 12700d, endY / 12700d, false));
            }

            parent.Geometry.Settings = null;

            ShapePoint lastPoint;
            PathFigure figure;
            PathSegmentGroup group;
            PathSegmentGroup[] groups = new PathSegmentGroup[2];
            PathGeometry geometry = new PathGeometry();
            figure = PathBuilder.NewFigure();

            // Filled pie
            figure = PathBuilder.NewFigure();
            group = new PathSegmentGroup(false, SegmentKind.Fill);
            // The first figure is a closed wedge: an arc from the start point, then a line to the
            // centre. Its group carries the fill.
            lastPoint = PathBuilder.MoveTo(figure, startX, startY, geometry, out figure);
            lastPoint = PathBuilder.ArcTo(figure, l_wd2, l_hd2, arcStartAngle, sweepAngle, lastPoint);
            lastPoint = PathBuilder.LineTo(figure, l_hc, l_vc);
            PathBuilder.Close(figure);

            geometry.Figures.Add(figure);
            group.Geometries.Add(geometry);
            groups[0] = group;
            geometry = new PathGeometry();

            // Arc outline
            figure = PathBuilder.NewFigure();
            // The second figure repeats the same arc without the lines to the centre, in a NoFill
            // group, so only the curve forms the outline.
            group = new PathSegmentGroup(true, SegmentKind.NoFill);
            lastPoint = PathBuilder.MoveTo(figure, startX, startY, geometry, out figure);
            lastPoint = PathBuilder.ArcTo(figure, l_wd2, l_hd2, arcStartAngle, sweepAngle, lastPoint);

            geometry.Figures.Add(figure);
            group.Geometries.Add(geometry);
            groups[1] = group;
            geometry = new PathGeometry();

            // The whole path set is replaced on every Apply, with the wedge first and the outline
            // second.
            parent.Geometry.Paths = groups;
        }
    }
}
