/*
 * Draws a callout with a three-segment leader: a rectangular body, a vertical line at x1, and a
 * polyline through four points. The constructor stores eight literal adjust defaults and then
 * applies any loaded values. CreateGraphicsPaths derives each point's y from height and its x from
 * width using an adjust pair. On its first run it creates two handles per point, eight in all;
 * later runs only move the existing handles. It then hands three paths to the shape geometry. The
 * handle list's order is what ties handles to points between runs.
 */
using System.Windows.Media;
using NorvoZo;
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;

namespace PresetShapes
{
    class CalloutLeaderThreeShape : ShapeObject
    {
        #region Private Members
        /// <summary>
        /// Four leader points, rebuilt on each CreateGraphicsPaths call; point n uses adj(2n-1) for
        /// y and adj(2n) for x.
        /// </summary>
        private double y1;
        private double x1;
        private double y2;
        private double x2;
        private double y3;
        private double x3;
        private double y4;
        private double x4;

        #endregion
        #region Constructors
        public CalloutLeaderThreeShape(Shape shape)
        {
            m_shShape = shape;
            // Clearing here guarantees that the first CreateGraphicsPaths call builds all eight
            // handles instead of indexing into a shorter list.
            m_shShape.GetGeometry().GetAdjustHandles().Clear();
            // Defaults come first so that SetLoadedAvLstValues can overwrite any of them with
            // values loaded for the shape.
            adj1 = Helper.FmlaLiteralValue(18750);
            adj2 = Helper.FmlaLiteralValue(-8333);
            adj3 = Helper.FmlaLiteralValue(18750);
            adj4 = Helper.FmlaLiteralValue(-16667);
            adj5 = Helper.FmlaLiteralValue(100000);
            adj6 = Helper.FmlaLiteralValue(-16667);
            adj7 = Helper.FmlaLiteralValue(112963);
            adj8 = Helper.FmlaLiteralValue(-8333);
            //apply changes to adjust values
            SetLoadedAvLstValues(m_shShape);
        }
        #endregion
        #region Override Functions
        internal override void CreateGraphicsPaths()
        {
            CreateBaseVariables(m_shShape);
            // Odd adjust values pair with height h and even ones with width w, each passed with
            // the divisor 100000.
            y1 = Helper.FmlaMultiplyDivide(h, adj1, 100000);
            x1 = Helper.FmlaMultiplyDivide(w, adj2, 100000);
            y2 = Helper.FmlaMultiplyDivide(h, adj3, 100000);
            x2 = Helper.FmlaMultiplyDivide(w, adj4, 100000);
            y3 = Helper.FmlaMultiplyDivide(h, adj5, 100000);
            x3 = Helper.FmlaMultiplyDivide(w, adj6, 100000);
            y4 = Helper.FmlaMultiplyDivide(h, adj7, 100000);
            x4 = Helper.FmlaMultiplyDivide(w, adj8, 100000);
            // A non-empty list is assumed to hold the eight handles built here; a shorter list
            // would make the indexing in the else branch fail.
            if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
            {
                // The current adjust value is taken only when loaded adjust values exist and
                // contain this key; otherwise the literal default is used. The same pattern
                // repeats for each of the eight handles.
                double defvalue = (m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj2")) ? adj2 : -8333;
                // Each point gets an AdjustHandle2 driven by its x adjust, followed by an
                // AdjustHandle3 driven by its y adjust, both at the point divided by 12700. For
                // example, (12700, 38100) becomes (1, 3).
                AdjustObject adjob1 = new ShapeGeometry.AdjustHandle2(new ShapeGeometry.AdjustPoint((x1 / 12700), (y1 / 12700), false),
                    "Adj2", -2147483647, 2147483647, defvalue, m_shShape, false);
                // DefaultValue keeps the literal, even when defvalue came from a loaded value.
                adjob1.DefaultValue = -8333;
                m_shShape.GetGeometry().GetAdjustHandles().Add(adjob1);
                defvalue = (m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1")) ? adj1 : 18750;
                AdjustObject adjob2 = new ShapeGeometry.AdjustHandle3(new ShapeGeometry.AdjustPoint((x1 / 12700), (y1 / 12700), false),
                    "Adj1", -2147483647, 2147483647, defvalue, m_shShape, false);
                adjob2.DefaultValue = 18750;
                m_shShape.GetGeometry().GetAdjustHandles().Add(adjob2);
                defvalue = (m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj4")) ? adj4 : -16667;
                AdjustObject adjob3 = new ShapeGeometry.AdjustHandle2(new ShapeGeometry.AdjustPoint((x2 / 12700), (y2 / 12700), false),
                    "Adj4", -2147483647, 2147483647, defvalue, m_shShape, false);
                adjob3.DefaultValue = -16667;
                m_shShape.GetGeometry().GetAdjustHandles().Add(adjob3);
                defvalue = (m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj3")) ? adj3 : 18750;
                AdjustObject adjob4 = new ShapeGeometry.AdjustHandle3(new ShapeGeometry.AdjustPoint((x2 / 12700), (y2 / 12700), false),
                    "Adj3", -2147483647, 2147483647, defvalue, m_shShape, false);
                adjob4.DefaultValue = 18750;
                m_shShape.GetGeometry().GetAdjustHandles().Add(adjob4);
                // The third point is added through adj6 (x) and adj5 (y); its literal defaults
                // -16667 and 100000 match the constructor.
                defvalue = (m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj6")) ? adj6 : -16667;
                AdjustObject adjob5 = new ShapeGeometry.AdjustHandle2(new ShapeGeometry.AdjustPoint((x3 / 12700), (y3 / 12700), false),
                    "Adj6", -2147483647, 2147483647, defvalue, m_shShape, false);
                adjob5.DefaultValue = -16667;
                m_shShape.GetGeometry().GetAdjustHandles().Add(adjob5);
                defvalue = (m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj5")) ? adj5 : 100000;
                AdjustObject adjob6 = new ShapeGeometry.AdjustHandle3(new ShapeGeometry.AdjustPoint((x3 / 12700), (y3 / 12700), false),
                    "Adj5", -2147483647, 2147483647, defvalue, m_shShape, false);
                adjob6.DefaultValue = 100000;
                m_shShape.GetGeometry().GetAdjustHandles().Add(adjob6);
                // The fourth point is the leader's free end, added through adj8 (x) and adj7 (y).
                defvalue = (m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj8")) ? adj8 : -8333;
                AdjustObject adjob7 = new ShapeGeometry.AdjustHandle2(new ShapeGeometry.AdjustPoint((x4 / 12700), (y4 / 12700), false),
                    "Adj8", -2147483647, 2147483647, defvalue, m_shShape, false);
                adjob7.DefaultValue = -8333;
                m_shShape.GetGeometry().GetAdjustHandles().Add(adjob7);
                defvalue = (m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj7")) ? adj7 : 112963;
                AdjustObject adjob8 = new ShapeGeometry.AdjustHandle3(new ShapeGeometry.AdjustPoint((x4 / 12700), (y4 / 12700), false),
                    "Adj7", -2147483647, 2147483647, defvalue, m_shShape, false);
                adjob8.DefaultValue = 112963;
                m_shShape.GetGeometry().GetAdjustHandles().Add(adjob8);
            }
            else
            {
                // Handles are moved by index: pairs (0,1), (2,3), (4,5) and (6,7) follow points 1
                // to 4. This relies on the creation order above.
                m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint((x1 / 12700), (y1 / 12700), false));
                m_shShape.GetGeometry().GetAdjustHandles()[1].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint((x1 / 12700), (y1 / 12700), false));
                m_shShape.GetGeometry().GetAdjustHandles()[2].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint((x2 / 12700), (y2 / 12700), false));
                m_shShape.GetGeometry().GetAdjustHandles()[3].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint((x2 / 12700), (y2 / 12700), false));
                m_shShape.GetGeometry().GetAdjustHandles()[4].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint((x3 / 12700), (y3 / 12700), false));
                m_shShape.GetGeometry().GetAdjustHandles()[5].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint((x3 / 12700), (y3 / 12700), false));
                m_shShape.GetGeometry().GetAdjustHandles()[6].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint((x4 / 12700), (y4 / 12700), false));
                m_shShape.GetGeometry().GetAdjustHandles()[7].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint((x4 / 12700), (y4 / 12700), false));
            }
            // Adjust values are cleared once read, after the handles have been built or moved.
            m_shShape.GetGeometry().SetAdjustValues(null);
            // gg[0] holds the body, gg[1] the vertical line and gg[2] the leader; all three are
            // passed together to SetPaths.
            ShapeGeometry.ShapePath[] gg = new ShapeGeometry.ShapePath[3];
            System.Windows.Media.PathGeometry pg = new System.Windows.Media.PathGeometry();
            System.Windows.Media.PathFigure pf = DrawHelper.PathBegin();
            pf = DrawHelper.PathBegin();
            ShapeGeometry.ShapePath p = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.Normal);
            // The body rectangle runs from the top-left (l, t) through (r, t) and (r, b) to (l,
            // b), then closes; only this path uses PathSegmentKind.Normal.
            DrawHelper.MoveTo(pf, l, t, pg, out pf);
            DrawHelper.LnTo(pf, r, t);
            DrawHelper.LnTo(pf, r, b);
            DrawHelper.LnTo(pf, l, b);
            DrawHelper.Close(pf);
            pg.Figures.Add(pf);
            p.PathManager.Add(pg);
            gg[0] = p;
            pg = new PathGeometry();
            pf = DrawHelper.PathBegin();
            p = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.None);
            // This is the vertical line at x1 from top t to bottom b, built as a path of kind
            // None.
            DrawHelper.MoveTo(pf, x1, t, pg, out pf);
            DrawHelper.Close(pf);
            DrawHelper.LnTo(pf, x1, b);
            pg.Figures.Add(pf);
            p.PathManager.Add(pg);
            gg[1] = p;
            pg = new PathGeometry();
            pf = DrawHelper.PathBegin();
            p = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.None);
            // The leader is an open polyline of three segments, from the first handle point
            // through the second and third to the fourth.
            DrawHelper.MoveTo(pf, x1, y1, pg, out pf);
            DrawHelper.LnTo(pf, x2, y2);
            DrawHelper.LnTo(pf, x3, y3);
            DrawHelper.LnTo(pf, x4, y4);
            pg.Figures.Add(pf);
            p.PathManager.Add(pg);
            gg[2] = p;
            m_shShape.GetGeometry().SetPaths(gg);
            #endregion
        }
    }
}
