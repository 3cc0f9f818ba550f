/*
 * Builds the outline of a shape with a pointed head at the left and right middle points and a
 * vertical band that runs from the top edge to the bottom edge, all driven by four adjustment
 * values. The constructor clears the shape's handle list, stores default values and calls
 * Initialize. UpdateGeometry then pins the values to ranges that depend on each other, derives
 * guide coordinates, creates or moves four handles, and hands a single path to the shape. Handles
 * are created only while the list is empty, so later calls find them again by position 0 to 3.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using NorvoZo.Drawing;

namespace App.Drawing.Presets
{
    partial class AdjustableShapeFour : PresetShapeBase
    {
        //This is the main constructor
        //Additionally the shape is got and its Adjustment Gdes list is cleared
        public AdjustableShapeFour(Shape sh)
        {
            // The shape is kept in a field because UpdateGeometry reads and writes its geometry on
            // every call.
            sh_esh = sh;

            // Clearing the list here makes the first UpdateGeometry take the branch that creates
            // the four handles, rather than the branch that moves existing ones.
            sh_esh.Geometry.AdjustmentGdes.Clear();

            //Default values of the four adjustments
            dAdj1 = GeometryMath.Value(25000d);
            dAdj2 = GeometryMath.Value(25000d);
            dAdj3 = GeometryMath.Value(12500d);
            dAdj4 = GeometryMath.Value(48123d);

            base.Initialize(sh_esh);
        }

        //This method describes the drawing formula
        internal override void UpdateGeometry()
        {
            // The guides used below, such as dShHt, dShortSide and the centre lines, come from
            // this call, so it has to run first.
            base.PrepareGuides(sh_esh);

            // With a height of 500 and a width of 1000, the short side is 500 and this limit is
            // 50000. dy1 can then reach 500 * 50000 / 100000 = 250, which is half the height, so
            // y1 never rises above the top edge.
            dMaxAdj2 = GeometryMath.MultiplyDivide(50000d, dShHt, dShortSide);
            //a1...a4 keep the adjustment values inside their allowed range
            a2 = GeometryMath.Pin(0d, dAdj2, dMaxAdj2);
            // This limit is built from the already pinned a2, which is why a2 is pinned first.
            // Because of it, dy2 never exceeds dy1, so the band edges y2 and y3 stay between the
            // arrowhead corners y1 and y4.
            dMaxAdj1 = GeometryMath.MultiplyDivide(a2, 2d, 1d);
            a1 = GeometryMath.Pin(0d, dAdj1, dMaxAdj1);
            // When a3 reaches this limit, x1 equals half the width, so the two arrowheads can meet
            // at the centre but not cross.
            dMaxAdj3 = GeometryMath.MultiplyDivide(50000d, dShWd, dShortSide);
            a3 = GeometryMath.Pin(0d, dAdj3, dMaxAdj3);
            q2 = GeometryMath.MultiplyDivide(a3, dShortSide, dHalfWidth);
            // width * q2 / 200000 works out to x1. Pinning a4 below 100000 - q2 therefore keeps
            // dx2 at most half the width minus x1, so x2 never falls to the left of x1 and x3
            // never falls to the right of x4.
            dMaxAdj4 = GeometryMath.AddSubtract(100000d, 0d, q2);
            a4 = GeometryMath.Pin(0d, dAdj4, dMaxAdj4);
            dy1 = GeometryMath.MultiplyDivide(dShortSide, a2, 100000d);
            dy2 = GeometryMath.MultiplyDivide(dShortSide, a1, 200000d);
            // y1 and y4 are the arrowhead corners and y2 and y3 are the band edges. Each pair is
            // symmetric around the vertical centre.
            y1 = GeometryMath.AddSubtract(dVCenter, 0d, dy1);
            y2 = GeometryMath.AddSubtract(dVCenter, 0d, dy2);
            y3 = GeometryMath.AddSubtract(dVCenter, dy2, 0d);
            y4 = GeometryMath.AddSubtract(dVCenter, dy1, 0d);
            x1 = GeometryMath.MultiplyDivide(dShortSide, a3, 100000d);
            x4 = GeometryMath.AddSubtract(dRight, 0d, x1);
            dx2 = GeometryMath.MultiplyDivide(dShWd, a4, 200000d);
            x2 = GeometryMath.AddSubtract(dHCenter, 0d, dx2);
            x3 = GeometryMath.AddSubtract(dHCenter, dx2, 0d);

            ShapeAdjustment ad;
            double dAdjLvl;

            //If there are no adjustment points
            if (sh_esh.Geometry.AdjustmentGdes.Count == 0)
            {
                //If no adjustment values are saved at the Shape the default value is used
                //Otherwise the saved value is taken
                dAdjLvl = sh_esh.Geometry.Adjustments != null && sh_esh.Geometry.Adjustments.ContainsKey("adj1") ? dAdj1 : 25000d;
                // dAdjLvl takes the unpinned dAdj1 when the shape stored an adj1 value, and the
                // literal default otherwise. The Adj1 handle sits at (x1, y2), where the band edge
                // meets the left arrowhead, and its range is fixed to the dMaxAdj1 computed in
                // this call.
                ad = new AngleAdjustHandle(new ShapePoint(x1 / 12700d, y2 / 12700d, false), "Adj1", 0d, dMaxAdj1, dAdjLvl, sh_esh, true);
                ad.DefaultValue = 25000d;
                sh_esh.Geometry.AdjustmentGdes.Add(ad);

                dAdjLvl = sh_esh.Geometry.Adjustments != null && sh_esh.Geometry.Adjustments.ContainsKey("adj2") ? dAdj2 : 25000d;
                // Adj2 sits on the left edge at the arrowhead corner y1.
                ad = new AngleAdjustHandle(new ShapePoint(dLeft / 12700d, y1 / 12700d, false), "Adj2", 0d, dMaxAdj2, dAdjLvl, sh_esh, true);
                ad.DefaultValue = 25000d;
                sh_esh.Geometry.AdjustmentGdes.Add(ad);

                dAdjLvl = sh_esh.Geometry.Adjustments != null && sh_esh.Geometry.Adjustments.ContainsKey("adj3") ? dAdj3 : 12500d;
                // Adj3 sits on the top edge above x1, the base of the left arrowhead.
                ad = new AdjustHandle2(new ShapePoint(x1 / 12700d, dTop / 12700d, false), "Adj3", 0d, dMaxAdj3, dAdjLvl, sh_esh, false);
                ad.DefaultValue = 12500d;
                sh_esh.Geometry.AdjustmentGdes.Add(ad);

                dAdjLvl = sh_esh.Geometry.Adjustments != null && sh_esh.Geometry.Adjustments.ContainsKey("adj4") ? dAdj4 : 48123d;
                // Adj4 sits on the bottom edge at x2, the left side of the band.
                ad = new AdjustHandle2(new ShapePoint(x2 / 12700d, dBottom / 12700d, false), "Adj4", 0d, dMaxAdj4, dAdjLvl, sh_esh, true);
                ad.DefaultValue = 48123d;
                sh_esh.Geometry.AdjustmentGdes.Add(ad);
            }
            else
            {
                // Handles are found by index, so their order must match the Add order above, Adj1
                // through Adj4.
                sh_esh.Geometry.AdjustmentGdes[0].Handle.Location.SetPoint(new ShapePoint(x1 / 12700d, y2 / 12700d, false));
                sh_esh.Geometry.AdjustmentGdes[1].Handle.Location.SetPoint(new ShapePoint(dLeft / 12700d, y1 / 12700d, false));
                sh_esh.Geometry.AdjustmentGdes[2].Handle.Location.SetPoint(new ShapePoint(x1 / 12700d, dTop / 12700d, false));
                sh_esh.Geometry.AdjustmentGdes[3].Handle.Location.SetPoint(new ShapePoint(x2 / 12700d, dBottom / 12700d, false));
            }

            // The ContainsKey checks above read Adjustments, so they have to run before this call
            // passes null.
            sh_esh.Geometry.SetAdjustments(null);

            #region Create new Geometry
            PathFigure pathFigure;
            PathSegmentGroup pathSegment;
            PathSegmentGroup[] pathSegmentData = new PathSegmentGroup[1];

            PathGeometry pathGeometry = new PathGeometry();
            pathFigure = PathBuilder.CalculateSegments();
            pathFigure = PathBuilder.CalculateSegments();
            pathSegment = new PathSegmentGroup(true, SegmentKind.Path);
            // The begin call returns the figure through its out parameter, and the line calls
            // extend that figure. The outline starts at the left point, traces the upper half to
            // the right point, then traces the lower half back.
            PathBuilder.CalculateSegmentBegin(pathFigure, dLeft, dVCenter, pathGeometry, out pathFigure);
            PathBuilder.CalculateSegmentLine(pathFigure, x1, y1);
            PathBuilder.CalculateSegmentLine(pathFigure, x1, y2);
            PathBuilder.CalculateSegmentLine(pathFigure, x2, y2);
            PathBuilder.CalculateSegmentLine(pathFigure, x2, dTop);
            PathBuilder.CalculateSegmentLine(pathFigure, x3, dTop);
            PathBuilder.CalculateSegmentLine(pathFigure, x3, y2);
            PathBuilder.CalculateSegmentLine(pathFigure, x4, y2);
            PathBuilder.CalculateSegmentLine(pathFigure, x4, y1);
            PathBuilder.CalculateSegmentLine(pathFigure, dRight, dVCenter);
            PathBuilder.CalculateSegmentLine(pathFigure, x4, y4);
            PathBuilder.CalculateSegmentLine(pathFigure, x4, y3);
            PathBuilder.CalculateSegmentLine(pathFigure, x3, y3);
            PathBuilder.CalculateSegmentLine(pathFigure, x3, dBottom);
            PathBuilder.CalculateSegmentLine(pathFigure, x2, dBottom);
            PathBuilder.CalculateSegmentLine(pathFigure, x2, y3);
            PathBuilder.CalculateSegmentLine(pathFigure, x1, y3);
            PathBuilder.CalculateSegmentLine(pathFigure, x1, y4);
            PathBuilder.CalculateSegmentEnd(pathFigure);

            // The figure is added only after CalculateSegmentEnd, and the one-element group array
            // is what SetSegments receives.
            pathGeometry.Figures.Add(pathFigure);
            pathSegment.Geometries.Add(pathGeometry);
            pathSegmentData[0] = pathSegment;
            #endregion

            sh_esh.Geometry.SetSegments(pathSegmentData);
        }
    }
}
