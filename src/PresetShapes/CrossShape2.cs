/*
 * Builds a closed seven-point outline and two drag handles for a preset shape from its adj1 and
 * adj2 values, using the guide formulas quoted beside each step. The constructor clears the
 * handles and sets both values to 50000. CreateGraphicsPaths then derives guides from the shape's
 * size, creates the handles on its first run or only moves them afterwards, and passes one path to
 * the geometry.
 */
using System.Windows;
using System.Windows.Media;
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;

namespace PresetShapes
{
    internal class CrossShape2 : ShapeObject
    {
        #region Constructor
        
        public CrossShape2(Shape shape)
        {
            m_shShape = shape;
            // An empty list sends the next CreateGraphicsPaths call down the branch that builds
            // fresh handles.
            m_shShape.GetGeometry().GetAdjustHandles().Clear();

            // Default value for Adj1 is 50000
            this.adj1 = Helper.FmlaLiteralValue(50000);

            // Default value for Adj2 is 50000
            this.adj2 = Helper.FmlaLiteralValue(50000);

            // Runs after the defaults, so any adj1 or adj2 it assigns replaces 50000.
            SetLoadedAvLstValues(m_shShape);
        }
        
        #endregion
        #region Private Variables

        double maxAdj2 = 0;
        double a1 = 0;
        double a2 = 0;
        double dx2 = 0;
        double x2 = 0;
        double dy1 = 0;
        double y1 = 0;
        double y2 = 0;
        double dx1 = 0;
        double x1 = 0;

        #endregion
        #region Create Graphics Paths
            
        internal override void CreateGraphicsPaths()
        {
            // Must run first: the guides and path read w, h, ss, l, r, t, b, vc and hd2 for the
            // current size.
            CreateBaseVariables(m_shShape);

            // ========== guides ==========
            // "*/ 100000 w ss"
            this.maxAdj2 = Helper.FmlaMultiplyDivide(100000, w, ss);
            // "pin 0 adj1 100000"
            this.a1 = Helper.FmlaPinTo(0, this.adj1, 100000);
            // "pin 0 adj2 maxAdj2"
            this.a2 = Helper.FmlaPinTo(0, this.adj2, this.maxAdj2);
            // "*/ ss a2 100000"
            this.dx2 = Helper.FmlaMultiplyDivide(ss, this.a2, 100000);
            // "+- l dx2 0"
            this.x2 = Helper.FmlaAddSubtract(l, this.dx2, 0);
            // "*/ h a1 200000"
            this.dy1 = Helper.FmlaMultiplyDivide(h, this.a1, 200000);
            // "+- vc 0 dy1"
            this.y1 = Helper.FmlaAddSubtract(vc, 0, this.dy1);
            // "+- vc dy1 0"
            this.y2 = Helper.FmlaAddSubtract(vc, this.dy1, 0);
            // "*/ y1 dx2 hd2"
            this.dx1 = Helper.FmlaMultiplyDivide(this.y1, this.dx2, hd2);
            // "+- x2 0 dx1"
            this.x1 = Helper.FmlaAddSubtract(this.x2, 0, this.dx1);

            // ========== adjustment handles ==========
            if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
            {
                // Example: w = 200, h = 100, ss = 100, vc = 50 and both adj at 50000 give maxAdj2
                // = 200000, dy1 = 25, y1 = 25, y2 = 75 and dx2 = 50, so Adj1 sits at (r, 25) and
                // Adj2 at (l + 50, t).
                double tempAdjV;
                // new adjustment handle
                tempAdjV = (m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1")) ? this.adj1 : 50000;
                // The range 0..100000 matches the pin on a1. Handle points are divided by 12700
                // here and in the refresh branch, so the positions agree.
                AdjustObject adjustObj = new ShapeGeometry.AdjustHandle3(new ShapeGeometry.AdjustPoint(r / 12700d, this.y1 / 12700d, false), "Adj1", 0, 100000, tempAdjV, this.m_shShape, true);
                adjustObj.DefaultValue = 50000;
                m_shShape.GetGeometry().GetAdjustHandles().Add(adjustObj);
                
                // new adjustment handle
                tempAdjV = (m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj2")) ? this.adj2 : 50000;
                // The upper limit is the maxAdj2 from this first pass. The refresh branch moves
                // points only, so the limit is not recomputed later.
                adjustObj = new ShapeGeometry.AdjustHandle2(new ShapeGeometry.AdjustPoint(this.x2 / 12700d, t / 12700d, false), "Adj2", 0, this.maxAdj2, tempAdjV, this.m_shShape, false);
                adjustObj.DefaultValue = 50000;
                m_shShape.GetGeometry().GetAdjustHandles().Add(adjustObj);
            }
            // handles exist: refresh their points
            else
            {
                // Indices 0 and 1 follow the creation order above: Adj1, then Adj2.
                m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(r / 12700d, this.y1 / 12700d, false));
                m_shShape.GetGeometry().GetAdjustHandles()[1].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(this.x2 / 12700d, t / 12700d, false));
            }
            
            // After this, later checks for adj1 or adj2 keys find no list.
            m_shShape.GetGeometry().SetAdjustValues(null);

            // ========== path ==========
            ShapeGeometry.ShapePath[] paths = new ShapeGeometry.ShapePath[1];
            PathGeometry path = new PathGeometry();

            // <path>
            PathFigure pfg = DrawHelper.PathBegin();
            ShapeGeometry.ShapePath shapePath = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.Normal);
            
            // MoveTo returns the figure to draw into through out pfg, and the LnTo calls use that
            // figure. The edges run from (l, vc) to the top at x2, along the band from y1 to y2 to
            // the right edge, and back through the bottom at x2.
            DrawHelper.MoveTo(pfg, l, vc, path, out pfg);
            DrawHelper.LnTo(pfg, this.x2, t);
            DrawHelper.LnTo(pfg, this.x2, this.y1);
            DrawHelper.LnTo(pfg, r, this.y1);
            DrawHelper.LnTo(pfg, r, this.y2);
            DrawHelper.LnTo(pfg, this.x2, this.y2);
            DrawHelper.LnTo(pfg, this.x2, b);
            
            // <close />
            DrawHelper.Close(pfg);
            path.Figures.Add(pfg);
            shapePath.PathManager.Add(path);
            paths[0] = shapePath;

            // </path>
            m_shShape.GetGeometry().SetPaths(paths);
        }
        #endregion
    }
}
