/*
 * Builds a horizontal outline with a pointed head at the left and right middle points. The heads
 * reach the top and bottom edges, and the shaft thickness and head length come from two adjustment
 * values. The constructor clears the handle list and stores defaults. UpdateGeometry pins the
 * values, derives guides, creates two handles while the list is empty or later moves them by
 * index, and gives one path to the shape.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using NorvoZo.Drawing;

namespace App.Drawing.Presets
{
    partial class AdjustableShapeTwo : PresetShapeBase
    {
        //This is the main constructor
        //Additionally the shape is got and its Adjustment Gdes list is cleared
        public AdjustableShapeTwo(Shape sh)
        {
            sh_esh = sh;

            // Clearing the list here makes the first UpdateGeometry create the two handles instead
            // of moving existing ones.
            sh_esh.Geometry.AdjustmentGdes.Clear();

            //Default values of the two adjustments
            dAdj1 = GeometryMath.Value(50000d);
            dAdj2 = GeometryMath.Value(20000d);

            base.Initialize(sh_esh);
        }

        //This method describes the drawing formula
        internal override void UpdateGeometry()
        {
            base.PrepareGuides(sh_esh);

            // When the width is the short side, this limit is 50000, so x2 can reach half the
            // width and the two heads can meet at the centre.
            dMaxAdj2 = GeometryMath.MultiplyDivide(50000d, dShWd, dShortSide);
            //a1 and a2 keep the adjustment values inside their allowed range
            a1 = GeometryMath.Pin(0d, dAdj1, 100000d);
            a2 = GeometryMath.Pin(0d, dAdj2, dMaxAdj2);
            x2 = GeometryMath.MultiplyDivide(dShortSide, a2, 100000d);
            x3 = GeometryMath.AddSubtract(dRight, 0d, x2);
            // With a height of 400 and the default a1 of 50000, dy is 100, so the shaft spans 100
            // above and 100 below the vertical centre.
            dy = GeometryMath.MultiplyDivide(dShHt, a1, 200000d);
            y1 = GeometryMath.AddSubtract(dVCenter, 0d, dy);
            y2 = GeometryMath.AddSubtract(dVCenter, dy, 0d);
            dx1 = GeometryMath.MultiplyDivide(y1, x2, dHalfHeight);
            x1 = GeometryMath.AddSubtract(x2, 0d, dx1);
            x4 = GeometryMath.AddSubtract(x3, dx1, 0d);

            ShapeAdjustment ad;
            double dAdjLvl;

            //If there are no adjustment points
            if (sh_esh.Geometry.AdjustmentGdes.Count == 0)
            {
                //If no adjustment values are saved at the Shape the default value is used
                //Otherwise the saved value is taken
                dAdjLvl = sh_esh.Geometry.Adjustments != null && sh_esh.Geometry.Adjustments.ContainsKey("adj1") ? dAdj1 : 50000d;
                // dAdjLvl takes the unpinned stored value when adj1 exists and the default
                // otherwise. Adj1 sits at the upper shaft corner of the right head, (x3, y1).
                ad = new AngleAdjustHandle(new ShapePoint(x3 / 12700d, y1 / 12700d, false), "Adj1", 0d, 100000d, dAdjLvl, sh_esh, true);
                ad.DefaultValue = 50000d;
                sh_esh.Geometry.AdjustmentGdes.Add(ad);

                dAdjLvl = sh_esh.Geometry.Adjustments != null && sh_esh.Geometry.Adjustments.ContainsKey("adj2") ? dAdj2 : 20000d;
                // Adj2 sits on the top edge at x2, the base of the left head, and its range is the
                // dMaxAdj2 computed in this call.
                ad = new AdjustHandle2(new ShapePoint(x2 / 12700d, dTop / 12700d, false), "Adj2", 0d, dMaxAdj2, dAdjLvl, sh_esh, false);
                ad.DefaultValue = 20000d;
                sh_esh.Geometry.AdjustmentGdes.Add(ad);
            }
            else
            {
                // Handles are found by index, so the order must match the Add order above, Adj1
                // then Adj2.
                sh_esh.Geometry.AdjustmentGdes[0].Handle.Location.SetPoint(new ShapePoint(x3 / 12700d, y1 / 12700d, false));
                sh_esh.Geometry.AdjustmentGdes[1].Handle.Location.SetPoint(new ShapePoint(x2 / 12700d, dTop / 12700d, false));
            }

            // The ContainsKey checks above read Adjustments, so they must run before this call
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
            // The outline starts at the left point, goes around the upper shaft edge to the right
            // point, then returns along the lower shaft edge.
            PathBuilder.CalculateSegmentBegin(pathFigure, dLeft, dVCenter, pathGeometry, out pathFigure);
            PathBuilder.CalculateSegmentLine(pathFigure, x2, dTop);
            PathBuilder.CalculateSegmentLine(pathFigure, x2, y1);
            PathBuilder.CalculateSegmentLine(pathFigure, x3, y1);
            PathBuilder.CalculateSegmentLine(pathFigure, x3, dTop);
            PathBuilder.CalculateSegmentLine(pathFigure, dRight, dVCenter);
            PathBuilder.CalculateSegmentLine(pathFigure, x3, dBottom);
            PathBuilder.CalculateSegmentLine(pathFigure, x3, y2);
            PathBuilder.CalculateSegmentLine(pathFigure, x2, y2);
            PathBuilder.CalculateSegmentLine(pathFigure, x2, dBottom);
            PathBuilder.CalculateSegmentEnd(pathFigure);

            pathGeometry.Figures.Add(pathFigure);
            pathSegment.Geometries.Add(pathGeometry);
            pathSegmentData[0] = pathSegment;
            #endregion

            // The single group built above replaces the shape's segments each time this method
            // runs.
            sh_esh.Geometry.SetSegments(pathSegmentData);
        }
    }
}
