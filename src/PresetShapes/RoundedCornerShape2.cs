/*
 * Draws a two-path outline whose corner curves follow one adjustment value, adj, and keeps one
 * drag handle in step with it. The constructor clears the shape's handles and seeds adj with 8333
 * before the base class loads stored values. CreateGraphicsPaths derives every coordinate from the
 * base variables and the pinned adj, then creates or repositions the handle, clears the geometry's
 * adjust values and hands two ShapePath objects to the geometry. The first path ends with Close;
 * the second repeats its commands, leaves out Close and breaks once with a MoveTo.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;

namespace PresetShapes
{
    internal class RoundedCornerShape2 :
        NorvoZo.Drawing.ShapeObject
    {
        /// <summary>
        /// adj after FmlaPinTo clamps it to 0..25000, the same bounds the handle is created with;
        /// the other fields are derived from it and the base variables.
        /// </summary>
        double adjustValue;
        double cornerSize;
        double doubleCornerSize;
        double rightInnerX;
        double rightX;
        double upperY;
        double lowerY;
        double bottomY;
        /// <summary>
        /// Taken from cornerSize with the factor 29289 over 100000; used directly for textBottomY
        /// and, added to cornerSize, for textInset.
        /// </summary>
        double arcInset;
        double textInset;
        double textRightX;
        double textBottomY;

        public RoundedCornerShape2(
            NorvoZo.Drawing.Shape shape)
        {
            this.m_shShape = shape;

            // clear existing adjustments
            this.m_shShape.GetGeometry().GetAdjustHandles().Clear();

            // create overridden adjustment values adj with defaults
            this.adj = NorvoZo.Drawing.Helper.FmlaLiteralValue(8333);
            // Called after adj is seeded, so adj already holds 8333 when the base class runs.
            base.SetLoadedAvLstValues(this.m_shShape);
        }

        /// <summary>
        /// Recomputes all fields from the current base variables and adj on each call, and replaces
        /// the geometry's path list as its last step; the base variables ss, r, vc, b, l and t are
        /// read below, so CreateBaseVariables comes first.
        /// </summary>
        override internal void CreateGraphicsPaths()
        {
            // create base variables
            base.CreateBaseVariables(this.m_shShape);

            // create additional variables
            this.adjustValue = NorvoZo.Drawing.Helper.FmlaPinTo(0,
                adj, 25000);
            // ss times the pinned value over 100000; with ss at 120000 and the default 8333 this
            // is about 9999.6.
            this.cornerSize = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(
                ss, this.adjustValue, 100000);
            // Same product over 50000, so twice cornerSize; in the example above about 19999.2.
            this.doubleCornerSize = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(
                ss, this.adjustValue, 50000);
            // r less the doubled size, where the top edge ends before the upper-right arc starts.
            this.rightInnerX = NorvoZo.Drawing.Helper.FmlaAddSubtract(
                this.r, 0, this.doubleCornerSize);
            this.rightX = NorvoZo.Drawing.Helper.FmlaAddSubtract(
                this.r, 0, this.cornerSize);
            // upperY and lowerY lie one cornerSize above and below the vertical centre vc; the
            // paired arcs on each side are drawn from these heights.
            this.upperY = NorvoZo.Drawing.Helper.FmlaAddSubtract(
                this.vc, 0, this.cornerSize);
            this.lowerY = NorvoZo.Drawing.Helper.FmlaAddSubtract(
                this.vc, cornerSize, 0);
            this.bottomY = NorvoZo.Drawing.Helper.FmlaAddSubtract(
                this.b, 0, this.cornerSize);
            this.arcInset = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(
                this.cornerSize, 29289, 100000);
            // cornerSize plus arcInset; textRightX and textBottomY step in from r and b by
            // textInset and arcInset.
            this.textInset = NorvoZo.Drawing.Helper.FmlaAddSubtract(
                this.cornerSize, this.arcInset, 0);
            this.textRightX = NorvoZo.Drawing.Helper.FmlaAddSubtract(
                this.r, 0, this.textInset);
            this.textBottomY = NorvoZo.Drawing.Helper.FmlaAddSubtract(
                this.b, 0, this.arcInset);


            NorvoZo.Drawing.AdjustObject adjObj;

            // check if there are exisiting adjustment values
            // (append to the ShapeObject rather than overwrite them)
            if (this.m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
            {
                // create adjustment handle 1
                double dAdjustmentValue = (this.m_shShape.GetGeometry().GetAdjustValues() != null) &&
                    (this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj")) ?
                    this.adj : 8333;

                // Reached when the handle list is empty, as it is on the first call after the
                // constructor cleared it. The value is adj if the geometry's adjust values carry
                // an adj key, otherwise 8333. The handle sits at x = l and y = cornerSize, both
                // divided by 12700, so it moves down the left edge as adj grows.
                adjObj = new ShapeGeometry.AdjustHandle3(
                    new ShapeGeometry.AdjustPoint(l / 12700, cornerSize / 12700, false),
                    "Adj", 0, 25000,
                    dAdjustmentValue, this.m_shShape, false);
                // Repeats the constructor's 8333 literal; the two must change together.
                adjObj.DefaultValue = 8333;

                // The else branch repositions index 0 on later calls, so this must remain the
                // first handle in the list.
                this.m_shShape.GetGeometry().GetAdjustHandles().Add(adjObj);
            }
            else
            {
                // handle 1
                this.m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(
                  new ShapeGeometry.AdjustPoint(l / 12700, cornerSize / 12700, false));
            }

            // define adjustment values
            this.m_shShape.GetGeometry().SetAdjustValues(null);

            // Slot 0 takes the closed outline and slot 1 the open retrace; SetPaths receives them
            // in that order.
            ShapeGeometry.ShapePath[] pathList =
                new ShapeGeometry.ShapePath[2];

            ShapeGeometry.ShapePath graphicsPath;

            // First path
            PathGeometry pathFigure = new PathGeometry();
            PathFigure path = NorvoZo.WPF.Drawing.DrawHelper.PathBegin();

            path = NorvoZo.WPF.Drawing.DrawHelper.PathBegin();
            
            // Created with false and PathSegmentKind.Normal, unlike the second path's true and
            // None.
            graphicsPath =
                new ShapeGeometry.ShapePath(false,
                ShapeGeometry.PathSegmentKind.Normal);

            // Starts on the bottom edge at x = doubleCornerSize; each ArcTo starts from the point
            // returned by the previous call, so every result must be kept in point.
            var point = NorvoZo.WPF.Drawing.DrawHelper.MoveTo(path,
                this.doubleCornerSize, b, pathFigure, out path);

            point = NorvoZo.WPF.Drawing.DrawHelper.ArcTo(path, cornerSize, cornerSize,
                cd4, cd4, point);
            point = NorvoZo.WPF.Drawing.DrawHelper.LnTo(path, cornerSize, lowerY);

            point = NorvoZo.WPF.Drawing.DrawHelper.ArcTo(path, cornerSize, cornerSize,
                0, -5400000, point);
            point = NorvoZo.WPF.Drawing.DrawHelper.ArcTo(path, cornerSize, cornerSize,
                cd4, -5400000, point);
            point = NorvoZo.WPF.Drawing.DrawHelper.LnTo(path, cornerSize, cornerSize);

            point = NorvoZo.WPF.Drawing.DrawHelper.ArcTo(path, cornerSize, cornerSize,
                cd2, cd4, point);
            point = NorvoZo.WPF.Drawing.DrawHelper.LnTo(path, rightInnerX, t);

            point = NorvoZo.WPF.Drawing.DrawHelper.ArcTo(path, cornerSize, cornerSize,
                _3cd4, cd4, point);
            point = NorvoZo.WPF.Drawing.DrawHelper.LnTo(path, rightX, upperY);

            point = NorvoZo.WPF.Drawing.DrawHelper.ArcTo(path, cornerSize, cornerSize,
                cd2, -5400000, point);
            point = NorvoZo.WPF.Drawing.DrawHelper.ArcTo(path, cornerSize, cornerSize,
                _3cd4, -5400000, point);
            point = NorvoZo.WPF.Drawing.DrawHelper.LnTo(path, rightX, bottomY);

            point = NorvoZo.WPF.Drawing.DrawHelper.ArcTo(path, cornerSize, cornerSize,
                0, cd4, point);
            // Joins the last arc back to the starting point on the bottom edge.
            NorvoZo.WPF.Drawing.DrawHelper.Close(path);

            pathFigure.Figures.Add(path);

            graphicsPath.PathManager.Add(pathFigure);

            pathList[0] = graphicsPath;

            // Second path
            pathFigure = new PathGeometry();
            path = NorvoZo.WPF.Drawing.DrawHelper.PathBegin();

            // Same commands as the first path except that the line to the top edge becomes a
            // MoveTo and there is no Close, so the outline is drawn as two open runs.
            graphicsPath =
                new ShapeGeometry.ShapePath(true,
                ShapeGeometry.PathSegmentKind.None);

            point = NorvoZo.WPF.Drawing.DrawHelper.MoveTo(path,
                this.doubleCornerSize, b, pathFigure, out path);

            point = NorvoZo.WPF.Drawing.DrawHelper.ArcTo(path, cornerSize, cornerSize,
                cd4, cd4, point);
            point = NorvoZo.WPF.Drawing.DrawHelper.LnTo(path, cornerSize, lowerY);

            point = NorvoZo.WPF.Drawing.DrawHelper.ArcTo(path, cornerSize, cornerSize,
                0, -5400000, point);
            point = NorvoZo.WPF.Drawing.DrawHelper.ArcTo(path, cornerSize, cornerSize,
                cd4, -5400000, point);
            point = NorvoZo.WPF.Drawing.DrawHelper.LnTo(path, cornerSize, cornerSize);

            point = NorvoZo.WPF.Drawing.DrawHelper.ArcTo(path, cornerSize, cornerSize,
                cd2, cd4, point);

            // Jumps to (rightInnerX, t) instead of drawing the top-left stretch, and replaces path
            // through out, so the Figures.Add below receives the figure current after this move.
            point = NorvoZo.WPF.Drawing.DrawHelper.MoveTo(path,
                rightInnerX, t, pathFigure, out path);

            point = NorvoZo.WPF.Drawing.DrawHelper.ArcTo(path, cornerSize, cornerSize,
                _3cd4, cd4, point);
            point = NorvoZo.WPF.Drawing.DrawHelper.LnTo(path, rightX, upperY);

            point = NorvoZo.WPF.Drawing.DrawHelper.ArcTo(path, cornerSize, cornerSize,
                cd2, -5400000, point);
            point = NorvoZo.WPF.Drawing.DrawHelper.ArcTo(path, cornerSize, cornerSize,
                _3cd4, -5400000, point);
            point = NorvoZo.WPF.Drawing.DrawHelper.LnTo(path, rightX, bottomY);

            point = NorvoZo.WPF.Drawing.DrawHelper.ArcTo(path, cornerSize, cornerSize,
                0, cd4, point);

            pathFigure.Figures.Add(path);

            graphicsPath.PathManager.Add(pathFigure);

            pathList[1] = graphicsPath;

            // add path list
            this.m_shShape.GetGeometry().SetPaths(pathList);
        }
    }
}
