/*
 * Builds a rectangular callout with one straight leader line. Four adjustments place the leader's
 * ends as fractions of w and h in 1/100000 units: adj2 and adj1 give x1 and y1, and adj4 and adj3
 * give x2 and y2. The default negative x values and a y of 112500 put the ends below 0 or beyond
 * h. CreateGraphicsPaths computes the points, creates four adjust handles on first use or moves
 * them afterwards, clears the loaded values and publishes two paths: the box and the leader.
 */
using System.Windows;
using System.Windows.Media;
using ShapeGeometry;
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;

namespace PresetShapes
{
    internal class LineCalloutShape : ShapeObject
    {
        /// <summary>
        /// Leader start (x1,y1) and end (x2,y2), recomputed on every call with no pinning, so they
        /// may fall outside the box.
        /// </summary>
        private double y1;
        private double x1;
        private double y2;
        private double x2;

        /// <summary>
        /// The defaults must be set before SetLoadedAvLstValues so loaded values can replace them;
        /// clearing the handles forces the next CreateGraphicsPaths to build them fresh.
        /// </summary>
        public LineCalloutShape(Shape sh)
        {
            m_shShape = sh;
            m_shShape.GetGeometry().GetAdjustHandles().Clear();

            this.adj1 = Helper.FmlaLiteralValue(18750);
            this.adj2 = Helper.FmlaLiteralValue(-8333);
            this.adj3 = Helper.FmlaLiteralValue(112500);
            this.adj4 = Helper.FmlaLiteralValue(-38333);

            this.SetLoadedAvLstValues(m_shShape);
        }

        internal override void CreateGraphicsPaths()
        {
            this.CreateBaseVariables(m_shShape);

            // Example: h = 80000 and w = 120000 with the defaults give y1 = 15000, x1 about
            // -10000, y2 = 90000 and x2 about -46000.
            y1 = Helper.FmlaMultiplyDivide(h, adj1, 100000);
            x1 = Helper.FmlaMultiplyDivide(w, adj2, 100000);
            y2 = Helper.FmlaMultiplyDivide(h, adj3, 100000);
            x2 = Helper.FmlaMultiplyDivide(w, adj4, 100000);

            // Each leader end gets two handles at the same point: AdjustHandle2 for its x
            // adjustment (adj2 or adj4) and AdjustHandle3 for its y adjustment (adj1 or adj3).
            if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
            {
                // create adjustments
                // adj2
                AdjustObject s;
                double defAdjValue = (this.m_shShape.GetGeometry().GetAdjustValues() != null &&
                    this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj2")) ?
                    this.adj2 : -8333;

                // Limits of plus or minus 2147483647 leave the adjustment practically unbounded,
                // in line with the unpinned guides above.
                s = new AdjustHandle2(new AdjustPoint(x1 / 12700, y1 / 12700, false),
                    "Adj2", -2147483647, 2147483647, defAdjValue, this.m_shShape, false);
                s.DefaultValue = -8333;
                this.m_shShape.GetGeometry().GetAdjustHandles().Add(s);

                // adj1
                defAdjValue = (this.m_shShape.GetGeometry().GetAdjustValues() != null &&
                    this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1")) ?
                    this.adj1 : 18750;

                s = new AdjustHandle3(new AdjustPoint(x1 / 12700, y1 / 12700, false),
                    "Adj1", -2147483647, 2147483647, defAdjValue, this.m_shShape, false);
                s.DefaultValue = 18750;
                this.m_shShape.GetGeometry().GetAdjustHandles().Add(s);

                // adj4
                defAdjValue = (this.m_shShape.GetGeometry().GetAdjustValues() != null &&
                    this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj4")) ?
                    this.adj4 : -38333;

                s = new AdjustHandle2(new AdjustPoint(x2 / 12700, y2 / 12700, false),
                    "Adj4", -2147483647, 2147483647, defAdjValue, this.m_shShape, false);
                s.DefaultValue = -38333;
                this.m_shShape.GetGeometry().GetAdjustHandles().Add(s);

                // adj3
                defAdjValue = (this.m_shShape.GetGeometry().GetAdjustValues() != null &&
                    this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj3")) ?
                    this.adj3 : 112500;

                s = new AdjustHandle3(new AdjustPoint(x2 / 12700, y2 / 12700, false),
                    "Adj3", -2147483647, 2147483647, defAdjValue, this.m_shShape, false);
                s.DefaultValue = 112500;
                this.m_shShape.GetGeometry().GetAdjustHandles().Add(s);
            }
            else
            {
                // adjust adjustments if size changed
                this.m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(
                    new AdjustPoint(x1 / 12700, y1 / 12700, false));
                // These indexes must follow the add order above: adj2, adj1, adj4, adj3.
                this.m_shShape.GetGeometry().GetAdjustHandles()[1].AdjustRectangle.Handle.SetPosition(
                    new AdjustPoint(x1 / 12700, y1 / 12700, false));
                this.m_shShape.GetGeometry().GetAdjustHandles()[2].AdjustRectangle.Handle.SetPosition(
                    new AdjustPoint(x2 / 12700, y2 / 12700, false));
                this.m_shShape.GetGeometry().GetAdjustHandles()[3].AdjustRectangle.Handle.SetPosition(
                    new AdjustPoint(x2 / 12700, y2 / 12700, false));
            }

            // Cleared only after every ContainsKey check above has read the loaded values.
            this.m_shShape.GetGeometry().SetAdjustValues(null);

            ShapePath[] collection = new ShapePath[2];

            PathGeometry pg = new PathGeometry();
            PathFigure g;

            // callout box
            g = DrawHelper.PathBegin();
            // Box: a closed rectangle through (l,t), (r,t), (r,b) and (l,b).
            g = DrawHelper.PathBegin();
            ShapePath xg = new ShapePath(true, PathSegmentKind.Normal);

            DrawHelper.MoveTo(g, l, t, pg, out g);
            DrawHelper.LnTo(g, r, t);
            DrawHelper.LnTo(g, r, b);
            DrawHelper.LnTo(g, l, b);
            DrawHelper.Close(g);

            pg.Figures.Add(g);
            xg.PathManager.Add(pg);
            collection[0] = xg;

            // leader line
            pg = new PathGeometry();
            // Leader: an open segment from (x1,y1) to (x2,y2), with no Close call and
            // PathSegmentKind.None.
            g = DrawHelper.PathBegin();
            xg = new ShapePath(true, PathSegmentKind.None);

            DrawHelper.MoveTo(g, x1, y1, pg, out g);
            DrawHelper.LnTo(g, x2, y2);

            pg.Figures.Add(g);
            xg.PathManager.Add(pg);
            collection[1] = xg;

            pg = new PathGeometry();
            // The box goes in slot 0 and the leader in slot 1.
            this.m_shShape.GetGeometry().SetPaths(collection);
        }
    }
}
