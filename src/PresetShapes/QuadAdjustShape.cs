/*
 * Builds a box with a straight leader line between two points, and registers drag handles for the
 * four adjust values that place them. The constructor sets literal defaults and then lets loaded
 * values replace them. CreateGraphicsPaths scales the values by height or width over 100000, then
 * either creates the four handles or moves the existing ones. It then builds a filled box, a
 * stroke at the start point's x, and the two-point leader stroke.
 */
using System.Collections.Generic;
using System.Windows.Media;
using NorvoZo.WPF.Drawing;
using Drawing = NorvoZo.Drawing;

namespace PresetShapes
{
    #region QuadAdjustShape
    internal class QuadAdjustShape : Drawing.ShapeObject
    {
        /// <summary>
        /// Leader coordinates are divided by this value to get each handle position.
        /// </summary>
        private const double EmuPerPoint = 12700d;

        /// <summary>
        /// Start and end of the leader, recomputed on each CreateGraphicsPaths call and shared by
        /// the handle and path code.
        /// </summary>
        private double leaderStartY;
        private double leaderStartX;
        private double leaderEndY;
        private double leaderEndX;

        /// <summary>
        /// Clearing the handle list makes the first CreateGraphicsPaths call create the handles.
        /// </summary>
        public QuadAdjustShape(Drawing.Shape shape)
        {
            // store shape
            this.m_shShape = shape;

            // clear default av list
            m_shShape.GetGeometry().GetAdjustHandles().Clear();

            // fmlas within this shape:
            this.adj1 = Drawing.Helper.FmlaLiteralValue(18750d);
            this.adj2 = Drawing.Helper.FmlaLiteralValue(-8333d);
            this.adj3 = Drawing.Helper.FmlaLiteralValue(112500d);
            // With w = 300 the end x is about -115, and adj3 = 112500 with h = 400 gives an end y
            // of 450, past the full height.
            this.adj4 = Drawing.Helper.FmlaLiteralValue(-38333d);

            // set av list values
            this.SetLoadedAvLstValues(m_shShape);
        }

        /// <summary>
        /// CreateBaseVariables runs before h, w, l, t, r and b are read here.
        /// </summary>
        internal override void CreateGraphicsPaths()
        {
            this.CreateBaseVariables(m_shShape);
            // Each coordinate is the dimension times its adjust value over 100000; with h = 400,
            // adj1 = 18750 gives 75.
            this.leaderStartY = Drawing.Helper.FmlaMultiplyDivide(h, adj1, 100000d);
            this.leaderStartX = Drawing.Helper.FmlaMultiplyDivide(w, adj2, 100000d);
            this.leaderEndY = Drawing.Helper.FmlaMultiplyDivide(h, adj3, 100000d);
            this.leaderEndX = Drawing.Helper.FmlaMultiplyDivide(w, adj4, 100000d);

            var shapeData = m_shShape.GetGeometry();
            var adjustValueList = shapeData.GetAdjustHandles();

            #region adjust handles

            // if no adjusts specified
            if (adjustValueList.Count == 0)
            {
                // First-run path: handles are added as start x, start y, end x, end y. Later runs
                // rely on exactly that order.
                Dictionary<string, string> avLst = shapeData.GetAdjustValues();

                // The current adj2 is used only when the stored adjust values list it; otherwise
                // the literal default is used.
                double adj2Value = (avLst != null && avLst.ContainsKey("adj2")) ? adj2 : -8333d;
                Drawing.AdjustObject ao2 = new ShapeGeometry.AdjustHandle2(new ShapeGeometry.AdjustPoint(leaderStartX / EmuPerPoint, leaderStartY / EmuPerPoint, false), "Adj2", -int.MaxValue,
                    int.MaxValue, adj2Value, m_shShape, false);
                ao2.DefaultValue = -8333d;
                adjustValueList.Add(ao2);

                avLst = shapeData.GetAdjustValues();
                double adj1Value = (avLst != null && avLst.ContainsKey("adj1")) ? adj1 : 18750d;
                Drawing.AdjustObject ao1 = new ShapeGeometry.AdjustHandle3(new ShapeGeometry.AdjustPoint(leaderStartX / EmuPerPoint, leaderStartY / EmuPerPoint, false), "Adj1", -int.MaxValue,
                    int.MaxValue, adj1Value, m_shShape, false);
                ao1.DefaultValue = 18750d;
                adjustValueList.Add(ao1);

                avLst = shapeData.GetAdjustValues();
                // The end point's x default here is -38333, so DefaultValue and the fallback must
                // match the constructor's literal.
                double adj4Value = (avLst != null && avLst.ContainsKey("adj4")) ? adj4 : -38333d;
                Drawing.AdjustObject ao4 = new ShapeGeometry.AdjustHandle2(new ShapeGeometry.AdjustPoint(leaderEndX / EmuPerPoint, leaderEndY / EmuPerPoint, false), "Adj4", -int.MaxValue,
                    int.MaxValue, adj4Value, m_shShape, false);
                ao4.DefaultValue = -38333d;
                adjustValueList.Add(ao4);

                avLst = shapeData.GetAdjustValues();
                double adj3Value = (avLst != null && avLst.ContainsKey("adj3")) ? adj3 : 112500d;
                Drawing.AdjustObject ao3 = new ShapeGeometry.AdjustHandle3(new ShapeGeometry.AdjustPoint(leaderEndX / EmuPerPoint, leaderEndY / EmuPerPoint, false), "Adj3", -int.MaxValue,
                    int.MaxValue, adj3Value, m_shShape, false);
                ao3.DefaultValue = 112500d;
                adjustValueList.Add(ao3);
            }
            else
            {
                // change position of adjust handles according to size of the shape
                adjustValueList[0].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(leaderStartX / EmuPerPoint, leaderStartY / EmuPerPoint, false));
                // Indices 0 and 1 are the start pair and 2 and 3 the end pair. Fewer than four
                // handles in the list would throw.
                adjustValueList[1].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(leaderStartX / EmuPerPoint, leaderStartY / EmuPerPoint, false));
                adjustValueList[2].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(leaderEndX / EmuPerPoint, leaderEndY / EmuPerPoint, false));
                adjustValueList[3].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(leaderEndX / EmuPerPoint, leaderEndY / EmuPerPoint, false));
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

            // Path 0 is the filled box through the four corners, closed.
            pg = new PathGeometry();
            pf = DrawHelper.PathBegin();
            path = new ShapeGeometry.ShapePath(false, ShapeGeometry.PathSegmentKind.Normal);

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

            // Path 1 is placed at leaderStartX, from t to b.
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

            // Path 2 is a single segment between the two points the handles sit on.
            DrawHelper.MoveTo(pf, leaderStartX, leaderStartY, pg, out pf);
            DrawHelper.LnTo(pf, leaderEndX, leaderEndY);

            pg.Figures.Add(pf);
            path.PathManager.Add(pg);
            paths[2] = path;

            #endregion

            // Fill, accent and leader paths are handed over together in this order.
            shapeData.SetPaths(paths);
        }
    }
    #endregion
}
