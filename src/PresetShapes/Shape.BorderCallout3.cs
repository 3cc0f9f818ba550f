/*
 * Defines a shape made of a closed rectangle over the bounds and an open three-segment polyline
 * through four points, each point placed by a pair of adjust values scaled against the width and
 * height. The constructor clears the handles and seeds adj1 to adj8 with defaults before the base
 * class loads stored values. CreateGraphicsPaths derives the four points, then either creates
 * eight handles, two per point, or moves the existing ones by index, clears the geometry's adjust
 * values and sets both paths. No value is pinned, and several defaults are negative or above
 * 100000, so points can fall outside the rectangle.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;

namespace PresetShapes
{
    internal class NestedFrameShape :
        NorvoZo.Drawing.ShapeObject
    {
        /// <summary>
        /// The four polyline points, (x1, y1) through (x4, y4), recomputed on each
        /// CreateGraphicsPaths call.
        /// </summary>
        double y1;
        double x1;
        double y2;
        double x2;
        double y3;
        double x3;
        double y4;
        double x4;

        public NestedFrameShape(
            NorvoZo.Drawing.Shape shape)
        {
            this.m_shShape = shape;

            // clear existing adjustments
            this.m_shShape.GetGeometry().GetAdjustHandles().Clear();

            // create overridden adjustment values adj1-8 with defaults
            this.adj1 = NorvoZo.Drawing.Helper.
                FmlaLiteralValue(18750);
            // Even-numbered values become x coordinates and odd-numbered ones y coordinates;
            // negative defaults such as this one give negative x values.
            this.adj2 = NorvoZo.Drawing.Helper.
                FmlaLiteralValue(-8333);
            this.adj3 = NorvoZo.Drawing.Helper.
                FmlaLiteralValue(18750);
            this.adj4 = NorvoZo.Drawing.Helper.
                FmlaLiteralValue(-16667);
            this.adj5 = NorvoZo.Drawing.Helper.
                FmlaLiteralValue(100000);
            this.adj6 = NorvoZo.Drawing.Helper.
                FmlaLiteralValue(-16667);
            // Above 100000, so with this default y4 exceeds h: with h at 90000, y4 is 90000 times
            // 112963 over 100000, about 101666.7.
            this.adj7 = NorvoZo.Drawing.Helper.
                FmlaLiteralValue(112963);
            this.adj8 = NorvoZo.Drawing.Helper.
                FmlaLiteralValue(-8333);

            base.SetLoadedAvLstValues(this.m_shShape);
        }

        /// <summary>
        /// Recomputes the points and handle positions from the current base variables and adj1 to
        /// adj8, then replaces the geometry's paths.
        /// </summary>
        override internal void CreateGraphicsPaths()
        {
            // create base variables
            base.CreateBaseVariables(this.m_shShape);


            // create additional variables
            this.y1 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(
                h, adj1, 100000);

            // Each x scales w instead of h; with w at 120000 and the default -8333, x1 is about
            // -9999.6.
            this.x1 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(
                w, adj2, 100000);

            this.y2 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(
                h, adj3, 100000);

            this.x2 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(
                w, adj4, 100000);

            this.y3 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(
                h, adj5, 100000);

            this.x3 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(
                w, adj6, 100000);

            this.y4 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(
                h, adj7, 100000);

            this.x4 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(
                w, adj8, 100000);

            
            NorvoZo.Drawing.AdjustObject adjObj;

            // check if there are exisiting adjustment values
            // (append to the ShapeObject rather than overwrite them)
            if (this.m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
            {
                // create adjustment handle 1
                double dAdjustmentValue = (this.m_shShape.GetGeometry().GetAdjustValues() != null) &&
                    (this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj2")) ?
                    this.adj2 : -8333;

                // Each point gets two handles in turn, an AdjustHandle2 for the even-numbered
                // value followed by an AdjustHandle3 for the odd one, both placed at that point
                // divided by 12700; bounds of plus and minus Int32.MaxValue match the unpinned
                // formulas above.
                adjObj = new ShapeGeometry.AdjustHandle2(
                    new ShapeGeometry.AdjustPoint(x1 / 12700, y1 / 12700, false),
                    "Adj2", -Int32.MaxValue, Int32.MaxValue,
                    dAdjustmentValue, this.m_shShape, false);
                // Repeats the constructor literal for the same adj; the two must change together.
                adjObj.DefaultValue = -8333;

                // The list order Adj2, Adj1, Adj4, Adj3, Adj6, Adj5, Adj8, Adj7 is what the else
                // branch relies on: it moves handles by index 0 to 7, so adding, removing or
                // reordering handles here must be matched there.
                this.m_shShape.GetGeometry().GetAdjustHandles().Add(adjObj);

                // create adjustment handle 2
                dAdjustmentValue = (this.m_shShape.GetGeometry().GetAdjustValues() != null) &&
                    (this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1")) ?
                    this.adj1 : 18750;

                // Takes adj1 only when the loaded adjust values hold an adj1 key; otherwise the
                // 18750 literal is used.
                adjObj = new ShapeGeometry.AdjustHandle3(
                    new ShapeGeometry.AdjustPoint(x1 / 12700, y1 / 12700, false), "Adj1",
                    -Int32.MaxValue, Int32.MaxValue,
                    dAdjustmentValue, this.m_shShape, false);
                adjObj.DefaultValue = 18750;

                this.m_shShape.GetGeometry().GetAdjustHandles().Add(adjObj);

                // create adjustment handle 3
                dAdjustmentValue = (this.m_shShape.GetGeometry().GetAdjustValues() != null) &&
                    (this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj4")) ?
                    this.adj4 : -16667;

                adjObj = new ShapeGeometry.AdjustHandle2(
                    new ShapeGeometry.AdjustPoint(x2 / 12700, y2 / 12700, false),
                    "Adj4", -Int32.MaxValue, Int32.MaxValue,
                    dAdjustmentValue, this.m_shShape, false);
                adjObj.DefaultValue = -16667;

                this.m_shShape.GetGeometry().GetAdjustHandles().Add(adjObj);

                // create adjustment handle 4
                dAdjustmentValue = (this.m_shShape.GetGeometry().GetAdjustValues() != null) &&
                    (this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj3")) ?
                    this.adj3 : 18750;

                adjObj = new ShapeGeometry.AdjustHandle3(
                    new ShapeGeometry.AdjustPoint(x2 / 12700, y2 / 12700, false), "Adj3",
                    -Int32.MaxValue, Int32.MaxValue,
                    dAdjustmentValue, this.m_shShape, false);
                adjObj.DefaultValue = 18750;

                this.m_shShape.GetGeometry().GetAdjustHandles().Add(adjObj);

                // create adjustment handle 5
                dAdjustmentValue = (this.m_shShape.GetGeometry().GetAdjustValues() != null) &&
                    (this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj6")) ?
                    this.adj6 : -16667;

                adjObj = new ShapeGeometry.AdjustHandle2(
                    new ShapeGeometry.AdjustPoint(x3 / 12700, y3 / 12700, false),
                    "Adj6", -Int32.MaxValue, Int32.MaxValue,
                    dAdjustmentValue, this.m_shShape, false);
                adjObj.DefaultValue = -16667;

                this.m_shShape.GetGeometry().GetAdjustHandles().Add(adjObj);

                // create adjustment handle 6
                dAdjustmentValue = (this.m_shShape.GetGeometry().GetAdjustValues() != null) &&
                    (this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj5")) ?
                    this.adj5 : 100000;

                adjObj = new ShapeGeometry.AdjustHandle3(
                    new ShapeGeometry.AdjustPoint(x3 / 12700, y3 / 12700, false), "Adj5",
                    -Int32.MaxValue, Int32.MaxValue,
                    dAdjustmentValue, this.m_shShape, false);
                adjObj.DefaultValue = 100000;

                this.m_shShape.GetGeometry().GetAdjustHandles().Add(adjObj);

                // create adjustment handle 7
                dAdjustmentValue = (this.m_shShape.GetGeometry().GetAdjustValues() != null) &&
                    (this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj8")) ?
                    this.adj8 : -8333;

                adjObj = new ShapeGeometry.AdjustHandle2(
                    new ShapeGeometry.AdjustPoint(x4 / 12700, y4 / 12700, false),
                    "Adj8", -Int32.MaxValue, Int32.MaxValue,
                    dAdjustmentValue, this.m_shShape, false);
                adjObj.DefaultValue = -8333;

                this.m_shShape.GetGeometry().GetAdjustHandles().Add(adjObj);

                // create adjustment handle 8
                dAdjustmentValue = (this.m_shShape.GetGeometry().GetAdjustValues() != null) &&
                    (this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj7")) ?
                    this.adj7 : 112963;

                // Last of the eight; since the branch runs only on an empty list, the list now
                // holds exactly eight handles.
                adjObj = new ShapeGeometry.AdjustHandle3(
                    new ShapeGeometry.AdjustPoint(x4 / 12700, y4 / 12700, false), "Adj7",
                    -Int32.MaxValue, Int32.MaxValue,
                    dAdjustmentValue, this.m_shShape, false);
                adjObj.DefaultValue = 112963;

                this.m_shShape.GetGeometry().GetAdjustHandles().Add(adjObj);
            }
            else
            {
                // handle 1
                this.m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(
                  new ShapeGeometry.AdjustPoint(x1 / 12700, y1 / 12700, false));

                // handle 2
                this.m_shShape.GetGeometry().GetAdjustHandles()[1].AdjustRectangle.Handle.SetPosition(
                  new ShapeGeometry.AdjustPoint(x1 / 12700, y1 / 12700, false));

                // handle 3
                this.m_shShape.GetGeometry().GetAdjustHandles()[2].AdjustRectangle.Handle.SetPosition(
                    new ShapeGeometry.AdjustPoint(x2 / 12700, y2 / 12700, false));

                // handle 4
                this.m_shShape.GetGeometry().GetAdjustHandles()[3].AdjustRectangle.Handle.SetPosition(
                    new ShapeGeometry.AdjustPoint(x2 / 12700, y2 / 12700, false));

                // handle 5
                this.m_shShape.GetGeometry().GetAdjustHandles()[4].AdjustRectangle.Handle.SetPosition(
                    new ShapeGeometry.AdjustPoint(x3 / 12700, y3 / 12700, false));

                // handle 6
                this.m_shShape.GetGeometry().GetAdjustHandles()[5].AdjustRectangle.Handle.SetPosition(
                    new ShapeGeometry.AdjustPoint(x3 / 12700, y3 / 12700, false));

                // handle 7
                this.m_shShape.GetGeometry().GetAdjustHandles()[6].AdjustRectangle.Handle.SetPosition(
                    new ShapeGeometry.AdjustPoint(x4 / 12700, y4 / 12700, false));

                // handle 8
                this.m_shShape.GetGeometry().GetAdjustHandles()[7].AdjustRectangle.Handle.SetPosition(
                    new ShapeGeometry.AdjustPoint(x4 / 12700, y4 / 12700, false));
            }

            // define adjustment values
            this.m_shShape.GetGeometry().SetAdjustValues(null);

            // The adjust values are cleared only after the branch above has read them; this array
            // then holds the rectangle at index 0 and the polyline at index 1.
            ShapeGeometry.ShapePath[] pathList =
                new ShapeGeometry.ShapePath[2];

            PathGeometry pathFigure = new PathGeometry();
            PathFigure path = NorvoZo.WPF.Drawing.DrawHelper.PathBegin();

            // First path in sequence
            path = NorvoZo.WPF.Drawing.DrawHelper.PathBegin();
            // Created with true and PathSegmentKind.Normal, and closed over l, t, r and b, going
            // from the top-left corner to top-right, bottom-right and bottom-left.
            ShapeGeometry.ShapePath graphicsPath =
                new ShapeGeometry.ShapePath(true,
                ShapeGeometry.PathSegmentKind.Normal);

            // Returned points are discarded here, since no ArcTo follows that would need the
            // current point.
            NorvoZo.WPF.Drawing.DrawHelper.MoveTo(path,
                l, t, pathFigure, out path);
            NorvoZo.WPF.Drawing.DrawHelper.LnTo(path, r, t);
            NorvoZo.WPF.Drawing.DrawHelper.LnTo(path, r, b);
            NorvoZo.WPF.Drawing.DrawHelper.LnTo(path, l, b);
            NorvoZo.WPF.Drawing.DrawHelper.Close(path);

            pathFigure.Figures.Add(path);

            graphicsPath.PathManager.Add(pathFigure);

            pathList[0] = graphicsPath;

            // Second path in sequence
            pathFigure = new PathGeometry();
            path = NorvoZo.WPF.Drawing.DrawHelper.PathBegin();

            // Created with true and PathSegmentKind.None; this run has no Close, so it stays open.
            graphicsPath =
                new ShapeGeometry.ShapePath(true,
                ShapeGeometry.PathSegmentKind.None);

            // Visits the points in order 1 to 4; with the defaults all four x values are negative,
            // so the polyline lies left of x = 0 while y runs from 0.1875 h through h to about
            // 1.13 h.
            NorvoZo.WPF.Drawing.DrawHelper.MoveTo(path,
                this.x1, this.y1, pathFigure, out path);
            NorvoZo.WPF.Drawing.DrawHelper.LnTo(path, this.x2, this.y2);
            NorvoZo.WPF.Drawing.DrawHelper.LnTo(path, this.x3, this.y3);
            NorvoZo.WPF.Drawing.DrawHelper.LnTo(path, this.x4, this.y4);

            // Adds the figure returned through out by MoveTo, which the LnTo calls extended.
            pathFigure.Figures.Add(path);

            graphicsPath.PathManager.Add(pathFigure);

            pathList[1] = graphicsPath;

            // add path list
            this.m_shShape.GetGeometry().SetPaths(pathList);
        }
    }
}
