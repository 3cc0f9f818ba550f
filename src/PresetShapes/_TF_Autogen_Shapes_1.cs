/*
 * Builds three preset shapes, each of which turns its adjust value into guide values and then
 * replaces its Shape's paths with one ShapePath. The constructor clears the adjust handles and
 * sets the default adj before SetLoadedAvLstValues runs. CreateGraphicsPaths has to call
 * CreateBaseVariables first, because the guides read base values such as w, h, ss, hd2 and vc. It
 * then creates adjust handles on the first call or moves the existing ones, sets the stored adjust
 * values to null and writes the new paths into the geometry.
 */
using System.Collections.Generic;
using System.Windows.Media;
using ShapeGeometry;
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;

namespace PresetShapes
{
    /// <summary>
    /// Draws a crescent as one closed figure: an outer arc, then an inner arc whose depth follows
    /// adj. The fields keep the guide values from the last CreateGraphicsPaths call.
    /// </summary>
    internal class CrescentMoon : ShapeObject
    {
        private double adjValue;
        private double gap;
        private double gapWidth;
        private double innerSize;
        private double gapSquared;
        private double sizeSquared;
        private double doubleSizeSquared;
        private double arcDiameter;
        private double arcOffset;
        private double arcOffsetWidth;
        private double arcRadius;
        private double innerRadius;
        private double innerHeightRadius;
        private double innerTop;
        private double innerBottom;
        private double textInset;
        private double textInsetWidth;
        private double textRemainder;
        private double sizeProduct;
        private double remainderProduct;
        private double differenceProduct;
        private double textHalfHeight;
        private double textHeight;
        private double textTop;
        private double textBottom;
        private double arcSpan;
        private double arcHalfSpan;
        private double arcCenterOffset;
        private double arcCenterDistance;
        private double negativeHalfHeight;
        private double startAngle;
        private double endAngle;
        private double endAngleWrapped;
        private double sweepAngle;

        /// <summary>
        /// The handle list is cleared here so that the first CreateGraphicsPaths call builds fresh
        /// handles. The default adj is set before SetLoadedAvLstValues runs.
        /// </summary>
        public CrescentMoon(Shape value)
        {
            m_shShape = value;
            m_shShape.GetGeometry().GetAdjustHandles().Clear();
            adj = Helper.FmlaLiteralValue(50000);
            base.SetLoadedAvLstValues(m_shShape);
        }

        internal override void CreateGraphicsPaths()
        {
            base.CreateBaseVariables(m_shShape);
            // adj is pinned to 0..87500, the same range the handle offers. The upper limit keeps
            // innerSize at no less than one eighth of ss, so the divisions by innerSize below
            // never divide by zero while ss is positive.
            adjValue = Helper.FmlaPinTo(0, adj, 87500);
            gap = Helper.FmlaMultiplyDivide(ss, adjValue, 100000);
            gapWidth = Helper.FmlaMultiplyDivide(gap, w, ss);
            innerSize = Helper.FmlaAddSubtract(ss, 0, gap);
            // Example with ss = 1000 and adj = 50000: gap = 500, innerSize = 500, gapSquared =
            // 500, sizeSquared = 2000, doubleSizeSquared = 4000, arcDiameter = 3500, arcOffset =
            // 3000, arcRadius = 1750 and innerRadius = 1250.
            gapSquared = Helper.FmlaMultiplyDivide(gap, gap, innerSize);
            sizeSquared = Helper.FmlaMultiplyDivide(ss, ss, innerSize);
            doubleSizeSquared = Helper.FmlaMultiplyDivide(sizeSquared, 2, 1);
            arcDiameter = Helper.FmlaAddSubtract(doubleSizeSquared, 0, gapSquared);
            arcOffset = Helper.FmlaAddSubtract(arcDiameter, 0, gap);
            arcOffsetWidth = Helper.FmlaMultiplyDivide(arcOffset, w, ss);
            arcRadius = Helper.FmlaMultiplyDivide(arcDiameter, 1, 2);
            innerRadius = Helper.FmlaAddSubtract(arcRadius, 0, gap);
            // innerRadius is in ss units, so it is rescaled to the vertical half-height hd2.
            // innerTop and innerBottom then sit the same distance above and below vc.
            innerHeightRadius = Helper.FmlaMultiplyDivide(innerRadius, hd2, ss);
            innerTop = Helper.FmlaAddSubtract(vc, 0, innerHeightRadius);
            innerBottom = Helper.FmlaAddSubtract(vc, innerHeightRadius, 0);
            textInset = Helper.FmlaMultiplyDivide(gap, 9598, 32768);
            textInsetWidth = Helper.FmlaMultiplyDivide(textInset, w, ss);
            textRemainder = Helper.FmlaAddSubtract(ss, 0, textInset);
            sizeProduct = Helper.FmlaMultiplyDivide(ss, ss, 1);
            remainderProduct = Helper.FmlaMultiplyDivide(textRemainder, textRemainder, 1);
            differenceProduct = Helper.FmlaAddSubtract(sizeProduct, 0, remainderProduct);
            // textHalfHeight is the square root of ss squared minus (ss - textInset) squared.
            textHalfHeight = Helper.FmlaSquareRoot(differenceProduct);
            textHeight = Helper.FmlaMultiplyDivide(textHalfHeight, hd2, ss);
            textTop = Helper.FmlaAddSubtract(vc, 0, textHeight);
            textBottom = Helper.FmlaAddSubtract(vc, textHeight, 0);
            // gapWidth and arcOffsetWidth are both already scaled by w/ss. Their difference is the
            // horizontal span of the inner arc, and half of it is that arc's horizontal radius.
            arcSpan = Helper.FmlaAddSubtract(arcOffsetWidth, 0, gapWidth);
            arcHalfSpan = Helper.FmlaMultiplyDivide(arcSpan, 1, 2);
            arcCenterOffset = Helper.FmlaAddSubtract(gapWidth, arcHalfSpan, w);
            // arcCenterDistance works out to w - gapWidth - arcHalfSpan. Used with -hd2 for the
            // start angle and +hd2 for the end angle, it gives two angles mirrored about the
            // horizontal axis.
            arcCenterDistance = Helper.FmlaMultiplyDivide(arcCenterOffset, -1, 1);
            negativeHalfHeight = Helper.FmlaMultiplyDivide(hd2, -1, 1);
            startAngle = Helper.FmlaArcTan(arcCenterDistance, negativeHalfHeight);
            endAngle = Helper.FmlaArcTan(arcCenterDistance, hd2);
            // Because 21600000 is taken off endAngle before the difference, sweepAngle is negative
            // whenever endAngle is less than startAngle + 21600000.
            endAngleWrapped = Helper.FmlaAddSubtract(endAngle, 0, 21600000);
            sweepAngle = Helper.FmlaAddSubtract(endAngleWrapped, 0, startAngle);

            AdjustPoint lastPoint;
            PathFigure figure;
            ShapePath shapePath;
            ShapePath[] frames;
            PathGeometry gFrame;

            // Handles are built only while the list is empty, which is the case on the first call
            // after the constructor. Later calls just move the existing handle to the new point,
            // so repeated calls do not add more handles.
            if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
            {
                AdjustObject Adj;
                // The handle starts at adj only when the loaded adjust values contain the key
                // "adj". If they don't, including when they are null, it starts at 50000.
                double loadedValue = m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj") ? adj : 50000;
                // The handle is placed at (gapWidth, vc), with both coordinates divided by 12700.
                // It is limited to the same 0..87500 range as the pin above.
                Adj = new AdjustHandle2(new AdjustPoint(gapWidth / 12700, vc / 12700, false), "Adj", 0, 87500, loadedValue, m_shShape, false);
                Adj.DefaultValue = 50000;
                m_shShape.GetGeometry().GetAdjustHandles().Add(Adj);
            }
            else
            {
                m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new AdjustPoint(gapWidth / 12700, vc / 12700, false));
            }
            // The stored values are set to null after the handle step. Any later call that finds
            // the handle list empty therefore falls back to the default start value.
            m_shShape.GetGeometry().SetAdjustValues(null);

            frames = new ShapePath[1];
            gFrame = new PathGeometry();
            figure = DrawHelper.PathBegin();
            shapePath = new ShapePath(true, PathSegmentKind.Normal);
            // The figure starts at (r, b), follows the outer arc with radii w and hd2 from cd4
            // over cd2, and returns along the inner arc. Close then joins it back to the start.
            lastPoint = DrawHelper.MoveTo(figure, r, b, gFrame, out figure);
            lastPoint = DrawHelper.ArcTo(figure, w, hd2, cd4, cd2, lastPoint);
            lastPoint = DrawHelper.ArcTo(figure, arcHalfSpan, innerHeightRadius, startAngle, sweepAngle, lastPoint);
            DrawHelper.Close(figure);
            gFrame.Figures.Add(figure);
            shapePath.PathManager.Add(gFrame);
            frames[0] = shapePath;
            m_shShape.GetGeometry().SetPaths(frames);
        }
    }

    /// <summary>
    /// Draws a trapezoid whose two top corners are set in from the left and from the right, by adj1
    /// and adj2 independently.
    /// </summary>
    internal class AdjustableTrapezoid : ShapeObject
    {
        private double maxAdj;
        private double leftAdj;
        private double rightAdj;
        private double leftHalfInset;
        private double leftInset;
        private double rightInset;
        private double rightTopX;
        private double rightMidX;
        private double leftTextInset;
        private double maxInsetAdj;
        private double textTopInset;
        private double rightTextInset;
        private double textRight;

        public AdjustableTrapezoid(Shape value)
        {
            m_shShape = value;
            m_shShape.GetGeometry().GetAdjustHandles().Clear();
            adj1 = Helper.FmlaLiteralValue(25000);
            adj2 = Helper.FmlaLiteralValue(25000);
            base.SetLoadedAvLstValues(m_shShape);
        }

        internal override void CreateGraphicsPaths()
        {
            base.CreateBaseVariables(m_shShape);
            // maxAdj = 50000 * w / ss caps each inset at half the width, because at the cap
            // leftInset = ss * maxAdj / 100000 = w / 2. Example: with w = 2000 and ss = 1000,
            // maxAdj = 100000, and adj1 = 25000 gives leftInset = 250.
            maxAdj = Helper.FmlaMultiplyDivide(50000, w, ss);
            leftAdj = Helper.FmlaPinTo(0, adj1, maxAdj);
            rightAdj = Helper.FmlaPinTo(0, adj2, maxAdj);
            leftHalfInset = Helper.FmlaMultiplyDivide(ss, leftAdj, 200000);
            leftInset = Helper.FmlaMultiplyDivide(ss, leftAdj, 100000);
            rightInset = Helper.FmlaMultiplyDivide(ss, rightAdj, 100000);
            rightTopX = Helper.FmlaAddSubtract(r, 0, rightInset);
            // rightMidX is (r + rightTopX) / 2, the midpoint of the right slant's horizontal run.
            rightMidX = Helper.FmlaAddDivide(r, rightTopX, 2);
            // The text insets scale wd3 and hd3 by each adj relative to maxAdj, so an inset
            // reaches a third of the width or height when its adj is at the cap. The top inset
            // uses whichever adj is larger.
            leftTextInset = Helper.FmlaMultiplyDivide(wd3, leftAdj, maxAdj);
            maxInsetAdj = Helper.FmlaMaximumValue(leftAdj, rightAdj);
            textTopInset = Helper.FmlaMultiplyDivide(hd3, maxInsetAdj, maxAdj);
            rightTextInset = Helper.FmlaMultiplyDivide(wd3, rightAdj, maxAdj);
            textRight = Helper.FmlaAddSubtract(r, 0, rightTextInset);

            PathFigure figure;
            ShapePath shapePath;
            ShapePath[] frames;
            PathGeometry gFrame;

            if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
            {
                AdjustObject Adj;
                // Each handle starts from its loaded adj only when the loaded values hold that
                // key; otherwise it starts at 25000.
                double loadedValue = m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1") ? adj1 : 25000;
                Adj = new AdjustHandle2(new AdjustPoint(leftInset / 12700, t / 12700, false), "Adj1", 0, maxAdj, loadedValue, m_shShape, false);
                Adj.DefaultValue = 25000;
                m_shShape.GetGeometry().GetAdjustHandles().Add(Adj);
                loadedValue = m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj2") ? adj2 : 25000;
                // The second handle sits at the top-right inset corner and passes true as its last
                // argument, where the first passes false. Both get the range 0..maxAdj as computed
                // at creation time.
                Adj = new AdjustHandle2(new AdjustPoint(rightTopX / 12700, t / 12700, false), "Adj2", 0, maxAdj, loadedValue, m_shShape, true);
                Adj.DefaultValue = 25000;
                m_shShape.GetGeometry().GetAdjustHandles().Add(Adj);
            }
            else
            {
                // Index 0 is the adj1 handle and index 1 the adj2 handle, in the order they were
                // added.
                m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new AdjustPoint(leftInset / 12700, t / 12700, false));
                m_shShape.GetGeometry().GetAdjustHandles()[1].AdjustRectangle.Handle.SetPosition(new AdjustPoint(rightTopX / 12700, t / 12700, false));
            }
            m_shShape.GetGeometry().SetAdjustValues(null);

            frames = new ShapePath[1];
            gFrame = new PathGeometry();
            figure = DrawHelper.PathBegin();
            shapePath = new ShapePath(true, PathSegmentKind.Normal);
            // The outline runs from the bottom-left corner up to the left inset, across the top,
            // and down to the bottom-right corner. Close draws the base.
            DrawHelper.MoveTo(figure, l, b, gFrame, out figure);
            DrawHelper.LnTo(figure, leftInset, t);
            DrawHelper.LnTo(figure, rightTopX, t);
            DrawHelper.LnTo(figure, r, b);
            DrawHelper.Close(figure);
            gFrame.Figures.Add(figure);
            shapePath.PathManager.Add(gFrame);
            frames[0] = shapePath;
            m_shShape.GetGeometry().SetPaths(frames);
        }
    }

    /// <summary>
    /// Draws an elliptical ring with a bar along the diagonal. The figures are the outer ellipse
    /// and two inner arcs that mirror each other through the centre, and each inner arc stops
    /// barAngle short of a half turn.
    /// </summary>
    internal class DonutArc : ShapeObject
    {
        private double adjValue;
        private double thickness;
        private double innerWidthRadius;
        private double innerHeightRadius;
        private double diagonalAngle;
        private double cosComponent;
        private double sinComponent;
        private double ellipseDistance;
        private double innerRadius;
        private double halfThickness;
        private double halfBarAngle;
        private double barAngle;
        private double sweepAngle;
        private double barBaseAngle;
        private double firstStartAngle;
        private double secondStartAngle;
        private double startCos;
        private double startSin;
        private double startDistance;
        private double startRadius;
        private double startOffsetX;
        private double startOffsetY;
        private double firstStartX;
        private double firstStartY;
        private double secondStartX;
        private double secondStartY;
        private double textOffsetX;
        private double textOffsetY;
        private double textLeft;
        private double textRight;
        private double textTop;
        private double textBottom;

        public DonutArc(Shape value)
        {
            m_shShape = value;
            m_shShape.GetGeometry().GetAdjustHandles().Clear();
            adj = Helper.FmlaLiteralValue(18750);
            base.SetLoadedAvLstValues(m_shShape);
        }

        internal override void CreateGraphicsPaths()
        {
            base.CreateBaseVariables(m_shShape);
            // adj is pinned to 0..50000, so thickness is at most ss / 2. Example: ss = 1000 with
            // the default 18750 gives thickness = 187.5 and halfThickness = 93.75.
            adjValue = Helper.FmlaPinTo(0, adj, 50000);
            thickness = Helper.FmlaMultiplyDivide(ss, adjValue, 100000);
            innerWidthRadius = Helper.FmlaAddSubtract(wd2, 0, thickness);
            innerHeightRadius = Helper.FmlaAddSubtract(hd2, 0, thickness);
            diagonalAngle = Helper.FmlaArcTan(w, h);
            cosComponent = Helper.FmlaCosine(innerHeightRadius, diagonalAngle);
            sinComponent = Helper.FmlaSine(innerWidthRadius, diagonalAngle);
            // innerRadius = innerWidthRadius * innerHeightRadius / ellipseDistance, where
            // ellipseDistance is the FmlaModulo of the cosine and sine terms. This gives the inner
            // ellipse's distance from the centre along diagonalAngle.
            ellipseDistance = Helper.FmlaModulo(cosComponent, sinComponent, 0);
            innerRadius = Helper.FmlaMultiplyDivide(innerWidthRadius, innerHeightRadius, ellipseDistance);
            halfThickness = Helper.FmlaMultiplyDivide(thickness, 1, 2);
            // halfBarAngle is the angle that half the thickness covers at distance innerRadius.
            // Doubling it gives barAngle, which is taken off the sweep of each inner arc.
            halfBarAngle = Helper.FmlaArcTan(innerRadius, halfThickness);
            barAngle = Helper.FmlaMultiplyDivide(halfBarAngle, 2, 1);
            sweepAngle = Helper.FmlaAddSubtract(-10800000, barAngle, 0);
            barBaseAngle = Helper.FmlaArcTan(w, h);
            firstStartAngle = Helper.FmlaAddSubtract(barBaseAngle, 0, halfBarAngle);
            // The second inner arc starts cd2 before the first. Its start point is the first start
            // point reflected through (hc, vc), since the same offsets are subtracted instead of
            // added.
            secondStartAngle = Helper.FmlaAddSubtract(firstStartAngle, 0, cd2);
            startCos = Helper.FmlaCosine(innerHeightRadius, firstStartAngle);
            startSin = Helper.FmlaSine(innerWidthRadius, firstStartAngle);
            startDistance = Helper.FmlaModulo(startCos, startSin, 0);
            // The same ellipse-radius step used for innerRadius, applied at firstStartAngle, puts
            // the start point exactly on the inner ellipse.
            startRadius = Helper.FmlaMultiplyDivide(innerWidthRadius, innerHeightRadius, startDistance);
            startOffsetX = Helper.FmlaCosine(startRadius, firstStartAngle);
            startOffsetY = Helper.FmlaSine(startRadius, firstStartAngle);
            firstStartX = Helper.FmlaAddSubtract(hc, startOffsetX, 0);
            firstStartY = Helper.FmlaAddSubtract(vc, startOffsetY, 0);
            secondStartX = Helper.FmlaAddSubtract(hc, 0, startOffsetX);
            secondStartY = Helper.FmlaAddSubtract(vc, 0, startOffsetY);
            textOffsetX = Helper.FmlaCosine(wd2, 2700000);
            textOffsetY = Helper.FmlaSine(hd2, 2700000);
            textLeft = Helper.FmlaAddSubtract(hc, 0, textOffsetX);
            textRight = Helper.FmlaAddSubtract(hc, textOffsetX, 0);
            textTop = Helper.FmlaAddSubtract(vc, 0, textOffsetY);
            textBottom = Helper.FmlaAddSubtract(vc, textOffsetY, 0);

            AdjustPoint lastPoint;
            PathFigure figure;
            ShapePath shapePath;
            ShapePath[] frames;
            PathGeometry gFrame;

            if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
            {
                AdjustObject Adj;
                double loadedValue = m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj") ? adj : 18750;
                Adj = new AdjustAngle(new AdjustPoint(thickness / 12700, vc / 12700, false), "Adj", 0, 50000, loadedValue, m_shShape, false);
                Adj.DefaultValue = 18750;
                m_shShape.GetGeometry().GetAdjustHandles().Add(Adj);
            }
            else
            {
                m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new AdjustPoint(thickness / 12700, vc / 12700, false));
            }
            m_shShape.GetGeometry().SetAdjustValues(null);

            frames = new ShapePath[1];
            gFrame = new PathGeometry();
            figure = DrawHelper.PathBegin();
            shapePath = new ShapePath(true, PathSegmentKind.Normal);
            // The outer ellipse is four quarter arcs with radii wd2 and hd2, starting from the
            // middle of the left edge.
            lastPoint = DrawHelper.MoveTo(figure, l, vc, gFrame, out figure);
            lastPoint = DrawHelper.ArcTo(figure, wd2, hd2, cd2, cd4, lastPoint);
            lastPoint = DrawHelper.ArcTo(figure, wd2, hd2, _3cd4, cd4, lastPoint);
            lastPoint = DrawHelper.ArcTo(figure, wd2, hd2, 0, cd4, lastPoint);
            lastPoint = DrawHelper.ArcTo(figure, wd2, hd2, cd4, cd4, lastPoint);
            DrawHelper.Close(figure);
            // MoveTo hands back a new figure through its out parameter. Each following ArcTo and
            // Close therefore acts on the inner figure that was just begun.
            lastPoint = DrawHelper.MoveTo(figure, firstStartX, firstStartY, gFrame, out figure);
            lastPoint = DrawHelper.ArcTo(figure, innerWidthRadius, innerHeightRadius, firstStartAngle, sweepAngle, lastPoint);
            DrawHelper.Close(figure);
            lastPoint = DrawHelper.MoveTo(figure, secondStartX, secondStartY, gFrame, out figure);
            lastPoint = DrawHelper.ArcTo(figure, innerWidthRadius, innerHeightRadius, secondStartAngle, sweepAngle, lastPoint);
            DrawHelper.Close(figure);
            gFrame.Figures.Add(figure);
            shapePath.PathManager.Add(gFrame);
            frames[0] = shapePath;
            m_shShape.GetGeometry().SetPaths(frames);
        }
    }
}
