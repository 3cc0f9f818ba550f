/*
 * Three outlines are built from a shape's adjust values: a U-shaped arrow with a downward head on
 * its right leg, a sheet with rolled top and bottom, and a band whose top and bottom edges are
 * matching S-curves. Each constructor clears the shape's adjust handles, seeds default adj values,
 * then passes the shape to SetLoadedAvLstValues. CreateGraphicsPaths then calls
 * CreateBaseVariables and pins each adj value, sometimes within bounds set by values pinned before
 * it. It derives coordinates from the results and creates or moves the handles. Last, it clears
 * the loaded values and hands a ShapePath array to the shape's geometry.
 */
using System.Linq;
using System.Windows;
using System.Windows.Media;
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;
using ShapeGeometry;
using App.Drawing.Presets;

namespace App.Drawing.Presets
{
    /// <summary>
    /// One closed outline: a left leg rising from the bottom, two outer arcs across the top, and a
    /// right leg ending in an arrowhead at tipY. The inner edge is then traced back with smaller
    /// arcs. Each pin bound in CreateGraphicsPaths depends on values pinned before it, so the order
    /// of the formulas matters.
    /// </summary>
    internal class FrameShapeGeometry : ShapeObject
    {
        /// <summary>
        /// Set on each CreateGraphicsPaths call to the average of thickness and shaftLeftX, the x
        /// midway across the gap between the two legs; 43750 in the default trace below.
        /// </summary>
        private double Width;
        /// <summary>
        /// Clearing the handle list here makes the first CreateGraphicsPaths call build fresh
        /// handles instead of moving old ones; the five literals match the handles' fallback
        /// defaults.
        /// </summary>
        public FrameShapeGeometry(NorvoZo.Drawing.Shape shape)
        {
            m_shShape = shape;
            m_shShape.GetGeometry().GetAdjustHandles().Clear();
            this.adj1 = Helper.FmlaLiteralValue(25000.0);
            this.adj2 = Helper.FmlaLiteralValue(25000.0);
            this.adj3 = Helper.FmlaLiteralValue(25000.0);
            this.adj4 = Helper.FmlaLiteralValue(43750.0);
            this.adj5 = Helper.FmlaLiteralValue(75000.0);
            base.SetLoadedAvLstValues(m_shShape);
        }

        internal override void CreateGraphicsPaths()
        {
            
            base.CreateBaseVariables(m_shShape);
      

            // adj2 is pinned first because it caps adj1: thickness can be at most twice
            // arrowHalfWidth, so headOverhang stays zero or positive and the head is never
            // narrower than the leg. Default trace with ss = h = 100000, l = t = 0, r = b =
            // 100000: arrowAdjust 25000, maxThicknessAdjust 50000, thicknessAdjust 25000.
            double arrowAdjust = Helper.FmlaPinTo(0.0, this.adj2, 25000.0);
            double maxThicknessAdjust = Helper.FmlaMultiplyDivide(arrowAdjust, 2.0, 1.0);
            
            double thicknessAdjust = Helper.FmlaPinTo(0.0, this.adj1, maxThicknessAdjust);
            
            // The head limit is in ss units but must fit in h, so thicknessRatio rescales
            // thickness into h terms and maxHeadAdjust rescales the remainder back, keeping
            // headLength + thickness at most h. Trace: ratio 25000, remaining 75000, maxHeadAdjust
            // 75000, headAdjust 25000.
            double thicknessRatio = Helper.FmlaMultiplyDivide(thicknessAdjust, ss, h);
            double remainingRatio = Helper.FmlaAddSubtract(100000.0, 0.0, thicknessRatio);
            double maxHeadAdjust = Helper.FmlaMultiplyDivide(remainingRatio, h, ss);
            double headAdjust = Helper.FmlaPinTo(0.0, this.adj3, maxHeadAdjust);
            double headAndThickness = Helper.FmlaAddSubtract(headAdjust, thicknessAdjust, 0.0);
            // adj5 sets the tip height as a share of h. Its floor keeps tipY at least headLength +
            // thickness, so headBaseY never sits above y = thickness, the inner top edge. Trace:
            // floor 50000, tipAdjust 75000, tipY 75000, headLength 25000, headBaseY 50000.
            double minTipAdjust = Helper.FmlaMultiplyDivide(headAndThickness, ss, h);
            double tipAdjust = Helper.FmlaPinTo(minTipAdjust, this.adj5, 100000.0);
            double thickness = Helper.FmlaMultiplyDivide(ss, thicknessAdjust, 100000.0);
            double arrowHalfWidth = Helper.FmlaMultiplyDivide(ss, arrowAdjust, 100000.0);
            

            double halfThickness = Helper.FmlaMultiplyDivide(thickness, 1.0, 2.0);
            double headOverhang = Helper.FmlaAddSubtract(arrowHalfWidth, 0.0, halfThickness);
            double tipY = Helper.FmlaMultiplyDivide(h, tipAdjust, 100000.0);
            double headLength = Helper.FmlaMultiplyDivide(ss, headAdjust, 100000.0);
            double headBaseY = Helper.FmlaAddSubtract(tipY, 0.0, headLength);
            double shaftRightX = Helper.FmlaAddSubtract(r, 0.0, headOverhang);
            double halfShaftRightX = Helper.FmlaMultiplyDivide(shaftRightX, 1.0, 2.0);
            // The outer bend radius is capped by half of shaftRightX, so the two top arcs cannot
            // overlap, and by headBaseY, so the right arc ends above the head. Trace: shaftRightX
            // 87500, half 43750, headBaseY 50000. maxBendAdjust and bendRadius both come to 43750,
            // and outerBendX equals bendRadius, so the top line between the arcs has zero length.
            double bendSpace = Helper.FmlaMinimumValue(halfShaftRightX, headBaseY);
            double maxBendAdjust = Helper.FmlaMultiplyDivide(bendSpace, 100000.0, ss);
            double bendAdjust = Helper.FmlaPinTo(0.0, this.adj4, maxBendAdjust);
            double bendRadius = Helper.FmlaMultiplyDivide(ss, bendAdjust, 100000.0);
            // The inner arcs are shrunk by thickness. Once thickness reaches bendRadius, the max
            // with 0 makes the inner corners square. Trace: innerRadius 18750, innerCornerOffset
            // 43750.
            double innerRadiusOffset = Helper.FmlaAddSubtract(bendRadius, 0.0, thickness);
            double innerRadius = Helper.FmlaMaximumValue(innerRadiusOffset, 0.0);
            double innerCornerOffset = Helper.FmlaAddSubtract(thickness, innerRadius, 0.0);
            // Trace: tipX 75000, headLeftX 50000, shaftLeftX 62500. The head spans headLeftX to r,
            // centred on tipX, and the right leg spans shaftLeftX to shaftRightX, 25000 wide like
            // the left leg.
            double tipX = Helper.FmlaAddSubtract(r, 0.0, arrowHalfWidth);
            double headLeftX = Helper.FmlaAddSubtract(tipX, 0.0, arrowHalfWidth);
            double shaftLeftX = Helper.FmlaAddSubtract(headLeftX, headOverhang, 0.0);
            double outerBendX = Helper.FmlaAddSubtract(shaftRightX, 0.0, bendRadius);
            this.Width = Helper.FmlaAddDivide(thickness, shaftLeftX, 2.0);
            // An empty list means no handles were built since the constructor cleared them. They
            // are added in adj1 to adj5 order, and the else branch relies on that order when it
            // moves them by index 0 to 4.
            if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
            {
                // The handle starts from the loaded adj1 only when the shape supplied one, else
                // from the default. It gets the raw value, while the drawing uses the pinned
                // thicknessAdjust.
                double val = (m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1")) ? this.adj1 : 25000.0;
                // Handle bounds mirror the pins: adj1 is limited to maxThicknessAdjust, which
                // follows adj2. Every handle position in this file is a path coordinate divided by
                // 12700.0.
                AdjustObject adjustment = new AdjustHandle2(new AdjustPoint(thickness / 12700.0, b / 12700.0, false), "Adj1", 0.0, maxThicknessAdjust, val, m_shShape, false);
                adjustment.DefaultValue = 25000.0;
                m_shShape.GetGeometry().GetAdjustHandles().Add(adjustment);
                val = (m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj2")) ? this.adj2 : 25000.0;
                adjustment = new AdjustHandle2(new AdjustPoint(headLeftX / 12700.0, b / 12700.0, false), "Adj2", 0.0, 25000.0, val, m_shShape, true);
                adjustment.DefaultValue = 25000.0;
                m_shShape.GetGeometry().GetAdjustHandles().Add(adjustment);
                val = (m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj3")) ? this.adj3 : 25000.0;
                adjustment = new AdjustHandle3(new AdjustPoint(headLeftX / 12700.0, headBaseY / 12700.0, false), "Adj3", 0.0, maxHeadAdjust, val, m_shShape, true);
                adjustment.DefaultValue = 25000.0;
                m_shShape.GetGeometry().GetAdjustHandles().Add(adjustment);
                val = (m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj4")) ? this.adj4 : 43750.0;
                adjustment = new AdjustHandle2(new AdjustPoint(bendRadius / 12700.0, t / 12700.0, false), "Adj4", 0.0, maxBendAdjust, val, m_shShape, false);
                adjustment.DefaultValue = 43750.0;
                m_shShape.GetGeometry().GetAdjustHandles().Add(adjustment);
                val = (m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj5")) ? this.adj5 : 75000.0;
                // The adj5 handle's lower bound is minTipAdjust, the same floor used when pinning
                // tipAdjust.
                adjustment = new AdjustHandle3(new AdjustPoint(r / 12700.0, tipY / 12700.0, false), "Adj5", minTipAdjust, 100000.0, val, m_shShape, false);
                adjustment.DefaultValue = 75000.0;
                m_shShape.GetGeometry().GetAdjustHandles().Add(adjustment);
            }
            else
            {
                // On later calls the existing handles are only moved, to positions recomputed from
                // the current values.
                m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle
                    .SetPosition(new AdjustPoint(thickness / 12700.0, b / 12700.0, false));
                m_shShape.GetGeometry().GetAdjustHandles()[1].AdjustRectangle.Handle
                    .SetPosition(new AdjustPoint(headLeftX / 12700.0, b / 12700.0, false));
                m_shShape.GetGeometry().GetAdjustHandles()[2].AdjustRectangle.Handle
                    .SetPosition(new AdjustPoint(headLeftX / 12700.0, headBaseY / 12700.0, false));
                m_shShape.GetGeometry().GetAdjustHandles()[3].AdjustRectangle.Handle
                    .SetPosition(new AdjustPoint(bendRadius / 12700.0, t / 12700.0, false));
                m_shShape.GetGeometry().GetAdjustHandles()[4].AdjustRectangle.Handle
                    .SetPosition(new AdjustPoint(r / 12700.0, tipY / 12700.0, false));
            }

            // Loaded values are cleared once the handles exist, so the ContainsKey checks above
            // see them only on the first build.
            m_shShape.GetGeometry().SetAdjustValues(null);
            AdjustPoint current = default(AdjustPoint);
            // One ShapePath with one closed figure: up the left leg, over the top, down to the
            // head, then back along the inside.
            ShapePath[] groups = new ShapePath[1];
            PathGeometry pathGeometry = new PathGeometry();
            PathFigure output = DrawHelper.PathBegin();
            output = DrawHelper.PathBegin();
            ShapePath group = new ShapePath(true, PathSegmentKind.Normal);
            // Outer edge: up the left side to y = bendRadius, the first quarter arc, the top line
            // to outerBendX, the second arc, then down the right leg's outer side to headBaseY.
            current = DrawHelper.MoveTo(output, l, b, pathGeometry, out output);
            current = DrawHelper.LnTo(output, l, bendRadius);
            current = DrawHelper.ArcTo(output, bendRadius, bendRadius, cd2, cd4, current);
            current = DrawHelper.LnTo(output, outerBendX, t);
            current = DrawHelper.ArcTo(output, bendRadius, bendRadius, _3cd4, cd4, current);
            current = DrawHelper.LnTo(output, shaftRightX, headBaseY);
            // The arrowhead goes out to r, in to the tip at (tipX, tipY), back to headLeftX, then
            // in to the leg's inner side at shaftLeftX.
            current = DrawHelper.LnTo(output, r, headBaseY);
            current = DrawHelper.LnTo(output, tipX, tipY);
            current = DrawHelper.LnTo(output, headLeftX, headBaseY);
            current = DrawHelper.LnTo(output, shaftLeftX, headBaseY);
            // The inner arcs use negative sweeps because this stretch runs back toward the start.
            // With innerRadius 0 they add no curve.
            current = DrawHelper.LnTo(output, shaftLeftX, innerCornerOffset);
            current = DrawHelper.ArcTo(output, innerRadius, innerRadius, 0.0, -5400000.0, current);
            current = DrawHelper.LnTo(output, innerCornerOffset, thickness);
            current = DrawHelper.ArcTo(output, innerRadius, innerRadius, _3cd4, -5400000.0, current);
            // Ends at the inner foot of the left leg; Close joins it to (l, b) along the bottom.
            current = DrawHelper.LnTo(output, thickness, b);
            DrawHelper.Close(output);
            pathGeometry.Figures.Add(output);
            group.PathManager.Add(pathGeometry);
            groups[0] = group;
            m_shShape.GetGeometry().SetPaths(groups);
        }
    }
    /// <summary>
    /// A rolled sheet driven by one adj value. Half and quarter arcs make the rolls, and straight
    /// lines make the sheet edges and fold lines. The drawing is split over three ShapePath groups
    /// so fill, shading and outline stay apart.
    /// </summary>
    internal class CanShapeGeometry : ShapeObject
    {
        public CanShapeGeometry(NorvoZo.Drawing.Shape shape)
        {
            m_shShape = shape;
            m_shShape.GetGeometry().GetAdjustHandles().Clear();
            this.adj = Helper.FmlaLiteralValue(12500.0);
            base.SetLoadedAvLstValues(m_shShape);
        }

        internal override void CreateGraphicsPaths()
        {
            base.CreateBaseVariables(m_shShape);

            // Every size comes from scrollSize, adj taken as a share of ss and pinned to 0..25000.
            // Trace with ss = 100000: scrollSize 12500, halfScroll 6250, quarterScroll 3125,
            // leftRollX 18750, leftRollEndX 25000. With r = b = 100000, rightRollX and
            // rightRollCenterX are 87500 and 93750, and so are bottomRollY and bottomRollCenterY.
            double scrollAdjust = Helper.FmlaPinTo(0.0, this.adj, 25000.0);
            double scrollSize = Helper.FmlaMultiplyDivide(ss, scrollAdjust, 100000.0);
            double halfScroll = Helper.FmlaMultiplyDivide(scrollSize, 1.0, 2.0);
            double quarterScroll = Helper.FmlaMultiplyDivide(scrollSize, 1.0, 4.0);
            double leftRollX = Helper.FmlaAddSubtract(scrollSize, halfScroll, 0.0);
            double leftRollEndX = Helper.FmlaAddSubtract(scrollSize, scrollSize, 0.0);
            double rightRollX = Helper.FmlaAddSubtract(r, 0.0, scrollSize);
            double rightRollCenterX = Helper.FmlaAddSubtract(r, 0.0, halfScroll);
            double bottomRollY = Helper.FmlaAddSubtract(b, 0.0, scrollSize);
            double bottomRollCenterY = Helper.FmlaAddSubtract(b, 0.0, halfScroll);
            // A single handle at (l, scrollSize) whose range matches the pin; later calls move it
            // at index 0.
            if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
            {
                double val = (m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj")) ? this.adj : 12500.0;
                AdjustObject adjustment = new AdjustHandle3(new AdjustPoint(l / 12700.0, scrollSize / 12700.0, false), "Adj", 0.0, 25000.0, val, m_shShape, false);
                adjustment.DefaultValue = 12500.0;
                m_shShape.GetGeometry().GetAdjustHandles().Add(adjustment);
            }
            else
            {
                m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle
                    .SetPosition(new AdjustPoint(l / 12700.0, scrollSize / 12700.0, false));
            }

            m_shShape.GetGeometry().SetAdjustValues(null);
            AdjustPoint current = default(AdjustPoint);
            // Index 0 fills the body, index 1 shades curled parts with DarkenLess, and index 2
            // strokes the outline with PathSegmentKind.None; only index 2 is created with true.
            ShapePath[] groups = new ShapePath[3];
            PathGeometry pathGeometry = new PathGeometry();
            PathFigure output = DrawHelper.PathBegin();
            output = DrawHelper.PathBegin();
            ShapePath group = new ShapePath(false, PathSegmentKind.Normal);
            // Body figure: from the bottom-left roll up the sheet's left edge at scrollSize,
            // across the top roll to rightRollCenterX, round and down at rightRollX, ending in the
            // bottom-right arc.
            current = DrawHelper.MoveTo(output, halfScroll, b, pathGeometry, out output);
            current = DrawHelper.ArcTo(output, halfScroll, halfScroll, cd4, -5400000.0, current);
            current = DrawHelper.LnTo(output, halfScroll, bottomRollCenterY);
            current = DrawHelper.ArcTo(output, quarterScroll, quarterScroll, cd4, -10800000.0, current);
            current = DrawHelper.LnTo(output, scrollSize, bottomRollY);
            current = DrawHelper.LnTo(output, scrollSize, halfScroll);
            current = DrawHelper.ArcTo(output, halfScroll, halfScroll, cd2, cd4, current);
            current = DrawHelper.LnTo(output, rightRollCenterX, t);
            current = DrawHelper.ArcTo(output, halfScroll, halfScroll, _3cd4, cd2, current);
            current = DrawHelper.LnTo(output, rightRollX, scrollSize);
            current = DrawHelper.LnTo(output, rightRollX, bottomRollCenterY);
            current = DrawHelper.ArcTo(output, halfScroll, halfScroll, 0.0, cd4, current);
            DrawHelper.Close(output);
            // A second figure adds the curl at (leftRollEndX, halfScroll) so it is filled too.
            // Figures before the last are handed to MoveTo with pathGeometry, and Figures.Add
            // covers the one left in output.
            current = DrawHelper.MoveTo(output, leftRollEndX, halfScroll, pathGeometry, out output);
            current = DrawHelper.ArcTo(output, halfScroll, halfScroll, 0.0, cd4, current);
            current = DrawHelper.ArcTo(output, quarterScroll, quarterScroll, cd4, cd2, current);
            DrawHelper.Close(output);
            pathGeometry.Figures.Add(output);
            group.PathManager.Add(pathGeometry);
            groups[0] = group;
            // A fresh PathGeometry and figure for group 1, so its figures stay apart from group
            // 0's.
            pathGeometry = new PathGeometry();
            output = DrawHelper.PathBegin();
            group = new ShapePath(false, PathSegmentKind.DarkenLess);
            current = DrawHelper.MoveTo(output, leftRollEndX, halfScroll, pathGeometry, out output);
            current = DrawHelper.ArcTo(output, halfScroll, halfScroll, 0.0, cd4, current);
            current = DrawHelper.ArcTo(output, quarterScroll, quarterScroll, cd4, cd2, current);
            DrawHelper.Close(output);
            // Second shaded figure: the curl under the bottom roll, starting at (scrollSize,
            // bottomRollCenterY).
            current = DrawHelper.MoveTo(output, scrollSize, bottomRollCenterY, pathGeometry, out output);
            current = DrawHelper.ArcTo(output, halfScroll, halfScroll, 0.0, _3cd4, current);
            current = DrawHelper.ArcTo(output, quarterScroll, quarterScroll, _3cd4, cd2, current);
            DrawHelper.Close(output);
            pathGeometry.Figures.Add(output);
            group.PathManager.Add(pathGeometry);
            groups[1] = group;
            pathGeometry = new PathGeometry();
            output = DrawHelper.PathBegin();
            // The outline repeats the body edge, starting at the sheet's bottom-left corner
            // (scrollSize, bottomRollY) and closing back round the bottom roll.
            group = new ShapePath(true, PathSegmentKind.None);
            current = DrawHelper.MoveTo(output, scrollSize, bottomRollY, pathGeometry, out output);
            current = DrawHelper.LnTo(output, scrollSize, halfScroll);
            current = DrawHelper.ArcTo(output, halfScroll, halfScroll, cd2, cd4, current);
            current = DrawHelper.LnTo(output, rightRollCenterX, t);
            current = DrawHelper.ArcTo(output, halfScroll, halfScroll, _3cd4, cd2, current);
            current = DrawHelper.LnTo(output, rightRollX, scrollSize);
            current = DrawHelper.LnTo(output, rightRollX, bottomRollCenterY);
            current = DrawHelper.ArcTo(output, halfScroll, halfScroll, 0.0, cd4, current);
            current = DrawHelper.LnTo(output, halfScroll, b);
            current = DrawHelper.ArcTo(output, halfScroll, halfScroll, cd4, cd2, current);
            DrawHelper.Close(output);
            // The remaining subpaths are left open because they are only stroked: the top curl
            // line, the fold at y = scrollSize from rightRollX to leftRollX, the bottom curl line,
            // and the edge of the bottom-left roll.
            current = DrawHelper.MoveTo(output, leftRollX, t, pathGeometry, out output);
            current = DrawHelper.ArcTo(output, halfScroll, halfScroll, _3cd4, cd2, current);
            current = DrawHelper.ArcTo(output, quarterScroll, quarterScroll, cd4, cd2, current);
            current = DrawHelper.LnTo(output, leftRollEndX, halfScroll);
            current = DrawHelper.MoveTo(output, rightRollX, scrollSize, pathGeometry, out output);
            current = DrawHelper.LnTo(output, leftRollX, scrollSize);
            current = DrawHelper.MoveTo(output, halfScroll, bottomRollY, pathGeometry, out output);
            current = DrawHelper.ArcTo(output, quarterScroll, quarterScroll, _3cd4, cd2, current);
            current = DrawHelper.LnTo(output, scrollSize, bottomRollCenterY);
            current = DrawHelper.MoveTo(output, halfScroll, b, pathGeometry, out output);
            current = DrawHelper.ArcTo(output, halfScroll, halfScroll, cd4, -5400000.0, current);
            current = DrawHelper.LnTo(output, scrollSize, bottomRollY);
            pathGeometry.Figures.Add(output);
            group.PathManager.Add(pathGeometry);
            groups[2] = group;
            m_shShape.GetGeometry().SetPaths(groups);
        }
    }
    /// <summary>
    /// A band whose top and bottom are matching cubic curves. adj1 sets the wave depth as a share
    /// of h, and adj2 sets a horizontal slant as a share of w.
    /// </summary>
    internal class ArcShapeGeometry : ShapeObject
    {
        public ArcShapeGeometry(NorvoZo.Drawing.Shape shape)
        {
            m_shShape = shape;
            m_shShape.GetGeometry().GetAdjustHandles().Clear();
            this.adj1 = Helper.FmlaLiteralValue(12500.0);
            this.adj2 = Helper.FmlaLiteralValue(0.0);
            base.SetLoadedAvLstValues(m_shShape);
        }

        internal override void CreateGraphicsPaths()
        {
            base.CreateBaseVariables(m_shShape);

            // Trace with h = 100000 and adj1 12500: waveDepth 12500 and controlOffset about 41667.
            // The top controls land near -29167 and 54167, one above and one below the curve's
            // ends, which gives the S shape; the bottom controls do the same around bottomWaveY.
            double depthAdjust = Helper.FmlaPinTo(0.0, this.adj1, 20000.0);
            double shiftAdjust = Helper.FmlaPinTo(-10000.0, this.adj2, 10000.0);
            double waveDepth = Helper.FmlaMultiplyDivide(h, depthAdjust, 100000.0);
            double controlOffset = Helper.FmlaMultiplyDivide(waveDepth, 10.0, 3.0);
            double topControlY1 = Helper.FmlaAddSubtract(waveDepth, 0.0, controlOffset);
            double topControlY2 = Helper.FmlaAddSubtract(waveDepth, controlOffset, 0.0);
            double bottomWaveY = Helper.FmlaAddSubtract(b, 0.0, waveDepth);
            double bottomControlY1 = Helper.FmlaAddSubtract(bottomWaveY, 0.0, controlOffset);
            double bottomControlY2 = Helper.FmlaAddSubtract(bottomWaveY, controlOffset, 0.0);
            // leftShift keeps only the negative part of doubleShift and rightShift only the
            // positive part, so one end of each edge moves in by twice shift. Positive adj2 pulls
            // in the top-right and bottom-left ends; negative adj2 pulls in the top-left and
            // bottom-right.
            double shift = Helper.FmlaMultiplyDivide(this.w, shiftAdjust, 100000.0);
            double doubleShift = Helper.FmlaMultiplyDivide(this.w, shiftAdjust, 50000.0);
            double leftShift = Helper.FmlaIfElse(doubleShift, 0.0, doubleShift);
            double topLeftX = Helper.FmlaAddSubtract(l, 0.0, leftShift);
            double rightShift = Helper.FmlaIfElse(doubleShift, doubleShift, 0.0);
            double topRightX = Helper.FmlaAddSubtract(r, 0.0, rightShift);
            // Trace with l = 0, r = w = 100000, adj2 = 5000: topLeftX 0, topRightX 90000,
            // thirdSpan 30000, top controls at x 30000 and 60000. With adj2 = -5000, topLeftX is
            // 10000, thirdSpan is (-10000 + 100000) / 3 = 30000, and the controls sit at 40000 and
            // 70000, so the edge is 90000 wide either way.
            double thirdSpan = Helper.FmlaAddDivide(leftShift, topRightX, 3.0);
            double topControlX1 = Helper.FmlaAddSubtract(topLeftX, thirdSpan, 0.0);
            double topControlX2 = Helper.FmlaAddDivide(topControlX1, topRightX, 2.0);
            double bottomLeftX = Helper.FmlaAddSubtract(l, rightShift, 0.0);
            double bottomRightX = Helper.FmlaAddSubtract(r, leftShift, 0.0);
            double bottomControlX1 = Helper.FmlaAddSubtract(bottomLeftX, thirdSpan, 0.0);
            double bottomControlX2 = Helper.FmlaAddDivide(bottomControlX1, bottomRightX, 2.0);
            // The adj2 handle sits on the bottom edge at hc + shift, half of doubleShift.
            double shiftHandleX = Helper.FmlaAddSubtract(hc, shift, 0.0);
            if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
            {
                double val = (m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1")) ? this.adj1 : 12500.0;
                // Handle ranges repeat the pin ranges, 0..20000 and -10000..10000, and the
                // defaults repeat the constructor's.
                AdjustObject adjustment = new AdjustHandle3(new AdjustPoint(l / 12700.0, waveDepth / 12700.0, false), "Adj1", 0.0, 20000.0, val, m_shShape, false);
                adjustment.DefaultValue = 12500.0;
                m_shShape.GetGeometry().GetAdjustHandles().Add(adjustment);
                val = ((m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj2")) ? this.adj2 : 0.0);
                adjustment = new AdjustHandle2(new AdjustPoint(shiftHandleX / 12700.0, b / 12700.0, false), "Adj2", -10000.0, 10000.0, val, m_shShape, false);
                adjustment.DefaultValue = 0.0;
                m_shShape.GetGeometry().GetAdjustHandles().Add(adjustment);
            }
            else
            {
                m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle
                    .SetPosition(new AdjustPoint(l / 12700.0, waveDepth / 12700.0, false));
                m_shShape.GetGeometry().GetAdjustHandles()[1].AdjustRectangle.Handle
                    .SetPosition(new AdjustPoint(shiftHandleX / 12700.0, b / 12700.0, false));
            }

            m_shShape.GetGeometry().SetAdjustValues(null);
            ShapePath[] groups = new ShapePath[1];
            PathGeometry pathGeometry = new PathGeometry();
            PathFigure output = DrawHelper.PathBegin();
            output = DrawHelper.PathBegin();
            ShapePath group = new ShapePath(true, PathSegmentKind.Normal);
            DrawHelper.MoveTo(output, topLeftX, waveDepth, pathGeometry, out output);
            // ipt2 to ipt4 are reused for each curve; the top curve runs left to right from
            // (topLeftX, waveDepth).
            ipt2 = new AdjustPoint(topControlX1, topControlY1, true);
            ipt3 = new AdjustPoint(topControlX2, topControlY2, true);
            ipt4 = new AdjustPoint(topRightX, waveDepth, true);
            DrawHelper.CubicBezTo(output, ipt2, ipt3, ipt4);
            // The right side runs straight down. The bottom curve runs right to left with its
            // controls in reverse order, so it traces the same S as the top edge, and Close draws
            // the left side.
            DrawHelper.LnTo(output, bottomRightX, bottomWaveY);
            ipt2 = new AdjustPoint(bottomControlX2, bottomControlY2, true);
            ipt3 = new AdjustPoint(bottomControlX1, bottomControlY1, true);
            ipt4 = new AdjustPoint(bottomLeftX, bottomWaveY, true);
            DrawHelper.CubicBezTo(output, ipt2, ipt3, ipt4);
            DrawHelper.Close(output);
            pathGeometry.Figures.Add(output);
            group.PathManager.Add(pathGeometry);
            groups[0] = group;
            m_shShape.GetGeometry().SetPaths(groups);
        }
    }
}
