/*
 * Builds two straight-line preset shapes. In each, the constructor clears the adjust handles and
 * sets defaults before SetLoadedAvLstValues. CreateGraphicsPaths calls CreateBaseVariables first,
 * derives the guide values, creates or moves the handles, sets the stored adjust values to null
 * and replaces the geometry with one closed figure.
 */
using System.Collections.Generic;
using System.Windows.Media;
using ShapeGeometry;
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;

namespace PresetShapes
{
    /// <summary>
    /// Draws a right-pointing arrow with a notched tail. adj1 sets the shaft height as a share of
    /// h, and adj2 sets the head length as a share of ss.
    /// </summary>
    internal class DiagonalArrow : ShapeObject
    {
        private double maxHeadAdj;
        private double shaftAdj;
        private double headAdj;
        private double headLength;
        private double headX;
        private double shaftHalfHeight;
        private double shaftTop;
        private double shaftBottom;
        private double notchDepth;
        private double textRight;

        public DiagonalArrow(Shape value)
        {
            m_shShape = value;
            m_shShape.GetGeometry().GetAdjustHandles().Clear();
            adj1 = Helper.FmlaLiteralValue(50000);
            adj2 = Helper.FmlaLiteralValue(50000);
            base.SetLoadedAvLstValues(m_shShape);
        }

        internal override void CreateGraphicsPaths()
        {
            base.CreateBaseVariables(m_shShape);
            // maxHeadAdj = 100000 * w / ss lets headLength reach at most w. Example: w = 2000, ss
            // = 1000 and both adj at 50000 give maxHeadAdj = 200000, headLength = 500 and headX =
            // r - 500.
            maxHeadAdj = Helper.FmlaMultiplyDivide(100000, w, ss);
            shaftAdj = Helper.FmlaPinTo(0, adj1, 100000);
            headAdj = Helper.FmlaPinTo(0, adj2, maxHeadAdj);
            headLength = Helper.FmlaMultiplyDivide(ss, headAdj, 100000);
            headX = Helper.FmlaAddSubtract(r, 0, headLength);
            // With h = 1000 and adj1 = 50000, shaftHalfHeight = 250, so the shaft spans vc - 250
            // to vc + 250.
            shaftHalfHeight = Helper.FmlaMultiplyDivide(h, shaftAdj, 200000);
            shaftTop = Helper.FmlaAddSubtract(vc, 0, shaftHalfHeight);
            shaftBottom = Helper.FmlaAddSubtract(vc, shaftHalfHeight, 0);
            // notchDepth is headLength scaled by shaftHalfHeight / hd2, so the tail notch,
            // measured from x = 0, has the same slope as the head's edges. In the example above it
            // is 250 * 500 / 500 = 250.
            notchDepth = Helper.FmlaMultiplyDivide(shaftHalfHeight, headLength, hd2);
            textRight = Helper.FmlaAddSubtract(r, 0, notchDepth);

            PathFigure figure;
            ShapePath shapePath;
            ShapePath[] frames;
            PathGeometry gFrame;

            if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
            {
                AdjustObject Adj;
                double loadedValue = m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1") ? adj1 : 50000;
                // The shaft handle is an AdjustHandle3 at (r, shaftTop) with a fixed 0..100000
                // range. The head handle's upper bound, maxHeadAdj, depends on the size at
                // creation time.
                Adj = new AdjustHandle3(new AdjustPoint(r / 12700, shaftTop / 12700, false), "Adj1", 0, 100000, loadedValue, m_shShape, true);
                Adj.DefaultValue = 50000;
                m_shShape.GetGeometry().GetAdjustHandles().Add(Adj);
                loadedValue = m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj2") ? adj2 : 50000;
                Adj = new AdjustHandle2(new AdjustPoint(headX / 12700, t / 12700, false), "Adj2", 0, maxHeadAdj, loadedValue, m_shShape, true);
                Adj.DefaultValue = 50000;
                m_shShape.GetGeometry().GetAdjustHandles().Add(Adj);
            }
            else
            {
                // Index 0 is the adj1 handle and index 1 the adj2 handle, in the order they were
                // added.
                m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new AdjustPoint(r / 12700, shaftTop / 12700, false));
                m_shShape.GetGeometry().GetAdjustHandles()[1].AdjustRectangle.Handle.SetPosition(new AdjustPoint(headX / 12700, t / 12700, false));
            }
            m_shShape.GetGeometry().SetAdjustValues(null);

            frames = new ShapePath[1];
            gFrame = new PathGeometry();
            figure = DrawHelper.PathBegin();
            shapePath = new ShapePath(true, PathSegmentKind.Normal);
            // The outline follows the shaft's top edge to headX, goes up to the head's top corner
            // and on to the tip at (r, vc), then back along the shaft's bottom edge. It ends at
            // the notch point before Close.
            DrawHelper.MoveTo(figure, l, shaftTop, gFrame, out figure);
            DrawHelper.LnTo(figure, headX, shaftTop);
            DrawHelper.LnTo(figure, headX, t);
            DrawHelper.LnTo(figure, r, vc);
            DrawHelper.LnTo(figure, headX, b);
            DrawHelper.LnTo(figure, headX, shaftBottom);
            DrawHelper.LnTo(figure, l, shaftBottom);
            DrawHelper.LnTo(figure, notchDepth, vc);
            DrawHelper.Close(figure);
            gFrame.Figures.Add(figure);
            shapePath.PathManager.Add(gFrame);
            frames[0] = shapePath;
            m_shShape.GetGeometry().SetPaths(frames);
        }
    }

    /// <summary>
    /// Draws a rectangle with all four corners cut off diagonally by the same distance, cornerSize.
    /// </summary>
    internal class CornerCutRectangle : ShapeObject
    {
        private double adjValue;
        private double cornerSize;
        private double rightCut;
        private double bottomCut;
        private double halfCorner;
        private double textRight;
        private double textBottom;

        public CornerCutRectangle(Shape value)
        {
            m_shShape = value;
            m_shShape.GetGeometry().GetAdjustHandles().Clear();
            adj = Helper.FmlaLiteralValue(29289);
            base.SetLoadedAvLstValues(m_shShape);
        }

        internal override void CreateGraphicsPaths()
        {
            base.CreateBaseVariables(m_shShape);
            // adj is pinned to 0..50000, so cornerSize is at most ss / 2. Example: ss = 1000 and
            // the default 29289 give cornerSize = 292.89 and halfCorner = 146.445.
            adjValue = Helper.FmlaPinTo(0, adj, 50000);
            cornerSize = Helper.FmlaMultiplyDivide(ss, adjValue, 100000);
            rightCut = Helper.FmlaAddSubtract(r, 0, cornerSize);
            bottomCut = Helper.FmlaAddSubtract(b, 0, cornerSize);
            halfCorner = Helper.FmlaMultiplyDivide(cornerSize, 1, 2);
            textRight = Helper.FmlaAddSubtract(r, 0, halfCorner);
            textBottom = Helper.FmlaAddSubtract(b, 0, halfCorner);

            PathFigure figure;
            ShapePath shapePath;
            ShapePath[] frames;
            PathGeometry gFrame;

            if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
            {
                AdjustObject Adj;
                double loadedValue = m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj") ? adj : 29289;
                // The handle sits where the top-left cut meets the top edge, and its range matches
                // the 0..50000 pin.
                Adj = new AdjustHandle2(new AdjustPoint(cornerSize / 12700, t / 12700, false), "Adj", 0, 50000, loadedValue, m_shShape, false);
                Adj.DefaultValue = 29289;
                m_shShape.GetGeometry().GetAdjustHandles().Add(Adj);
            }
            else
            {
                m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new AdjustPoint(cornerSize / 12700, t / 12700, false));
            }
            m_shShape.GetGeometry().SetAdjustValues(null);

            frames = new ShapePath[1];
            gFrame = new PathGeometry();
            figure = DrawHelper.PathBegin();
            shapePath = new ShapePath(true, PathSegmentKind.Normal);
            // cornerSize is used directly as a coordinate for the left and top cuts, so those
            // points are measured from zero. The right and bottom cuts are offsets from r and b.
            DrawHelper.MoveTo(figure, l, cornerSize, gFrame, out figure);
            DrawHelper.LnTo(figure, cornerSize, t);
            DrawHelper.LnTo(figure, rightCut, t);
            DrawHelper.LnTo(figure, r, cornerSize);
            DrawHelper.LnTo(figure, r, bottomCut);
            DrawHelper.LnTo(figure, rightCut, b);
            DrawHelper.LnTo(figure, cornerSize, b);
            DrawHelper.LnTo(figure, l, bottomCut);
            DrawHelper.Close(figure);
            gFrame.Figures.Add(figure);
            shapePath.PathManager.Add(gFrame);
            frames[0] = shapePath;
            m_shShape.GetGeometry().SetPaths(frames);
        }
    }
}
