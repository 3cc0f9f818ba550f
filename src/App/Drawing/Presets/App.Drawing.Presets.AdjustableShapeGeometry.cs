using System.Collections.Generic;
using System.Windows.Media;

namespace App.Drawing.Presets
{
    internal class AdjustableShapeGeometry : PresetShapeBase
    {
        public AdjustableShapeGeometry(NorvoZo.Drawing.Shape shpParent)
        {
            ParentShape = shpParent;

            // Clearing here makes the first Update take the branch that creates both handles.
            // Later calls only move them.
            ParentShape.GetShapeData().GetAdjustments().Clear();

            _defX1 = GeometryMath.Value(2700000);
            _defY1 = GeometryMath.Value(16200000);

            base.Initialize(ParentShape);
        }

        private double _defX1;
        private double _defY1;

        private double _startAngle;
        private double _endAngle;
        private double _sweep1;
        private double _sweep2;
        private double _sweepAngle;
        private double _widthSin1;
        private double _heightCos1;
        private double _dx1;
        private double _dy1;
        private double _widthSin2;
        private double _heightCos2;
        private double _dx2;
        private double _dy2;
        private double _x1;
        private double _y1;
        private double _x2;
        private double _y2;
        private double _x3;
        private double _y3;
        private double _midAngle0;
        private double _midAngle;
        private double _insetX;
        private double _insetY;
        private double _insetLeft;
        private double _insetRight;
        private double _insetTop;
        private double _insetBottom;

        internal override void Update()
        {
            base.Prepare(ParentShape);

            // Both angles are clamped to one turn in 60000ths of a degree, so 21600000 would wrap
            // to 0.
            _startAngle = GeometryMath.Pin(0, _defX1, 21599999);
            _endAngle = GeometryMath.Pin(0, _defY1, 21599999);
            // Sweep runs clockwise from start to end. With the defaults 45° and 270°, it is
            // 16200000 - 2700000 = 13500000 (225°). When the end angle is before the start, adding
            // a full turn keeps the sweep positive.
            _sweep1 = GeometryMath.AddSubtract(_endAngle, 0, _startAngle);
            _sweep2 = GeometryMath.AddSubtract(_sweep1, 21600000, 0);
            _sweepAngle = GeometryMath.IfElse(_sweep1, _sweep1, _sweep2);
            _widthSin1 = GeometryMath.Sin(HalfWidth, _startAngle);
            _heightCos1 = GeometryMath.Cos(base.HalfHeight, _startAngle);
            // The ellipse radius at this angle, projected to x and y, gives the arc start point
            // relative to the centre.
            _dx1 = GeometryMath.Cat2(HalfWidth, _heightCos1, _widthSin1);
            _dy1 = GeometryMath.Sat2(base.HalfHeight, _heightCos1, _widthSin1);
            _widthSin2 = GeometryMath.Sin(HalfWidth, _endAngle);
            _heightCos2 = GeometryMath.Cos(base.HalfHeight, _endAngle);
            _dx2 = GeometryMath.Cat2(HalfWidth, _heightCos2, _widthSin2);
            _dy2 = GeometryMath.Sat2(base.HalfHeight, _heightCos2, _widthSin2);
            _x1 = GeometryMath.AddSubtract(base.CenterX, _dx1, 0);
            _y1 = GeometryMath.AddSubtract(CenterY, _dy1, 0);
            _x2 = GeometryMath.AddSubtract(base.CenterX, _dx2, 0);
            _y2 = GeometryMath.AddSubtract(CenterY, _dy2, 0);
            // This is the chord midpoint, halfway between the arc's two end points.
            _x3 = GeometryMath.AddDivide(_x1, _x2, 2);
            _y3 = GeometryMath.AddDivide(_y1, _y2, 2);
            _midAngle0 = GeometryMath.MultiplyDivide(_sweepAngle, 1, 2);
            _midAngle = GeometryMath.AddSubtract(_startAngle, _midAngle0, base.HalfTurn);
            // The 45° point on the ellipse sets a square-style inset from the centre.
            _insetX = GeometryMath.Cos(HalfWidth, 2700000);
            _insetY = GeometryMath.Sin(base.HalfHeight, 2700000);
            _insetLeft = GeometryMath.AddSubtract(base.CenterX, 0, _insetX);
            _insetRight = GeometryMath.AddSubtract(base.CenterX, _insetX, 0);
            _insetTop = GeometryMath.AddSubtract(CenterY, 0, _insetY);
            _insetBottom = GeometryMath.AddSubtract(CenterY, _insetY, 0);

            if (ParentShape.GetShapeData().GetAdjustments().Count == 0)
            {
                var xValue = ParentShape.GetShapeData().GetAdjustments() != null && ParentShape.GetShapeData().GetAdjustments().ContainsKey("adj1") ? _defX1 : 2700000;
                // Geometry is in EMUs. Dividing by 12700 converts the handle position to points.
                ShapeAdjustment xy = new AdjustHandle(new ShapePoint(_x1 / 12700d, _y1 / 12700d, false), "Adj1", 0, 21599999d, xValue, ParentShape, false);
                xy.SetDefaultValue(2700000);
                ParentShape.GetShapeData().GetAdjustments().Add(xy);
                var yValue = ParentShape.GetShapeData().GetAdjustments() != null && ParentShape.GetShapeData().GetAdjustments().ContainsKey("adj2") ? _defY1 : 16200000;
                ShapeAdjustment xy2 = new AdjustHandle(new ShapePoint(_x2 / 12700d, _y2 / 12700d, false), "Adj2", 0, 21599999d, yValue, ParentShape, false);
                xy2.SetDefaultValue(16200000);
                ParentShape.GetShapeData().GetAdjustments().Add(xy2);
            }
            else
            {
                // Index 0 and index 1 must stay in the order the branch above adds them: start
                // handle first, then end handle.
                ParentShape.GetShapeData().GetAdjustments().GetAt(0).GetDefaultAdjustment().GetHandle().SetPosition(new ShapePoint(_x1 / 12700d, _y1 / 12700d, false));
                ParentShape.GetShapeData().GetAdjustments().GetAt(1).GetDefaultAdjustment().GetHandle().SetPosition(new ShapePoint(_x2 / 12700d, _y2 / 12700d, false));
            }

            // Any earlier warnings are reset before the outline is rebuilt.
            ParentShape.GetShapeData().SetWarnings((Dictionary<string, string>)null);

            ShapePoint currentPoint;
            var geometrySegments = new PathSegmentGroup[1];
            var rGeometry = new PathGeometry();
            var figure = PathBuilder.CreateNewFigure();
            figure = PathBuilder.CreateNewFigure();
            var pathFigures = new PathSegmentGroup(true, SegmentKind.Polygon);

            {
                currentPoint = PathBuilder.MoveTo(figure, _x1, _y1, rGeometry, out figure);
                // The arc runs from the start point through the sweep and ends at the end-angle
                // point.
                currentPoint = PathBuilder.ArcTo(figure, HalfWidth, base.HalfHeight, _startAngle, _sweepAngle, currentPoint);
                // Closing the figure draws the straight chord back to the start point.
                PathBuilder.CloseFigure(figure);
                rGeometry.Figures.Add(figure);
                pathFigures.GetItems().Add(rGeometry);
                geometrySegments[0] = pathFigures;
            }

            ParentShape.GetShapeData().AddGeometries(geometrySegments);
        }
    }
}
