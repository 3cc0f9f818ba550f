/*
 * Builds a rectangle whose two top corners share one radius, taken from adj1 (default 16667). The
 * two bottom corners share another, taken from adj2 (default 0). The constructor clears the adjust
 * handles, seeds both values and passes the shape to SetLoadedAvLstValues. CreateGraphicsPaths
 * refreshes the base guides and pins both adjusts into radii. It then creates or moves the two
 * handles and stores one closed, filled path.
 */
using System.Windows.Media;
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;

namespace App.Drawing.Presets
{
    internal partial class TwoAdjustOffsetShape : ShapeObject
        {
            /// <summary>
            /// Guide values, recomputed on each CreateGraphicsPaths call.
            /// </summary>
            private double adjust1, adjust2, topCornerSize, topRightX, bottomCornerSize, bottomRightX, bottomCornerY, cornerDelta, topInset, bottomInset, innerLeft, innerRight, innerBottom;
            public TwoAdjustOffsetShape(NorvoZo.Drawing.Shape shape)
            {
                m_shShape = shape;
                m_shShape.GetGeometry().GetAdjustHandles().Clear();
    
                this.adj1 = Helper.FmlaLiteralValue(16667.0);
                this.adj2 = Helper.FmlaLiteralValue(0.0);
            base.SetLoadedAvLstValues(m_shShape);
            }
            internal override void CreateGraphicsPaths()
            {
            base.CreateBaseVariables(m_shShape);
            var me = this;
            // Both adjusts are pinned to 0..50000, so each radius is at most half of ss: with ss
            // 100, that is at most 50.
            adjust1 = Helper.FmlaPinTo(0.0, me.adj1, 50000.0);
            me.adjust2 = Helper.FmlaPinTo(0.0, me.adj2, 50000.0);
            // Example: ss 100, adj1 16667 and adj2 0 give topCornerSize ≈ 16.67, topRightX = r −
            // 16.67, bottomCornerSize 0 and bottomCornerY = b.
            me.topCornerSize = Helper.FmlaMultiplyDivide(this.ss, adjust1, 100000.0);
            me.topRightX = Helper.FmlaAddSubtract(this.r, 0, me.topCornerSize);
            me.bottomCornerSize = Helper.FmlaMultiplyDivide(this.ss, me.adjust2, 100000.0);
            me.bottomRightX = Helper.FmlaAddSubtract(this.r, 0, me.bottomCornerSize);
            me.bottomCornerY = Helper.FmlaAddSubtract(this.b, 0, me.bottomCornerSize);
            me.cornerDelta = Helper.FmlaAddSubtract(me.topCornerSize, 0, me.bottomCornerSize);
            me.topInset = Helper.FmlaMultiplyDivide(me.topCornerSize, 29289.0, 100000.0);
            me.bottomInset = Helper.FmlaMultiplyDivide(me.bottomCornerSize, 29289.0, 100000.0);
            // Chooses topInset or bottomInset according to cornerDelta, the difference between the
            // top and bottom radii.
            me.innerLeft = Helper.FmlaIfElse(me.cornerDelta, me.topInset, me.bottomInset);
            me.innerRight = Helper.FmlaAddSubtract(this.r, 0, me.innerLeft);
            me.innerBottom = Helper.FmlaAddSubtract(this.b, 0, me.bottomInset);

            if (me.m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
            {
                // Loaded adj1 is used only when the adjust values contain that key; this read has
                // to happen before they are nulled below.
                var adjustValue = me.m_shShape.GetGeometry().GetAdjustValues() != null && me.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1")
                    ? me.adj1
                    : 16667.0;
                // The Adj1 handle sits on the top edge where the top-right arc begins, so it moves
                // left as the top radius grows.
                AdjustObject handle = new ShapeGeometry.AdjustHandle2(new ShapeGeometry.AdjustPoint(me.topRightX / 12700.0, this.t / 12700.0, false), "Adj1",
                    0.0, 50000.0, adjustValue, m_shShape, true);
                handle.DefaultValue = 16667.0;
                me.m_shShape.GetGeometry().GetAdjustHandles().Add(handle);

                adjustValue = me.m_shShape.GetGeometry().GetAdjustValues() != null && me.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj2")
                    ? me.adj2
                    : 0.0;
                // The Adj2 handle sits on the bottom edge at x = bottomCornerSize, where the
                // bottom-left arc starts.
                handle = new ShapeGeometry.AdjustHandle2(new ShapeGeometry.AdjustPoint(me.bottomCornerSize / 12700.0, this.b / 12700.0, false), "Adj2",
                    0.0, 50000.0, adjustValue, m_shShape, false);
                handle.DefaultValue = 0.0;
                me.m_shShape.GetGeometry().GetAdjustHandles().Add(handle);
            }
            else
            {
                // Index 0 is Adj1 and index 1 is Adj2, matching the creation order above.
                me.m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(
                    new ShapeGeometry.AdjustPoint(me.topRightX / 12700.0, this.t / 12700.0, false));
                me.m_shShape.GetGeometry().GetAdjustHandles()[1].AdjustRectangle.Handle.SetPosition(
                    new ShapeGeometry.AdjustPoint(me.bottomCornerSize / 12700.0, this.b / 12700.0, false));
            }

                // Nulled only after both handles have read the loaded values.
                me.m_shShape.GetGeometry().SetAdjustValues(null);

                PathGeometry geometry;
                PathFigure outLineGeometry = DrawHelper.PathBegin();
                ShapeGeometry.AdjustPoint arcPoint;

                ShapeGeometry.ShapePath[] myPathGeometries = new ShapeGeometry.ShapePath[1];

                geometry = new PathGeometry();
                outLineGeometry = DrawHelper.PathBegin();

                ShapeGeometry.ShapePath newPathGeometry = new ShapeGeometry.ShapePath(true,
                    ShapeGeometry.PathSegmentKind.Normal);
                // Runs clockwise from the top edge. Each corner is a quarter arc whose radius is
                // the size for that row, joined by straight edges. The start x and the y of the
                // final line use topCornerSize directly.
                arcPoint = DrawHelper.MoveTo(outLineGeometry, me.topCornerSize, this.t, geometry, out
                    outLineGeometry);
                arcPoint = DrawHelper.LnTo(outLineGeometry, me.topRightX, this.t);
                arcPoint = DrawHelper.ArcTo(outLineGeometry, me.topCornerSize, me.topCornerSize, this._3cd4, this.cd4,
                    arcPoint);
                arcPoint = DrawHelper.LnTo(outLineGeometry, this.r, me.bottomCornerY);
                arcPoint = DrawHelper.ArcTo(outLineGeometry, me.bottomCornerSize, me.bottomCornerSize, 0.0, this.cd4,
                    arcPoint);
                arcPoint = DrawHelper.LnTo(outLineGeometry, me.bottomCornerSize, this.b);
                arcPoint = DrawHelper.ArcTo(outLineGeometry, me.bottomCornerSize, me.bottomCornerSize, this.cd4, this.cd4,
                    arcPoint);
                arcPoint = DrawHelper.LnTo(outLineGeometry, this.l, me.topCornerSize);
                arcPoint = DrawHelper.ArcTo(outLineGeometry, me.topCornerSize, me.topCornerSize, this.cd2, this.cd4,
                    arcPoint);
            // Close joins the top-left arc back to the start point.
            DrawHelper.Close(outLineGeometry);// Close the path.

                geometry.Figures.Add(outLineGeometry);

                newPathGeometry.PathManager.Add(geometry);
                myPathGeometries[0] = newPathGeometry;

                geometry = new PathGeometry();

                // A single filled path group is stored.
                me.m_shShape.GetGeometry().SetPaths(myPathGeometries);
            }
        }
    }
