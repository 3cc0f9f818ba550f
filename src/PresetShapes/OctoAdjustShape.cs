/*
 * Builds a box with a leader line that bends at three points, and registers drag handles for the
 * eight adjust values that place those points. The constructor sets each adjust value to a literal
 * default, then lets loaded values replace it. CreateGraphicsPaths scales each adjust value by the
 * shape's height or width over 100000 to get the leader coordinates. It creates two handles per
 * point on the first run and only moves them on later runs. It then builds a filled box path, a
 * stroke path at the first point's x, and a leader stroke path through all four points.
 */
using System.Collections.Generic;
using System.Windows.Media;
using NorvoZo.WPF.Drawing;
using Drawing = NorvoZo.Drawing;

namespace PresetShapes
{
    #region OctoAdjustShape
    internal class OctoAdjustShape : Drawing.ShapeObject
    {
        /// <summary>
        /// Leader coordinates are divided by this value to get every handle position.
        /// </summary>
        private const double EmuPerPoint = 12700d;

        /// <summary>
        /// Leader coordinates recomputed on each CreateGraphicsPaths call from h, w and adj1 to
        /// adj8, then shared by the handle code and the path code.
        /// </summary>
        private double leaderStartY;
        private double leaderStartX;
        private double leaderMidY;
        private double leaderMidX;
        private double leaderEndY;
        private double leaderEndX;
        private double leaderTipY;
        private double leaderTipX;

        /// <summary>
        /// Clearing the handle list here makes the first CreateGraphicsPaths call take the branch
        /// that creates the handles. The defaults are assigned before SetLoadedAvLstValues, so any
        /// value that call assigns replaces them.
        /// </summary>
        public OctoAdjustShape(Drawing.Shape shape)
        {
            // store shape
            this.m_shShape = shape;

            // clear default av list
            m_shShape.GetGeometry().GetAdjustHandles().Clear();

            // fmlas within this shape:
            this.adj1 = Drawing.Helper.FmlaLiteralValue(18750d);
            // Even-numbered adjust values scale the width and odd-numbered ones scale the height;
            // the negative defaults give negative x coordinates.
            this.adj2 = Drawing.Helper.FmlaLiteralValue(-8333d);
            this.adj3 = Drawing.Helper.FmlaLiteralValue(18750d);
            this.adj4 = Drawing.Helper.FmlaLiteralValue(-16667d);
            this.adj5 = Drawing.Helper.FmlaLiteralValue(100000d);
            this.adj6 = Drawing.Helper.FmlaLiteralValue(-16667d);
            // At 112963 the tip's y is past the full height, for example about 451.9 when h is
            // 400, while adj5 at 100000 gives exactly h.
            this.adj7 = Drawing.Helper.FmlaLiteralValue(112963d);
            this.adj8 = Drawing.Helper.FmlaLiteralValue(-8333d);

            // set av list values
            this.SetLoadedAvLstValues(m_shShape);
        }

        /// <summary>
        /// CreateBaseVariables runs before any read of h, w, l, t, r or b in this method.
        /// </summary>
        internal override void CreateGraphicsPaths()
        {
            this.CreateBaseVariables(m_shShape);
            // Each coordinate is the dimension times the adjust value over 100000; with h = 400
            // and adj1 = 18750 this gives 75, and with w = 300 and adj2 = -8333 about -25.
            this.leaderStartY = Drawing.Helper.FmlaMultiplyDivide(h, adj1, 100000d);
            this.leaderStartX = Drawing.Helper.FmlaMultiplyDivide(w, adj2, 100000d);
            this.leaderMidY = Drawing.Helper.FmlaMultiplyDivide(h, adj3, 100000d);
            this.leaderMidX = Drawing.Helper.FmlaMultiplyDivide(w, adj4, 100000d);
            this.leaderEndY = Drawing.Helper.FmlaMultiplyDivide(h, adj5, 100000d);
            this.leaderEndX = Drawing.Helper.FmlaMultiplyDivide(w, adj6, 100000d);
            this.leaderTipY = Drawing.Helper.FmlaMultiplyDivide(h, adj7, 100000d);
            this.leaderTipX = Drawing.Helper.FmlaMultiplyDivide(w, adj8, 100000d);

            var shapeData = m_shShape.GetGeometry();
            var adjustValueList = shapeData.GetAdjustHandles();

            #region adjust handles

            // if no adjusts specified
            if (adjustValueList.Count == 0)
            {
                // On the first run, handles are created in a fixed order: x then y for the start,
                // mid, end and tip points. SetAdjustValues(null) after the branch clears the
                // stored adjust values. Because the handles stay in the list, later runs take the
                // else branch.
                Dictionary<string, string> avLst = shapeData.GetAdjustValues();

                // A value listed in the stored adjust values uses the current adj2; otherwise the
                // handle starts from the literal default.
                double adj2Value = (avLst != null && avLst.ContainsKey("adj2")) ? adj2 : -8333d;
                Drawing.AdjustObject ao2 = new ShapeGeometry.AdjustHandle2(new ShapeGeometry.AdjustPoint(leaderStartX / EmuPerPoint, leaderStartY / EmuPerPoint, false), "Adj2", -int.MaxValue,
                    int.MaxValue, adj2Value, m_shShape, false);
                // DefaultValue always gets the literal, even when the handle starts from a loaded
                // value.
                ao2.DefaultValue = -8333d;
                // List position matters: the else branch finds each handle by index, so index 0
                // must be the start x handle.
                adjustValueList.Add(ao2);

                avLst = shapeData.GetAdjustValues();
                double adj1Value = (avLst != null && avLst.ContainsKey("adj1")) ? adj1 : 18750d;
                Drawing.AdjustObject ao1 = new ShapeGeometry.AdjustHandle3(new ShapeGeometry.AdjustPoint(leaderStartX / EmuPerPoint, leaderStartY / EmuPerPoint, false), "Adj1", -int.MaxValue,
                    int.MaxValue, adj1Value, m_shShape, false);
                ao1.DefaultValue = 18750d;
                adjustValueList.Add(ao1);

                avLst = shapeData.GetAdjustValues();
                double adj4Value = (avLst != null && avLst.ContainsKey("adj4")) ? adj4 : -16667d;
                Drawing.AdjustObject ao4 = new ShapeGeometry.AdjustHandle2(new ShapeGeometry.AdjustPoint(leaderMidX / EmuPerPoint, leaderMidY / EmuPerPoint, false), "Adj4", -int.MaxValue,
                    int.MaxValue, adj4Value, m_shShape, false);
                ao4.DefaultValue = -16667d;
                adjustValueList.Add(ao4);

                avLst = shapeData.GetAdjustValues();
                double adj3Value = (avLst != null && avLst.ContainsKey("adj3")) ? adj3 : 18750d;
                // Both handles for a point sit at the same position; one carries the x adjust
                // value and the other the y.
                Drawing.AdjustObject ao3 = new ShapeGeometry.AdjustHandle3(new ShapeGeometry.AdjustPoint(leaderMidX / EmuPerPoint, leaderMidY / EmuPerPoint, false), "Adj3", -int.MaxValue,
                    int.MaxValue, adj3Value, m_shShape, false);
                ao3.DefaultValue = 18750d;
                adjustValueList.Add(ao3);

                avLst = shapeData.GetAdjustValues();
                double adj6Value = (avLst != null && avLst.ContainsKey("adj6")) ? adj6 : -16667d;
                Drawing.AdjustObject ao6 = new ShapeGeometry.AdjustHandle2(new ShapeGeometry.AdjustPoint(leaderEndX / EmuPerPoint, leaderEndY / EmuPerPoint, false), "Adj6", -int.MaxValue,
                    int.MaxValue, adj6Value, m_shShape, false);
                ao6.DefaultValue = -16667d;
                adjustValueList.Add(ao6);

                avLst = shapeData.GetAdjustValues();
                double adj5Value = (avLst != null && avLst.ContainsKey("adj5")) ? adj5 : 100000d;
                Drawing.AdjustObject ao5 = new ShapeGeometry.AdjustHandle3(new ShapeGeometry.AdjustPoint(leaderEndX / EmuPerPoint, leaderEndY / EmuPerPoint, false), "Adj5", -int.MaxValue,
                    int.MaxValue, adj5Value, m_shShape, false);
                ao5.DefaultValue = 100000d;
                adjustValueList.Add(ao5);

                avLst = shapeData.GetAdjustValues();
                double adj8Value = (avLst != null && avLst.ContainsKey("adj8")) ? adj8 : -8333d;
                Drawing.AdjustObject ao8 = new ShapeGeometry.AdjustHandle2(new ShapeGeometry.AdjustPoint(leaderTipX / EmuPerPoint, leaderTipY / EmuPerPoint, false), "Adj8", -int.MaxValue,
                    int.MaxValue, adj8Value, m_shShape, false);
                ao8.DefaultValue = -8333d;
                adjustValueList.Add(ao8);

                avLst = shapeData.GetAdjustValues();
                double adj7Value = (avLst != null && avLst.ContainsKey("adj7")) ? adj7 : 112963d;
                // The last pair, at indices 6 and 7, belongs to the tip point.
                Drawing.AdjustObject ao7 = new ShapeGeometry.AdjustHandle3(new ShapeGeometry.AdjustPoint(leaderTipX / EmuPerPoint, leaderTipY / EmuPerPoint, false), "Adj7", -int.MaxValue,
                    int.MaxValue, adj7Value, m_shShape, false);
                ao7.DefaultValue = 112963d;
                adjustValueList.Add(ao7);
            }
            else
            {
                // change position of adjust handles according to size of the shape
                adjustValueList[0].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(leaderStartX / EmuPerPoint, leaderStartY / EmuPerPoint, false));
                // Indices 0 to 7 must match the creation order above: pairs for start, mid, end
                // and tip. A list with fewer than eight handles would throw here.
                adjustValueList[1].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(leaderStartX / EmuPerPoint, leaderStartY / EmuPerPoint, false));
                adjustValueList[2].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(leaderMidX / EmuPerPoint, leaderMidY / EmuPerPoint, false));
                adjustValueList[3].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(leaderMidX / EmuPerPoint, leaderMidY / EmuPerPoint, false));
                adjustValueList[4].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(leaderEndX / EmuPerPoint, leaderEndY / EmuPerPoint, false));
                adjustValueList[5].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(leaderEndX / EmuPerPoint, leaderEndY / EmuPerPoint, false));
                adjustValueList[6].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(leaderTipX / EmuPerPoint, leaderTipY / EmuPerPoint, false));
                adjustValueList[7].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(leaderTipX / EmuPerPoint, leaderTipY / EmuPerPoint, false));
            }

            // null default av list values
            shapeData.SetAdjustValues(null);

            #endregion

            // paths
            ShapeGeometry.ShapePath[] paths = new ShapeGeometry.ShapePath[3];

            ShapeGeometry.ShapePath path;
            PathGeometry pg;
            PathFigure pf;

            #region box fill path

            // Path 0 is the box, built with the first flag false and kind Normal, unlike the two
            // stroke paths.
            pg = new PathGeometry();
            pf = DrawHelper.PathBegin();
            path = new ShapeGeometry.ShapePath(false, ShapeGeometry.PathSegmentKind.Normal);

            // Traces the corners l,t to r,t to r,b to l,b and then closes the figure.
            DrawHelper.MoveTo(pf, l, t, pg, out pf);
            DrawHelper.LnTo(pf, r, t);
            DrawHelper.LnTo(pf, r, b);
            DrawHelper.LnTo(pf, l, b);
            DrawHelper.Close(pf);

            pg.Figures.Add(pf);
            path.PathManager.Add(pg);
            paths[0] = path;

            #endregion

            #region accent bar stroke path

            // Path 1 uses only leaderStartX, with t and b as its vertical ends, so it follows the
            // start point's x but not its y.
            pg = new PathGeometry();
            pf = DrawHelper.PathBegin();
            path = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.None);

            DrawHelper.MoveTo(pf, leaderStartX, t, pg, out pf);
            DrawHelper.Close(pf);
            DrawHelper.LnTo(pf, leaderStartX, b);

            pg.Figures.Add(pf);
            path.PathManager.Add(pg);
            paths[1] = path;

            #endregion

            #region leader stroke path

            pg = new PathGeometry();
            pf = DrawHelper.PathBegin();
            path = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.None);

            // Path 2 runs start to mid to end to tip, the same four points the handles sit on, so
            // dragging a handle reshapes this line.
            DrawHelper.MoveTo(pf, leaderStartX, leaderStartY, pg, out pf);
            DrawHelper.LnTo(pf, leaderMidX, leaderMidY);
            DrawHelper.LnTo(pf, leaderEndX, leaderEndY);
            DrawHelper.LnTo(pf, leaderTipX, leaderTipY);

            pg.Figures.Add(pf);
            path.PathManager.Add(pg);
            paths[2] = path;

            #endregion

            // The array holds fill, accent and leader paths in that order, and every slot is
            // filled before this call.
            shapeData.SetPaths(paths);
        }
    }
    #endregion
}
