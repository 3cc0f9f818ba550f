/*
 * Builds a bevelled rectangle: an inner face inset from the edges, four trapezoid faces joining it
 * to the outer edges, and one outline path over all of them. The constructor clears the adjust
 * handles and sets a fallback adj of 12500, then lets SetLoadedAvLstValues replace it with a
 * loaded value. CreateGraphicsPaths derives the inset from adj. It creates the single adjust
 * handle on the first call and moves it on later calls, then clears the loaded adjust values.
 * Finally it hands six ShapePath objects to the shape's geometry through SetPaths, and the guide
 * fields are recomputed on every call.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using ShapeGeometry;
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;

namespace PresetShapes
{
    /// <summary>
    /// The single adjustment adj sets bevel depth as a fraction of ss in 1/100000 units, so the
    /// default 12500 gives an inset of ss/8.
    /// </summary>
    internal class BevelShape : ShapeObject
    {
        /// <summary>
        /// adj pinned to 0..50000, which caps the inset at half of ss.
        /// </summary>
        private double adjval;
        
        /// <summary>
        /// Offset of the inner face from l and t; the same value is used directly as the inner left
        /// and top coordinates.
        /// </summary>
        private double inset;
        /// <summary>
        /// r minus inset, the inner face's right coordinate.
        /// </summary>
        private double insetRight;
        /// <summary>
        /// b minus inset, the inner face's bottom coordinate.
        /// </summary>
        private double insetBottom;
        
        /// <summary>
        /// Clearing the handle list sends the next CreateGraphicsPaths into the creation branch;
        /// the literal adj must be set before SetLoadedAvLstValues so a loaded value can overwrite
        /// it.
        /// </summary>
        public BevelShape(Shape sh)
        {
            m_shShape = sh;
            m_shShape.GetGeometry().GetAdjustHandles().Clear();

            this.adj = Helper.FmlaLiteralValue(12500);

            this.SetLoadedAvLstValues(m_shShape);
        }

        internal override void CreateGraphicsPaths()
        {
            // Must run before the guides below, which read ss, r, b, l and t.
            this.CreateBaseVariables(m_shShape);
            
            // Example: ss = 200000 and adj = 12500 give adjval 12500 and inset =
            // 200000*12500/100000 = 25000; with r = 300000, insetRight = 275000. An adj of 80000
            // is pinned to 50000, so inset becomes 100000.
            adjval = Helper.FmlaPinTo(0, this.adj, 50000);
            inset = Helper.FmlaMultiplyDivide(this.ss, adjval, 100000);
            insetRight = Helper.FmlaAddSubtract(this.r, 0, inset);
            insetBottom = Helper.FmlaAddSubtract(this.b, 0, inset);

            // The constructor leaves the list empty, so the first call creates the handle; later
            // calls, such as after a resize, only move the handle at index 0.
            if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
            {
                // create adjustments
                // adj
                AdjustObject s;
                // Uses the loaded adj only if the shape supplied one; otherwise the fallback 12500
                // is used.
                double defAdjValue = (this.m_shShape.GetGeometry().GetAdjustValues() != null &&
                    this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj")) ?
                    this.adj : 12500;

                // The handle sits at (inset, t), each coordinate divided by 12700; its 0..50000
                // range matches the pin applied to adj above.
                s = new AdjustHandle2(new AdjustPoint(inset / 12700,
                    this.t / 12700, false),
                    "Adj", 0, 50000, defAdjValue, this.m_shShape, false);
                s.DefaultValue = 12500;
                this.m_shShape.GetGeometry().GetAdjustHandles().Add(s);
            }
            else
            {
                // adjust adjustments if size changed
                this.m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(
                    new AdjustPoint(inset / 12700,
                    this.t / 12700, false));
            }

            // This must stay after the ContainsKey check above, because clearing the values hides
            // the loaded adj from any later check.
            this.m_shShape.GetGeometry().SetAdjustValues(null);

            PathFigure pg;
            ShapePath g;

            // The capacity is only a hint; six paths are added below.
            List<ShapePath> collection = 
                new List<ShapePath>(8);

            PathGeometry pgg;

            // inner face
            pgg = new PathGeometry();
            // Inner face: a closed rectangle from (inset, inset) to (insetRight, insetBottom) with
            // the Normal kind.
            pg = DrawHelper.PathBegin();
            pg = DrawHelper.PathBegin();
            g = new ShapePath(false,
                PathSegmentKind.Normal);

            DrawHelper.MoveTo(pg, inset, inset, pgg, out pg);
            DrawHelper.LnTo(pg, insetRight, inset);
            DrawHelper.LnTo(pg, insetRight, insetBottom);
            DrawHelper.LnTo(pg, inset, insetBottom);
            
            DrawHelper.Close(pg);

            pgg.Figures.Add(pg);
            g.PathManager.Add(pgg);
            collection.Add(g);

            // top face
            pgg = new PathGeometry();
            // Top face: a trapezoid from the outer top edge to the inner top edge. Top and left
            // faces use the Lighten kinds, and bottom and right faces use the Darken kinds.
            pg = DrawHelper.PathBegin();
            g = new ShapePath(false,
                PathSegmentKind.LightenLess);

            DrawHelper.MoveTo(pg, this.l, this.t,
                pgg, out pg);
            DrawHelper.LnTo(pg, this.r, this.t);
            DrawHelper.LnTo(pg, insetRight, inset);
            DrawHelper.LnTo(pg, inset, inset);
            
            DrawHelper.Close(pg);
            
            pgg.Figures.Add(pg);
            g.PathManager.Add(pgg);
            collection.Add(g);

            // bottom face
            pgg = new PathGeometry();
            // Bottom face: starts at (l, b), rises to the inner bottom edge and returns to (r, b).
            pg = DrawHelper.PathBegin();
            g = new ShapePath(false, 
                PathSegmentKind.DarkenLess);

            DrawHelper.MoveTo(pg, this.l, this.b, 
                pgg, out pg);
            DrawHelper.LnTo(pg, inset, insetBottom);
            DrawHelper.LnTo(pg, insetRight, insetBottom);
            DrawHelper.LnTo(pg, this.r, this.b);
            
            DrawHelper.Close(pg);
            
            pgg.Figures.Add(pg);
            g.PathManager.Add(pgg);
            collection.Add(g);

            // left face
            pgg = new PathGeometry();
            // Left face: joins the outer left edge to the inner left edge.
            pg = DrawHelper.PathBegin();
            g = new ShapePath(false, 
                PathSegmentKind.Lighten);

            DrawHelper.MoveTo(pg, this.l, this.t,
                pgg, out pg);
            DrawHelper.LnTo(pg, inset, inset);
            DrawHelper.LnTo(pg, inset, insetBottom);
            DrawHelper.LnTo(pg, this.l, this.b);
            
            DrawHelper.Close(pg);
            
            pgg.Figures.Add(pg);
            g.PathManager.Add(pgg);
            collection.Add(g);

            // right face
            pgg = new PathGeometry();
            // Right face: joins the outer right edge to the inner right edge.
            pg = DrawHelper.PathBegin();
            g = new ShapePath(false,
                PathSegmentKind.Darken);

            DrawHelper.MoveTo(pg, this.r, this.t,
                pgg, out pg);
            DrawHelper.LnTo(pg, this.r, this.b);
            DrawHelper.LnTo(pg, insetRight, insetBottom);
            DrawHelper.LnTo(pg, insetRight, inset);
            
            DrawHelper.Close(pg);
            
            pgg.Figures.Add(pg);
            g.PathManager.Add(pgg);
            collection.Add(g);

            // outline
            pgg = new PathGeometry();
            // The outline is the only ShapePath built with true. It chains the outer rectangle,
            // the inner rectangle and four corner diagonals, and each MoveTo returns the figure to
            // continue in through its out parameter.
            pg = DrawHelper.PathBegin();
            g = new ShapePath(true, 
                PathSegmentKind.None);

            DrawHelper.MoveTo(pg, this.l, this.t,
                pgg, out pg);
            DrawHelper.LnTo(pg, this.r, this.t);
            DrawHelper.LnTo(pg, this.r, this.b);
            DrawHelper.LnTo(pg, this.l, this.b);
            
            DrawHelper.Close(pg);

            // inner rectangle
            DrawHelper.MoveTo(pg, inset, inset, 
                pgg, out pg);
            DrawHelper.LnTo(pg, insetRight, inset);
            DrawHelper.LnTo(pg, insetRight, insetBottom);
            DrawHelper.LnTo(pg, inset, insetBottom);
            
            DrawHelper.Close(pg);

            // top left edge
            DrawHelper.MoveTo(pg, this.l, this.t, 
                pgg, out pg);
            DrawHelper.LnTo(pg, inset, inset);

            // bottom left edge
            DrawHelper.MoveTo(pg, this.l, this.b,
                pgg, out pg);
            DrawHelper.LnTo(pg, inset, insetBottom);

            // top right edge
            DrawHelper.MoveTo(pg, this.r, this.t,
                pgg, out pg);
            DrawHelper.LnTo(pg, insetRight, inset);

            // bottom right edge
            DrawHelper.MoveTo(pg, this.r, this.b,
                pgg, out pg);
            DrawHelper.LnTo(pg, insetRight, insetBottom);
            
            // add new figure
            pgg.Figures.Add(pg);
            g.PathManager.Add(pgg);
            collection.Add(g);


            pgg = new PathGeometry();
            // The paths reach SetPaths in this order: inner, top, bottom, left, right, outline.
            this.m_shShape.GetGeometry().SetPaths(collection.ToArray());

        }
    }
}
