/*
 * Builds a three-layer, rectangle-like outline whose corner curves scale with one adjust value,
 * adj, pinned to 0..25000. The constructor clears the handles and sets adj to 12500.
 * CreateGraphicsPaths computes corner lengths from ss and places or moves the single handle at
 * (ch, t). It then writes three paths: a filled body without stroke, a darkenLess fill for two
 * curls, and a stroke-only outline with extra open lines. Every drawing call takes and returns the
 * running end point, so the steps depend on their order.
 */
using System.Windows;
using System.Windows.Media;
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;

namespace PresetShapes
{
    internal class RoundedCornerRectangle : ShapeObject
    {
        #region Constructor
        
        public RoundedCornerRectangle(Shape shape)
        {
            m_shShape = shape;
            // Emptying the list lets the first CreateGraphicsPaths call build the single Adj
            // handle.
            m_shShape.GetGeometry().GetAdjustHandles().Clear();

            // Default value for Adj is 12500
            this.adj = Helper.FmlaLiteralValue(12500);

            // Runs after the 12500 default, so a loaded adj value replaces it.
            SetLoadedAvLstValues(m_shShape);
        }
        
        #endregion
        #region Private Variables

        /// <summary>
        /// These are guide results, and all of them are overwritten in CreateGraphicsPaths before
        /// use. The field a is adj pinned to 0..25000, and the rest are lengths derived from it.
        /// </summary>
        double a = 0;
        double ch = 0;
        double ch2 = 0;
        double ch4 = 0;
        double y3 = 0;
        double y4 = 0;
        double y6 = 0;
        double y7 = 0;
        double y5 = 0;
        double x3 = 0;
        double x4 = 0;

        #endregion
        #region Create Graphics Paths
            
        internal override void CreateGraphicsPaths()
        {
            // Must run before the guides. It supplies ss, l, r, t and b, and the angle values cd2,
            // cd4 and _3cd4 used by the arcs.
            CreateBaseVariables(m_shShape);

            // ========== guides ==========
            // "pin 0 adj 25000"
            this.a = Helper.FmlaPinTo(0, this.adj, 25000);
            // "*/ ss a 100000"
            this.ch = Helper.FmlaMultiplyDivide(ss, this.a, 100000);
            // "*/ ch 1 2"
            this.ch2 = Helper.FmlaMultiplyDivide(this.ch, 1, 2);
            // "*/ ch 1 4"
            this.ch4 = Helper.FmlaMultiplyDivide(this.ch, 1, 4);
            // "+- ch ch2 0"
            this.y3 = Helper.FmlaAddSubtract(this.ch, this.ch2, 0);
            // "+- ch ch 0"
            this.y4 = Helper.FmlaAddSubtract(this.ch, this.ch, 0);
            // "+- b 0 ch"
            this.y6 = Helper.FmlaAddSubtract(b, 0, this.ch);
            // "+- b 0 ch2"
            this.y7 = Helper.FmlaAddSubtract(b, 0, this.ch2);
            // "+- y6 0 ch2"
            this.y5 = Helper.FmlaAddSubtract(this.y6, 0, this.ch2);
            // "+- r 0 ch"
            this.x3 = Helper.FmlaAddSubtract(r, 0, this.ch);
            // "+- r 0 ch2"
            this.x4 = Helper.FmlaAddSubtract(r, 0, this.ch2);

            // ========== adjustment handles ==========
            if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
            {
                // Uses the stored adj only when the loaded list has an "adj" key, otherwise 12500.
                double tempAdjV;
                // new adjustment handle
                tempAdjV = (m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj")) ? this.adj : 12500;
                // Example: ss = 100 and adj = 12500 give ch = 12.5, ch2 = 6.25, ch4 = 3.125, y3 =
                // 18.75 and y4 = 25. With r = 200 and b = 100, they give x3 = 187.5, x4 = 193.75,
                // y6 = 87.5, y7 = 93.75 and y5 = 81.25, and the handle sits at (12.5, t). At adj =
                // 25000, ch reaches ss / 4.
                AdjustObject adjustObj = new ShapeGeometry.AdjustHandle2(new ShapeGeometry.AdjustPoint(this.ch / 12700d, t / 12700d, false), "Adj", 0, 25000, tempAdjV, this.m_shShape, false);
                adjustObj.DefaultValue = 12500;
                m_shShape.GetGeometry().GetAdjustHandles().Add(adjustObj);
            }
            // handles exist: refresh their points
            else
            {
                // Only the position changes; index 0 is the handle created above.
                m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(this.ch / 12700d, t / 12700d, false));
            }
            
            // Dropping the loaded list means the adj key check finds nothing on any later call.
            m_shShape.GetGeometry().SetAdjustValues(null);

            // ========== path ==========
            ShapeGeometry.ShapePath[] paths = new ShapeGeometry.ShapePath[3];
            // ArcTo takes the previous end point, so each drawing call stores its new end point
            // here and the calls must keep this order.
            ShapeGeometry.AdjustPoint lastPoint;

            // <path> fill: "norm", stroke: 0
            PathGeometry path = new PathGeometry();
            PathFigure pfg = DrawHelper.PathBegin();
            // The false flag with Normal matches the fill: norm, stroke: 0 comment. This layer
            // fills the body without outlining it.
            ShapeGeometry.ShapePath shapePath = new ShapeGeometry.ShapePath(false, ShapeGeometry.PathSegmentKind.Normal);
            // The first figure traces the body with arcs of radius ch2 and ch4. The figure begun
            // after Close is a small closed curl at (ch2, y4).
            lastPoint = DrawHelper.MoveTo(pfg, r, this.ch2, path, out pfg);
            lastPoint = DrawHelper.ArcTo(pfg, this.ch2, this.ch2, 0, cd4, lastPoint);
            lastPoint = DrawHelper.LnTo(pfg, this.x4, this.ch2);
            lastPoint = DrawHelper.ArcTo(pfg, this.ch4, this.ch4, 0, cd2, lastPoint);
            lastPoint = DrawHelper.LnTo(pfg, this.x3, this.ch);
            lastPoint = DrawHelper.LnTo(pfg, this.ch2, this.ch);
            lastPoint = DrawHelper.ArcTo(pfg, this.ch2, this.ch2, _3cd4, -5400000, lastPoint);
            lastPoint = DrawHelper.LnTo(pfg, l, this.y7);
            lastPoint = DrawHelper.ArcTo(pfg, this.ch2, this.ch2, cd2, -10800000, lastPoint);
            lastPoint = DrawHelper.LnTo(pfg, this.ch, this.y6);
            lastPoint = DrawHelper.LnTo(pfg, this.x4, this.y6);
            lastPoint = DrawHelper.ArcTo(pfg, this.ch2, this.ch2, cd4, -5400000, lastPoint);
            DrawHelper.Close(pfg);
            lastPoint = DrawHelper.MoveTo(pfg, this.ch2, this.y4, path, out pfg);
            lastPoint = DrawHelper.ArcTo(pfg, this.ch2, this.ch2, cd4, -5400000, lastPoint);
            lastPoint = DrawHelper.ArcTo(pfg, this.ch4, this.ch4, 0, -10800000, lastPoint);
            DrawHelper.Close(pfg);
            path.Figures.Add(pfg);
            shapePath.PathManager.Add(path);
            paths[0] = shapePath;

            // <path> fill: "darkenLess", stroke: 0
            path = new PathGeometry();
            pfg = DrawHelper.PathBegin();
            // This layer fills the same curl at (ch2, y4) as paths[0], plus a second curl at (x4,
            // ch), using the darkenLess kind.
            shapePath = new ShapeGeometry.ShapePath(false, ShapeGeometry.PathSegmentKind.DarkenLess);
            lastPoint = DrawHelper.MoveTo(pfg, this.ch2, this.y4, path, out pfg);
            lastPoint = DrawHelper.ArcTo(pfg, this.ch2, this.ch2, cd4, -5400000, lastPoint);
            lastPoint = DrawHelper.ArcTo(pfg, this.ch4, this.ch4, 0, -10800000, lastPoint);
            DrawHelper.Close(pfg);
            lastPoint = DrawHelper.MoveTo(pfg, this.x4, this.ch, path, out pfg);
            // The -16200000 sweep is three times the -5400000 used elsewhere, so this arc covers
            // three quarter turns before the ch4 arc closes the curl.
            lastPoint = DrawHelper.ArcTo(pfg, this.ch2, this.ch2, cd4, -16200000, lastPoint);
            lastPoint = DrawHelper.ArcTo(pfg, this.ch4, this.ch4, cd2, -10800000, lastPoint);
            DrawHelper.Close(pfg);
            path.Figures.Add(pfg);
            shapePath.PathManager.Add(path);
            paths[1] = shapePath;

            // <path> fill: "none", stroke: 1
            path = new PathGeometry();
            pfg = DrawHelper.PathBegin();
            // This layer is stroke only, with no fill, so the figures below are drawn as lines.
            shapePath = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.None);
            lastPoint = DrawHelper.MoveTo(pfg, l, this.y3, path, out pfg);
            lastPoint = DrawHelper.ArcTo(pfg, this.ch2, this.ch2, cd2, cd4, lastPoint);
            lastPoint = DrawHelper.LnTo(pfg, this.x3, this.ch);
            lastPoint = DrawHelper.LnTo(pfg, this.x3, this.ch2);
            lastPoint = DrawHelper.ArcTo(pfg, this.ch2, this.ch2, cd2, cd2, lastPoint);
            lastPoint = DrawHelper.LnTo(pfg, r, this.y5);
            lastPoint = DrawHelper.ArcTo(pfg, this.ch2, this.ch2, 0, cd4, lastPoint);
            lastPoint = DrawHelper.LnTo(pfg, this.ch, this.y6);
            lastPoint = DrawHelper.LnTo(pfg, this.ch, this.y7);
            lastPoint = DrawHelper.ArcTo(pfg, this.ch2, this.ch2, 0, cd2, lastPoint);
            DrawHelper.Close(pfg);
            // From here the figures are left open. Each MoveTo starts a separate stroke along an
            // inner curl edge, and with no fill, none of them needs closing.
            lastPoint = DrawHelper.MoveTo(pfg, this.x3, this.ch, path, out pfg);
            lastPoint = DrawHelper.LnTo(pfg, this.x4, this.ch);
            lastPoint = DrawHelper.ArcTo(pfg, this.ch2, this.ch2, cd4, -5400000, lastPoint);
            lastPoint = DrawHelper.MoveTo(pfg, this.x4, this.ch, path, out pfg);
            lastPoint = DrawHelper.LnTo(pfg, this.x4, this.ch2);
            lastPoint = DrawHelper.ArcTo(pfg, this.ch4, this.ch4, 0, cd2, lastPoint);
            lastPoint = DrawHelper.MoveTo(pfg, this.ch2, this.y4, path, out pfg);
            lastPoint = DrawHelper.LnTo(pfg, this.ch2, this.y3);
            lastPoint = DrawHelper.ArcTo(pfg, this.ch4, this.ch4, cd2, cd2, lastPoint);
            lastPoint = DrawHelper.ArcTo(pfg, this.ch2, this.ch2, 0, cd2, lastPoint);
            // The final stroke is a vertical line at x = ch from y3 down to y6, added to the path
            // without Close.
            lastPoint = DrawHelper.MoveTo(pfg, this.ch, this.y3, path, out pfg);
            lastPoint = DrawHelper.LnTo(pfg, this.ch, this.y6);
            path.Figures.Add(pfg);
            shapePath.PathManager.Add(path);
            paths[2] = shapePath;

            // </pathLst>
            m_shShape.GetGeometry().SetPaths(paths);
        }
        #endregion
    }
}
