/*
 * Draws a callout with one leader line: a rectangular body, a vertical line at x1, and a straight
 * leader from (x1, y1) to (x2, y2). The constructor stores four literal adjust defaults and then
 * applies any loaded values. CreateGraphicsPaths turns those values into the two points. On its
 * first run it creates four drag handles, and on later runs it only moves them. It then hands
 * three paths to the shape geometry.
 */
using System.Windows.Media;
using NorvoZo;
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;

namespace PresetShapes
{
    class CalloutLeaderOneShape : ShapeObject
    {
        #region Private Members
        /// <summary>
        /// Leader points are recomputed on every CreateGraphicsPaths call: each y from height h and
        /// each x from width w, each with its own adjust value.
        /// </summary>
        private double y1;
        private double x1;
        private double y2;
        private double x2;

        #endregion
        #region Constructors
        public CalloutLeaderOneShape(Shape shape)
        {
            m_shShape = shape;
            // An empty handle list sends the first CreateGraphicsPaths call into the branch that
            // creates the handles, in the order the index-based updates expect.
            m_shShape.GetGeometry().GetAdjustHandles().Clear();
            // Literals are set before SetLoadedAvLstValues runs, so values loaded with the shape
            // can replace them.
            adj1 = Helper.FmlaLiteralValue(18750);
            adj2 = Helper.FmlaLiteralValue(-8333);
            adj3 = Helper.FmlaLiteralValue(112500);
            adj4 = Helper.FmlaLiteralValue(-38333);
            //apply changes to adjust values
            SetLoadedAvLstValues(m_shShape);
        }
        #endregion
        #region Override Functions
        internal override void CreateGraphicsPaths()
        {
            CreateBaseVariables(m_shShape);
            y1 = Helper.FmlaMultiplyDivide(h, adj1, 100000);
            x1 = Helper.FmlaMultiplyDivide(w, adj2, 100000);
            y2 = Helper.FmlaMultiplyDivide(h, adj3, 100000);
            x2 = Helper.FmlaMultiplyDivide(w, adj4, 100000);
            if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
            {
                // The current adj2 is used only while the geometry still holds adjust values with
                // an "adj2" key; otherwise the handle starts from the literal -8333.
                double defvalue = (m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj2")) ? adj2 : -8333;
                // Each point gets two handles at the same spot: AdjustHandle2 for the x adjust and
                // AdjustHandle3 for the y adjust. The position is divided by 12700, so 25400
                // becomes 2. The bounds span the Int32 range except int.MinValue.
                AdjustObject adjob1 = new ShapeGeometry.AdjustHandle2(new ShapeGeometry.AdjustPoint((x1 / 12700), (y1 / 12700), false),
                    "Adj2", -2147483647, 2147483647, defvalue, m_shShape, false);
                // DefaultValue is always the literal, whichever value defvalue took.
                adjob1.DefaultValue = -8333;
                m_shShape.GetGeometry().GetAdjustHandles().Add(adjob1);
                defvalue = (m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1")) ? adj1 : 18750;
                AdjustObject adjob2 = new ShapeGeometry.AdjustHandle3(new ShapeGeometry.AdjustPoint((x1 / 12700), (y1 / 12700), false),
                    "Adj1", -2147483647, 2147483647, defvalue, m_shShape, false);
                adjob2.DefaultValue = 18750;
                m_shShape.GetGeometry().GetAdjustHandles().Add(adjob2);
                defvalue = (m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj4")) ? adj4 : -38333;
                AdjustObject adjob3 = new ShapeGeometry.AdjustHandle2(new ShapeGeometry.AdjustPoint((x2 / 12700), (y2 / 12700), false),
                    "Adj4", -2147483647, 2147483647, defvalue, m_shShape, false);
                adjob3.DefaultValue = -38333;
                m_shShape.GetGeometry().GetAdjustHandles().Add(adjob3);
                defvalue = (m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj3")) ? adj3 : 112500;
                AdjustObject adjob4 = new ShapeGeometry.AdjustHandle3(new ShapeGeometry.AdjustPoint((x2 / 12700), (y2 / 12700), false),
                    "Adj3", -2147483647, 2147483647, defvalue, m_shShape, false);
                adjob4.DefaultValue = 112500;
                m_shShape.GetGeometry().GetAdjustHandles().Add(adjob4);
            }
            else
            {
                // Indices follow the creation order above: 0 and 1 track point 1, and 2 and 3
                // track point 2.
                m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint((x1 / 12700), (y1 / 12700), false));
                m_shShape.GetGeometry().GetAdjustHandles()[1].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint((x1 / 12700), (y1 / 12700), false));
                m_shShape.GetGeometry().GetAdjustHandles()[2].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint((x2 / 12700), (y2 / 12700), false));
                m_shShape.GetGeometry().GetAdjustHandles()[3].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint((x2 / 12700), (y2 / 12700), false));
            }
            // Stored adjust values are dropped once they have been read for the handle defaults.
            m_shShape.GetGeometry().SetAdjustValues(null);
            ShapeGeometry.ShapePath[] gg = new ShapeGeometry.ShapePath[3];
            System.Windows.Media.PathGeometry pg = new System.Windows.Media.PathGeometry();
            System.Windows.Media.PathFigure pf = DrawHelper.PathBegin();
            pf = DrawHelper.PathBegin();
            ShapeGeometry.ShapePath p = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.Normal);
            // The body is the closed rectangle (l, t), (r, t), (r, b), (l, b); it is the only path
            // of kind Normal.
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
            // This is the vertical line at x1 from top t to bottom b, sharing x1 with the leader's
            // start.
            DrawHelper.MoveTo(pf, x1, t, pg, out pf);
            DrawHelper.Close(pf);
            DrawHelper.LnTo(pf, x1, b);
            pg.Figures.Add(pf);
            p.PathManager.Add(pg);
            gg[1] = p;
            pg = new PathGeometry();
            pf = DrawHelper.PathBegin();
            p = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.None);
            // The leader is one open segment joining the two handle points.
            DrawHelper.MoveTo(pf, x1, y1, pg, out pf);
            DrawHelper.LnTo(pf, x2, y2);
            pg.Figures.Add(pf);
            p.PathManager.Add(pg);
            gg[2] = p;
            m_shShape.GetGeometry().SetPaths(gg);
            #endregion
        }
    }
}
