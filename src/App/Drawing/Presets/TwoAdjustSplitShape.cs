/*
 * Builds a rectangle whose rounded corners come in diagonal pairs. adj1 (default 16667) sets the
 * radius of the top-left and bottom-right corners, and adj2 (default 0) sets that of the top-right
 * and bottom-left corners. The constructor clears the adjust handles, seeds both values and passes
 * the shape to SetLoadedAvLstValues. CreateGraphicsPaths refreshes the base guides and derives
 * both radii. It then creates or moves two handles that both lie on the top edge, and stores one
 * closed, filled path.
 */
using System.Windows.Media;
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;

namespace App.Drawing.Presets
{
    internal partial class TwoAdjustSplitShape : ShapeObject
        {
            /// <summary>
            /// Guide values, recomputed on each CreateGraphicsPaths call.
            /// </summary>
            private double adjust1, adjust2, cornerSize1, lowerY1, cornerSize2, cornerStartX2, lowerY2, inset1, inset2, insetDelta, inset, innerRight, innerBottom;
            public TwoAdjustSplitShape(NorvoZo.Drawing.Shape shape)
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

            // Both adjusts are pinned to 0..50000, so neither radius exceeds half of ss.
            adjust1 = Helper.FmlaPinTo(0.0, me.adj1, 50000.0);
            me.adjust2 = Helper.FmlaPinTo(0.0, me.adj2, 50000.0);
            // With ss 100 and the defaults, cornerSize1 ≈ 16.67 and lowerY1 = b − 16.67, while
            // cornerSize2 = 0 puts cornerStartX2 at r.
            me.cornerSize1 = Helper.FmlaMultiplyDivide(this.ss, adjust1, 100000.0);
            me.lowerY1 = Helper.FmlaAddSubtract(this.b, 0, me.cornerSize1);
            me.cornerSize2 = Helper.FmlaMultiplyDivide(this.ss, me.adjust2, 100000.0);
            me.cornerStartX2 = Helper.FmlaAddSubtract(this.r, 0, me.cornerSize2);
            me.lowerY2 = Helper.FmlaAddSubtract(this.b, 0, me.cornerSize2);
            me.inset1 = Helper.FmlaMultiplyDivide(me.cornerSize1, 29289.0, 100000.0);
            me.inset2 = Helper.FmlaMultiplyDivide(me.cornerSize2, 29289.0, 100000.0);
            me.insetDelta = Helper.FmlaAddSubtract(me.inset1, 0, me.inset2);
            // Picks inset1 or inset2 according to insetDelta, the difference of the two insets.
            me.inset = Helper.FmlaIfElse(me.insetDelta, me.inset1, me.inset2);
            me.innerRight = Helper.FmlaAddSubtract(this.r, 0.0, me.inset);
            me.innerBottom = Helper.FmlaAddSubtract(this.b, 0, me.inset);

            // The first build finds the list emptied by the constructor and creates Adj1 then
            // Adj2; later builds reposition them by index in that order.
            if (me.m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
            {
                var adjustValue = me.m_shShape.GetGeometry().GetAdjustValues() != null && me.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1")
                    ? me.adj1
                    : 16667.0;
                // The Adj1 handle sits where the top-left arc meets the top edge, at x =
                // cornerSize1.
                AdjustObject handle = new ShapeGeometry.AdjustHandle2(new ShapeGeometry.AdjustPoint(me.cornerSize1 / 12700.0, this.t / 12700.0, false), "Adj1",
                    0.0, 50000.0, adjustValue, m_shShape, false);
                handle.DefaultValue = 16667.0;
                me.m_shShape.GetGeometry().GetAdjustHandles().Add(handle);

                adjustValue = me.m_shShape.GetGeometry().GetAdjustValues() != null && me.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj2")
                    ? me.adj2
                    : 0.0;
                // The Adj2 handle sits where the top-right arc begins, at x = cornerStartX2.
                handle = new ShapeGeometry.AdjustHandle2(new ShapeGeometry.AdjustPoint(me.cornerStartX2 / 12700.0, this.t / 12700.0, false), "Adj2",
                    0.0, 50000.0, adjustValue, m_shShape, true);
                handle.DefaultValue = 0.0;
                me.m_shShape.GetGeometry().GetAdjustHandles().Add(handle);
            }
            else
            {
                me.m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(
                    new ShapeGeometry.AdjustPoint(me.cornerSize1 / 12700.0, this.t / 12700.0, false));
                me.m_shShape.GetGeometry().GetAdjustHandles()[1].AdjustRectangle.Handle.SetPosition(
                    new ShapeGeometry.AdjustPoint(me.cornerStartX2 / 12700.0, this.t / 12700.0, false));
            }

                // Nulled only after the handle block has read the loaded values.
                me.m_shShape.GetGeometry().SetAdjustValues(null);

                PathGeometry geometry;
                PathFigure outLineGeometry = DrawHelper.PathBegin();
                ShapeGeometry.AdjustPoint arcPoint;

                ShapeGeometry.ShapePath[] myPathGeometries = new ShapeGeometry.ShapePath[1];

                geometry = new PathGeometry();
                outLineGeometry = DrawHelper.PathBegin();

                ShapeGeometry.ShapePath newPathGeometry = new ShapeGeometry.ShapePath(true,
                    ShapeGeometry.PathSegmentKind.Normal);
                // Starts after the top-left corner, then draws the top edge to the top-right arc
                // of radius cornerSize2 and goes down the right side to lowerY1. The bottom-right
                // arc there uses radius cornerSize1.
                arcPoint = DrawHelper.MoveTo(outLineGeometry, me.cornerSize1, this.t, geometry, out
                    outLineGeometry);
                arcPoint = DrawHelper.LnTo(outLineGeometry, me.cornerStartX2, this.t);
                arcPoint = DrawHelper.ArcTo(outLineGeometry, me.cornerSize2, me.cornerSize2, this._3cd4, this.cd4,
                    arcPoint);
                arcPoint = DrawHelper.LnTo(outLineGeometry, this.r, me.lowerY1);
                arcPoint = DrawHelper.ArcTo(outLineGeometry, me.cornerSize1, me.cornerSize1, 0.0, this.cd4,
                    arcPoint);
                // Along the bottom to x = cornerSize2, then the bottom-left arc of radius
                // cornerSize2.
                arcPoint = DrawHelper.LnTo(outLineGeometry, me.cornerSize2, this.b);
                arcPoint = DrawHelper.ArcTo(outLineGeometry, me.cornerSize2, me.cornerSize2, this.cd4, this.cd4,
                    arcPoint);
                // Up the left edge to y = cornerSize1, then the top-left arc of radius cornerSize1
                // leads back toward the start before Close.
                arcPoint = DrawHelper.LnTo(outLineGeometry, this.l, me.cornerSize1);
                arcPoint = DrawHelper.ArcTo(outLineGeometry, me.cornerSize1, me.cornerSize1, this.cd2, this.cd4,
                    arcPoint);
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
