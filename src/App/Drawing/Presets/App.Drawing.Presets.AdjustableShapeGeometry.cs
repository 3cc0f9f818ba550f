/*
 * Builds an elliptical arc shape whose start and end angles come from two adjust values, adj1 and
 * adj2, and publishes both its path and its drag handles on the parent shape's geometry. The
 * constructor clears any existing handles and sets default angles before loaded values are
 * applied. CreateGraphicsPaths then derives all the points from those angles and the base size
 * variables. It creates the two handles on its first run and afterwards only moves them.
 */
using System.Collections.Generic;
using System.Windows.Media;
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;
using ShapeGeometry;

namespace App.Drawing.Presets
{
    internal class AdjustableShapeGeometry : ShapeObject
    {
        /// <summary>
        /// Clearing the handles here makes the first CreateGraphicsPaths call take the branch that
        /// creates them.
        /// </summary>
        public AdjustableShapeGeometry(NorvoZo.Drawing.Shape shpParent)
        {
            m_shShape = shpParent;

            m_shShape.GetGeometry().GetAdjustHandles().Clear();

            adj1 = Helper.FmlaLiteralValue(2700000);
            adj2 = Helper.FmlaLiteralValue(16200000);

            base.SetLoadedAvLstValues(m_shShape);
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

        internal override void CreateGraphicsPaths()
        {
            base.CreateBaseVariables(m_shShape);

            // Both angles are pinned to the range 0 to 21599999. For example, an adj1 of -5
            // becomes 0.
            _startAngle = Helper.FmlaPinTo(0, adj1, 21599999);
            _endAngle = Helper.FmlaPinTo(0, adj2, 21599999);
            _sweep1 = Helper.FmlaAddSubtract(_endAngle, 0, _startAngle);
            // Adding 21600000 gives a positive alternative when the end angle is before the start.
            // For example, start 16200000 and end 2700000 give _sweep1 -13500000 and _sweep2
            // 8100000.
            _sweep2 = Helper.FmlaAddSubtract(_sweep1, 21600000, 0);
            _sweepAngle = Helper.FmlaIfElse(_sweep1, _sweep1, _sweep2);
            _widthSin1 = Helper.FmlaSine(wd2, _startAngle);
            _heightCos1 = Helper.FmlaCosine(base.hd2, _startAngle);
            // _dx1 and _dy1 are the offsets from the center (hc, vc) to the start point on the
            // ellipse with radii wd2 and hd2. _dx2 and _dy2 do the same for the end angle.
            _dx1 = Helper.FmlaCosineArcTan(wd2, _heightCos1, _widthSin1);
            _dy1 = Helper.FmlaSineArcTan(base.hd2, _heightCos1, _widthSin1);
            _widthSin2 = Helper.FmlaSine(wd2, _endAngle);
            _heightCos2 = Helper.FmlaCosine(base.hd2, _endAngle);
            _dx2 = Helper.FmlaCosineArcTan(wd2, _heightCos2, _widthSin2);
            _dy2 = Helper.FmlaSineArcTan(base.hd2, _heightCos2, _widthSin2);
            _x1 = Helper.FmlaAddSubtract(base.hc, _dx1, 0);
            _y1 = Helper.FmlaAddSubtract(vc, _dy1, 0);
            _x2 = Helper.FmlaAddSubtract(base.hc, _dx2, 0);
            _y2 = Helper.FmlaAddSubtract(vc, _dy2, 0);
            // _x3 and _y3 are the midpoint of the straight line between the start point and the
            // end point.
            _x3 = Helper.FmlaAddDivide(_x1, _x2, 2);
            _y3 = Helper.FmlaAddDivide(_y1, _y2, 2);
            _midAngle0 = Helper.FmlaMultiplyDivide(_sweepAngle, 1, 2);
            _midAngle = Helper.FmlaAddSubtract(_startAngle, _midAngle0, base.cd2);
            // These values give a rectangle centered on (hc, vc), with half-widths taken from wd2
            // and hd2 at the fixed angle 2700000.
            _insetX = Helper.FmlaCosine(wd2, 2700000);
            _insetY = Helper.FmlaSine(base.hd2, 2700000);
            _insetLeft = Helper.FmlaAddSubtract(base.hc, 0, _insetX);
            _insetRight = Helper.FmlaAddSubtract(base.hc, _insetX, 0);
            _insetTop = Helper.FmlaAddSubtract(vc, 0, _insetY);
            _insetBottom = Helper.FmlaAddSubtract(vc, _insetY, 0);

            // Handles are created only while the list is empty. A loaded value is used only if the
            // key is present; otherwise the fixed default is used.
            if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
            {
                var xValue = m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1") ? adj1 : 2700000;
                AdjustObject xy = new AdjustHandle(new AdjustPoint(_x1 / 12700d, _y1 / 12700d, false), "Adj1", 0, 21599999d, xValue, m_shShape, false);
                xy.DefaultValue = 2700000;
                m_shShape.GetGeometry().GetAdjustHandles().Add(xy);
                var yValue = m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj2") ? adj2 : 16200000;
                AdjustObject xy2 = new AdjustHandle(new AdjustPoint(_x2 / 12700d, _y2 / 12700d, false), "Adj2", 0, 21599999d, yValue, m_shShape, false);
                xy2.DefaultValue = 16200000;
                m_shShape.GetGeometry().GetAdjustHandles().Add(xy2);
            }
            else
            {
                // This assumes that index 0 holds the start-angle handle and index 1 the end-angle
                // handle, in the order they were added above.
                m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new AdjustPoint(_x1 / 12700d, _y1 / 12700d, false));
                m_shShape.GetGeometry().GetAdjustHandles()[1].AdjustRectangle.Handle.SetPosition(new AdjustPoint(_x2 / 12700d, _y2 / 12700d, false));
            }

            // The loaded adjust values are dropped after the first use, so a later rebuild of the
            // handles falls back to the defaults.
            m_shShape.GetGeometry().SetAdjustValues(null);

            AdjustPoint currentPoint;
            var geometrySegments = new ShapePath[1];
            var rGeometry = new PathGeometry();
            var figure = DrawHelper.PathBegin();
            figure = DrawHelper.PathBegin();
            var pathFigures = new ShapePath(true, PathSegmentKind.Normal);

            {
                // The figure starts at the start point (_x1, _y1). The arc then runs through
                // _sweepAngle, and Close joins its end back to that start point.
                currentPoint = DrawHelper.MoveTo(figure, _x1, _y1, rGeometry, out figure);
                currentPoint = DrawHelper.ArcTo(figure, wd2, base.hd2, _startAngle, _sweepAngle, currentPoint);
                DrawHelper.Close(figure);
                rGeometry.Figures.Add(figure);
                pathFigures.PathManager.Add(rGeometry);
                geometrySegments[0] = pathFigures;
            }

            // The single path replaces whatever path set the geometry held before.
            m_shShape.GetGeometry().SetPaths(geometrySegments);
        }
    }
}
