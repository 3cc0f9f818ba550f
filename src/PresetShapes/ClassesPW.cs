/*
 * Builds preset shape outlines as WPF path geometry from a shape's size and, for one class, its
 * adjust values. Each class's constructor stores the shape and empties its adjust-handle list.
 * CreateGraphicsPaths then calls CreateBaseVariables, derives coordinates with the Drawing Helper
 * formula calls and traces figures with DrawHelper. It hands the finished ShapePath array to the
 * shape's geometry through SetPaths. CurvedFrame is the only class that reads adjust values and
 * keeps draggable handles in step with them across calls. Bowtie and Diamond draw in a fixed
 * 25400-unit square that a ScaleTransform stretches to w by h, while the rest draw directly in
 * shape coordinates.
 */
namespace PresetShapes {
   using System.Collections.Generic;
   using Media = System.Windows.Media;
   using Drawing = NorvoZo.Drawing;
   using WpfDrawing = NorvoZo.WPF.Drawing;

      /// <summary>
      /// Three-path shape driven by adj1, adj2 and adj3. Every field is recomputed on each
      /// CreateGraphicsPaths call from the pinned adjust values. The fields ending in Y are b minus
      /// a "drop", so a larger drop puts the point higher.
      /// </summary>
      class CurvedFrame : Drawing::ShapeObject {
         private double pinnedAdj1;
         private double pinnedAdj2;
         /// <summary>
         /// 100000 minus pinnedAdj1; half of it sets the lower limit for adj3.
         /// </summary>
         private double adj1Remainder;
         private double halfRemainder;
         private double adj3Offset;
         private double minAdj3;
         private double pinnedAdj3;
         private double halfBandWidth;
         private double bandLeft;
         private double innerLeft;
         private double innerRight;
         private double bandRight;
         private double tailRight;
         private double foldHeight;
         private double curveFactor;
         /// <summary>
         /// Holds two different values in turn: first innerLeft squared over w, then h times
         /// pinnedAdj1 over 100000.
         /// </summary>
         private double heightTerm;
         private double innerCurve;
         private double innerDrop;
         private double innerBottom;
         private double leftControlX;
         private double leftControlDrop;
         private double bottomControlY;
         private double rightControlX;
         private double bandDepth;
         private double bandTerm;
         private double bandCurve;
         private double bandDrop;
         private double bandTopDrop;
         private double bandTopY;
         private double peakTerm;
         private double peakSum;
         private double peakDrop;
         private double topControlY;
         private double ribbonTop;
         private double tailDepth;
         private double tailMid;
         private double tailY;
         private double foldDrop;
         private double foldBottomY;
         private double foldTopDrop;
         private double foldTopY;
         private double outerControlX;
         private double outerControlDrop;
         private double outerControlSum;
         private double outerControlY;
         private double outerRightControlX;
         private double foldControlSum;
         private double foldControlY;
         private double innerTopDrop;
         private double innerTopY;
         private double arcTerm;
         private double arcControlY;

         /// <summary>
         /// The defaults are assigned first and SetLoadedAvLstValues runs after them with the same
         /// shape. Clearing the handle list makes the first CreateGraphicsPaths call take the
         /// branch that creates the three handles.
         /// </summary>
         public CurvedFrame(NorvoZo.Drawing.Shape shape) {
            m_shShape = shape;
            m_shShape.GetGeometry().GetAdjustHandles().Clear();
            adj1 = Drawing::Helper.FmlaLiteralValue(25000);
            adj2 = Drawing::Helper.FmlaLiteralValue(50000);
            adj3 = Drawing::Helper.FmlaLiteralValue(12500);
            SetLoadedAvLstValues(m_shShape);
         }

         /// <summary>
         /// Formula order matters here: heightTerm is reused, and most values feed later ones.
         /// CreateBaseVariables is called before any base value such as w, h, hc or b is read.
         /// </summary>
         internal override void CreateGraphicsPaths() {
            CreateBaseVariables(m_shShape);
            // adj1 is pinned to 0..100000 and adj2 to 25000..75000, so adj2 = 90000 gives
            // pinnedAdj2 = 75000.
            pinnedAdj1 = Drawing::Helper.FmlaPinTo(0, adj1, 100000);
            pinnedAdj2 = Drawing::Helper.FmlaPinTo(25000, adj2, 75000);
            adj1Remainder = Drawing::Helper.FmlaAddSubtract(100000, 0, pinnedAdj1);
            halfRemainder = Drawing::Helper.FmlaMultiplyDivide(adj1Remainder, 1, 2);
            // The lower limit for adj3 is max(0, pinnedAdj1 - (100000 - pinnedAdj1) / 2), and the
            // upper limit is pinnedAdj1. With pinnedAdj1 = 80000 this gives 80000 - 10000 = 70000,
            // so adj3 is held to 70000..80000. With the default 25000 the limit is max(0, -12500)
            // = 0, so the default adj3 of 12500 passes unchanged.
            adj3Offset = Drawing::Helper.FmlaAddSubtract(pinnedAdj1, 0, halfRemainder);
            minAdj3 = Drawing::Helper.FmlaMaximumValue(0, adj3Offset);
            pinnedAdj3 = Drawing::Helper.FmlaPinTo(minAdj3, adj3, pinnedAdj1);
            // w × pinnedAdj2 / 200000; the default 50000 gives a quarter of w. The band edges sit
            // that far either side of hc, and the inner edges sit a further wd8 inward.
            halfBandWidth = Drawing::Helper.FmlaMultiplyDivide(w, pinnedAdj2, 200000);
            bandLeft = Drawing::Helper.FmlaAddSubtract(hc, 0, halfBandWidth);
            innerLeft = Drawing::Helper.FmlaAddSubtract(bandLeft, wd8, 0);
            // The right-hand edges mirror the left ones by subtracting from r.
            innerRight = Drawing::Helper.FmlaAddSubtract(r, 0, innerLeft);
            bandRight = Drawing::Helper.FmlaAddSubtract(r, 0, bandLeft);
            tailRight = Drawing::Helper.FmlaAddSubtract(r, 0, wd8);
            // h × pinnedAdj3 / 100000, which is h/8 with the default 12500.
            foldHeight = Drawing::Helper.FmlaMultiplyDivide(h, pinnedAdj3, 100000);
            // The drop at x is curveFactor × (x - x²/w) = 4·foldHeight·x·(w - x)/w². It is zero at
            // x = 0 and x = w and equals foldHeight at x = w/2. The next three lines evaluate it
            // at innerLeft.
            curveFactor = Drawing::Helper.FmlaMultiplyDivide(4, foldHeight, w);
            heightTerm = Drawing::Helper.FmlaMultiplyDivide(innerLeft, innerLeft, w);
            // Consumes the first heightTerm value before it is overwritten below; moving this line
            // after the reassignment would change the curve.
            innerCurve = Drawing::Helper.FmlaAddSubtract(innerLeft, 0, heightTerm);
            innerDrop = Drawing::Helper.FmlaMultiplyDivide(curveFactor, innerCurve, 1);
            innerBottom = Drawing::Helper.FmlaAddSubtract(b, 0, innerDrop);
            // The control point at x = innerLeft/2 with drop curveFactor × innerLeft/2 is where
            // the parabola's tangents at x = 0 and x = innerLeft meet. The quadratic Bézier drawn
            // from it therefore follows the same parabola exactly.
            leftControlX = Drawing::Helper.FmlaMultiplyDivide(innerLeft, 1, 2);
            leftControlDrop = Drawing::Helper.FmlaMultiplyDivide(curveFactor, leftControlX, 1);
            bottomControlY = Drawing::Helper.FmlaAddSubtract(b, 0, leftControlDrop);
            rightControlX = Drawing::Helper.FmlaAddSubtract(r, 0, leftControlX);
            // Reassigned to h × pinnedAdj1 / 100000 (h/4 by default). From here on it is used as a
            // height and as a y coordinate.
            heightTerm = Drawing::Helper.FmlaMultiplyDivide(h, pinnedAdj1, 100000);
            // heightTerm - foldHeight, which is h/4 - h/8 = h/8 with the defaults. It cannot go
            // negative because pinnedAdj3 is pinned no higher than pinnedAdj1.
            bandDepth = Drawing::Helper.FmlaAddSubtract(heightTerm, 0, foldHeight);
            // Evaluates the same parabola at bandLeft, then raises the result by bandDepth for the
            // band's top edge.
            bandTerm = Drawing::Helper.FmlaMultiplyDivide(bandLeft, bandLeft, w);
            bandCurve = Drawing::Helper.FmlaAddSubtract(bandLeft, 0, bandTerm);
            bandDrop = Drawing::Helper.FmlaMultiplyDivide(curveFactor, bandCurve, 1);
            bandTopDrop = Drawing::Helper.FmlaAddSubtract(bandDrop, bandDepth, 0);
            bandTopY = Drawing::Helper.FmlaAddSubtract(b, 0, bandTopDrop);
            // Taken together, peakDrop = 2·(foldHeight + bandDepth) - bandTopDrop. A symmetric
            // quadratic Bézier reaches its control-point height averaged with its end height at
            // its midpoint, so the arc between the band tops peaks at a drop of foldHeight +
            // bandDepth.
            peakTerm = Drawing::Helper.FmlaAddSubtract(foldHeight, bandDepth, bandTopDrop);
            peakSum = Drawing::Helper.FmlaAddSubtract(peakTerm, foldHeight, 0);
            peakDrop = Drawing::Helper.FmlaAddSubtract(peakSum, bandDepth, 0);
            topControlY = Drawing::Helper.FmlaAddSubtract(b, 0, peakDrop);
            ribbonTop = Drawing::Helper.FmlaAddSubtract(b, 0, heightTerm);
            // tailY = b - (foldHeight × 14/16 + ribbonTop) / 2; with foldHeight = 16 the first
            // term is 14.
            tailDepth = Drawing::Helper.FmlaMultiplyDivide(foldHeight, 14, 16);
            tailMid = Drawing::Helper.FmlaAddDivide(tailDepth, ribbonTop, 2);
            tailY = Drawing::Helper.FmlaAddSubtract(b, 0, tailMid);
            // The fold-side values add ribbonTop to the bottom-side drops, so the fold curves
            // repeat the bottom curves' shape offset by ribbonTop.
            foldDrop = Drawing::Helper.FmlaAddSubtract(bandDrop, ribbonTop, 0);
            foldBottomY = Drawing::Helper.FmlaAddSubtract(b, 0, foldDrop);
            foldTopDrop = Drawing::Helper.FmlaAddSubtract(bandTopDrop, ribbonTop, 0);
            foldTopY = Drawing::Helper.FmlaAddSubtract(b, 0, foldTopDrop);
            // Same tangent-meeting control point as leftControlX, taken at bandLeft for the outer
            // curves and mirrored about r for the right side.
            outerControlX = Drawing::Helper.FmlaMultiplyDivide(bandLeft, 1, 2);
            outerControlDrop = Drawing::Helper.FmlaMultiplyDivide(curveFactor, outerControlX, 1);
            outerControlSum = Drawing::Helper.FmlaAddSubtract(outerControlDrop, ribbonTop, 0);
            outerControlY = Drawing::Helper.FmlaAddSubtract(b, 0, outerControlSum);
            outerRightControlX = Drawing::Helper.FmlaAddSubtract(r, 0, outerControlX);
            foldControlSum = Drawing::Helper.FmlaAddSubtract(peakDrop, ribbonTop, 0);
            foldControlY = Drawing::Helper.FmlaAddSubtract(b, 0, foldControlSum);
            // Uses the same control-height rule as peakDrop, with heightTerm (= foldHeight +
            // bandDepth) as the target peak drop between the two inner tops.
            innerTopDrop = Drawing::Helper.FmlaAddSubtract(innerDrop, bandDepth, 0);
            innerTopY = Drawing::Helper.FmlaAddSubtract(b, 0, innerTopDrop);
            arcTerm = Drawing::Helper.FmlaAddSubtract(heightTerm, heightTerm, innerTopDrop);
            arcControlY = Drawing::Helper.FmlaAddSubtract(b, 0, arcTerm);
            Media::PathFigure figure;
            global::ShapeGeometry.ShapePath shapePath;
            global::ShapeGeometry.ShapePath[] paths;
            Media::PathGeometry geometry;
            // Handles are built only when the list is empty, which holds after construction. Later
            // calls only move the existing handles.
            if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0) {
               Drawing::AdjustObject handle;
               // Uses the adj1 field (not the pinned value) when the shape's adjust values contain
               // key adj1, and the default 25000 otherwise. adj2 and adj3 below follow the same
               // rule.
               double value = m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1") ? adj1 : 25000; 
               // Handle positions are the computed coordinates divided by 12700. Handle 1 sits at
               // (hc, ribbonTop) with limits 0..100000.
               handle = new global::ShapeGeometry.AdjustHandle3(new global::ShapeGeometry.AdjustPoint(hc / 12700d, ribbonTop / 12700d, false), "Adj1", 0, 100000, value, m_shShape,
                     true);
               handle.DefaultValue = 25000;
               m_shShape.GetGeometry().GetAdjustHandles().Add(handle);
               value =  m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj2") ? adj2 : 50000; 
               // Handle 2 sits at (bandLeft, t) with limits 25000..100000, while the formula above
               // pins adj2 to 25000..75000.
               handle = new global::ShapeGeometry.AdjustHandle2(new global::ShapeGeometry.AdjustPoint(bandLeft / 12700d, t / 12700d, false), "Adj2", 25000, 100000, value, m_shShape,
                     true);
               handle.DefaultValue = 50000;
               m_shShape.GetGeometry().GetAdjustHandles().Add(handle);
               value = m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj3") ? adj3 : 12500; 
               // The adj3 handle's limits are this pass's minAdj3 and pinnedAdj1. The else branch
               // below moves the handles but passes no new limits.
               handle = new global::ShapeGeometry.AdjustHandle3(new global::ShapeGeometry.AdjustPoint(l / 12700d, foldHeight / 12700d, false), "Adj3", minAdj3, pinnedAdj1, value, m_shShape,
                     false);
               handle.DefaultValue = 12500;
               m_shShape.GetGeometry().GetAdjustHandles().Add(handle);
            }
            else {
               // Indices 0, 1 and 2 match the order in which the handles were added, so that order
               // must be kept in both branches.
               m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new global::ShapeGeometry.AdjustPoint(hc / 12700d, ribbonTop / 12700d, false));
               m_shShape.GetGeometry().GetAdjustHandles()[1].AdjustRectangle.Handle.SetPosition(new global::ShapeGeometry.AdjustPoint(bandLeft / 12700d, t / 12700d, false));
               m_shShape.GetGeometry().GetAdjustHandles()[2].AdjustRectangle.Handle.SetPosition(new global::ShapeGeometry.AdjustPoint(l / 12700d, foldHeight / 12700d, false));
            }
            // The stored adjust values are cleared after the handle step; the else branch taken on
            // later calls does not read them.
            m_shShape.GetGeometry().SetAdjustValues(null);
            paths = new global::ShapeGeometry.ShapePath[3];
            
            geometry = new Media::PathGeometry();
            figure = WpfDrawing::DrawHelper.PathBegin();
            figure = WpfDrawing::DrawHelper.PathBegin();
            // Path 0 is one closed figure. It runs from (l, b) along the bottom curve to
            // innerLeft, up to the band top, and over the raised arc to bandRight. It then drops
            // and follows the bottom curve to (r, b), goes up via (tailRight, tailY) to (r,
            // heightTerm), and crosses the fold curves to bandLeft. Finally it comes down via (l,
            // heightTerm) and (wd8, tailY) before Close joins it back to the start.
            shapePath = new global::ShapeGeometry.ShapePath(false, global::ShapeGeometry.PathSegmentKind.Normal);
            WpfDrawing::DrawHelper.MoveTo(figure, l, b, geometry, out figure);
            // ipt2 is the Bézier control point and ipt3 its end point; each QuadBezTo continues
            // from the figure's current point.
            ipt2 = new global::ShapeGeometry.AdjustPoint(leftControlX, bottomControlY, true);
            ipt3 = new global::ShapeGeometry.AdjustPoint(innerLeft, innerBottom, true);
            WpfDrawing::DrawHelper.QuadBezTo(figure, ipt2, ipt3);
            WpfDrawing::DrawHelper.LnTo(figure, bandLeft, bandTopY);
            ipt2 = new global::ShapeGeometry.AdjustPoint(hc, topControlY, true);
            ipt3 = new global::ShapeGeometry.AdjustPoint(bandRight, bandTopY, true);
            WpfDrawing::DrawHelper.QuadBezTo(figure, ipt2, ipt3);
            WpfDrawing::DrawHelper.LnTo(figure, innerRight, innerBottom);
            ipt2 = new global::ShapeGeometry.AdjustPoint(rightControlX, bottomControlY, true);
            ipt3 = new global::ShapeGeometry.AdjustPoint(r, b, true);
            WpfDrawing::DrawHelper.QuadBezTo(figure, ipt2, ipt3);
            WpfDrawing::DrawHelper.LnTo(figure, tailRight, tailY);
            WpfDrawing::DrawHelper.LnTo(figure, r, heightTerm);
            ipt2 = new global::ShapeGeometry.AdjustPoint(outerRightControlX, outerControlY, true);
            ipt3 = new global::ShapeGeometry.AdjustPoint(bandRight, foldBottomY, true);
            WpfDrawing::DrawHelper.QuadBezTo(figure, ipt2, ipt3);
            WpfDrawing::DrawHelper.LnTo(figure, bandRight, foldTopY);
            ipt2 = new global::ShapeGeometry.AdjustPoint(hc, foldControlY, true);
            ipt3 = new global::ShapeGeometry.AdjustPoint(bandLeft, foldTopY, true);
            WpfDrawing::DrawHelper.QuadBezTo(figure, ipt2, ipt3);
            WpfDrawing::DrawHelper.LnTo(figure, bandLeft, foldBottomY);
            ipt2 = new global::ShapeGeometry.AdjustPoint(outerControlX, outerControlY, true);
            ipt3 = new global::ShapeGeometry.AdjustPoint(l, heightTerm, true);
            WpfDrawing::DrawHelper.QuadBezTo(figure, ipt2, ipt3);
            WpfDrawing::DrawHelper.LnTo(figure, wd8, tailY);
            WpfDrawing::DrawHelper.Close(figure);
            geometry.Figures.Add(figure);
            shapePath.PathManager.Add(geometry);
            paths[0] = shapePath;
            geometry = new Media::PathGeometry();
            figure = WpfDrawing::DrawHelper.PathBegin();
            // Path 1 is the region between the raised band arc and the lower inner arc, bounded by
            // vertical lines at innerLeft and innerRight, and uses PathSegmentKind.DarkenLess.
            shapePath = new global::ShapeGeometry.ShapePath(false, global::ShapeGeometry.PathSegmentKind.DarkenLess);
            WpfDrawing::DrawHelper.MoveTo(figure, innerLeft, innerTopY, geometry, out figure);
            WpfDrawing::DrawHelper.LnTo(figure, innerLeft, innerBottom);
            WpfDrawing::DrawHelper.LnTo(figure, bandLeft, bandTopY);
            ipt2 = new global::ShapeGeometry.AdjustPoint(hc, topControlY, true);
            ipt3 = new global::ShapeGeometry.AdjustPoint(bandRight, bandTopY, true);
            WpfDrawing::DrawHelper.QuadBezTo(figure, ipt2, ipt3);
            WpfDrawing::DrawHelper.LnTo(figure, innerRight, innerBottom);
            WpfDrawing::DrawHelper.LnTo(figure, innerRight, innerTopY);
            // Control height arcControlY makes this arc peak at a drop of heightTerm midway
            // between the inner edges.
            ipt2 = new global::ShapeGeometry.AdjustPoint(hc, arcControlY, true);
            ipt3 = new global::ShapeGeometry.AdjustPoint(innerLeft, innerTopY, true);
            WpfDrawing::DrawHelper.QuadBezTo(figure, ipt2, ipt3);
            WpfDrawing::DrawHelper.Close(figure);
            geometry.Figures.Add(figure);
            shapePath.PathManager.Add(geometry);
            paths[1] = shapePath;
            geometry = new Media::PathGeometry();
            figure = WpfDrawing::DrawHelper.PathBegin();
            // Path 2 visits the same points as path 0 in reverse order and closes. It then adds
            // four open two-point lines at bandLeft, bandRight, innerLeft and innerRight, each
            // joining a band height to a fold or inner-top height.
            shapePath = new global::ShapeGeometry.ShapePath(true, global::ShapeGeometry.PathSegmentKind.None);
            WpfDrawing::DrawHelper.MoveTo(figure, l, b, geometry, out figure);
            WpfDrawing::DrawHelper.LnTo(figure, wd8, tailY);
            WpfDrawing::DrawHelper.LnTo(figure, l, heightTerm);
            ipt2 = new global::ShapeGeometry.AdjustPoint(outerControlX, outerControlY, true);
            ipt3 = new global::ShapeGeometry.AdjustPoint(bandLeft, foldBottomY, true);
            WpfDrawing::DrawHelper.QuadBezTo(figure, ipt2, ipt3);
            WpfDrawing::DrawHelper.LnTo(figure, bandLeft, foldTopY);
            ipt2 = new global::ShapeGeometry.AdjustPoint(hc, foldControlY, true);
            ipt3 = new global::ShapeGeometry.AdjustPoint(bandRight, foldTopY, true);
            WpfDrawing::DrawHelper.QuadBezTo(figure, ipt2, ipt3);
            WpfDrawing::DrawHelper.LnTo(figure, bandRight, foldBottomY);
            ipt2 = new global::ShapeGeometry.AdjustPoint(outerRightControlX, outerControlY, true);
            ipt3 = new global::ShapeGeometry.AdjustPoint(r, heightTerm, true);
            WpfDrawing::DrawHelper.QuadBezTo(figure, ipt2, ipt3);
            WpfDrawing::DrawHelper.LnTo(figure, tailRight, tailY);
            WpfDrawing::DrawHelper.LnTo(figure, r, b);
            ipt2 = new global::ShapeGeometry.AdjustPoint(rightControlX, bottomControlY, true);
            ipt3 = new global::ShapeGeometry.AdjustPoint(innerRight, innerBottom, true);
            WpfDrawing::DrawHelper.QuadBezTo(figure, ipt2, ipt3);
            WpfDrawing::DrawHelper.LnTo(figure, bandRight, bandTopY);
            ipt2 = new global::ShapeGeometry.AdjustPoint(hc, topControlY, true);
            ipt3 = new global::ShapeGeometry.AdjustPoint(bandLeft, bandTopY, true);
            WpfDrawing::DrawHelper.QuadBezTo(figure, ipt2, ipt3);
            WpfDrawing::DrawHelper.LnTo(figure, innerLeft, innerBottom);
            ipt2 = new global::ShapeGeometry.AdjustPoint(leftControlX, bottomControlY, true);
            ipt3 = new global::ShapeGeometry.AdjustPoint(l, b, true);
            WpfDrawing::DrawHelper.QuadBezTo(figure, ipt2, ipt3);
            WpfDrawing::DrawHelper.Close(figure);
            // Each MoveTo receives geometry and hands back the figure that the following LnTo
            // extends.
            WpfDrawing::DrawHelper.MoveTo(figure, bandLeft, bandTopY, geometry, out figure);
            WpfDrawing::DrawHelper.LnTo(figure, bandLeft, foldBottomY);
            WpfDrawing::DrawHelper.MoveTo(figure, bandRight, foldBottomY, geometry, out figure);
            WpfDrawing::DrawHelper.LnTo(figure, bandRight, bandTopY);
            WpfDrawing::DrawHelper.MoveTo(figure, innerLeft, innerTopY, geometry, out figure);
            WpfDrawing::DrawHelper.LnTo(figure, innerLeft, innerBottom);
            WpfDrawing::DrawHelper.MoveTo(figure, innerRight, innerBottom, geometry, out figure);
            WpfDrawing::DrawHelper.LnTo(figure, innerRight, innerTopY);
            // Only the figure current at this point is added here explicitly.
            geometry.Figures.Add(figure);
            shapePath.PathManager.Add(geometry);
            paths[2] = shapePath;
            // All three slots are filled before the array is passed to SetPaths.
            m_shShape.GetGeometry().SetPaths(paths);
         }
      }
   }
namespace PresetShapes {
   using System.Collections.Generic;
   using Media = System.Windows.Media;
   using Drawing = NorvoZo.Drawing;
   using WpfDrawing = NorvoZo.WPF.Drawing;

      /// <summary>
      /// Closed outline with rounded corners whose radius is ssd6.
      /// </summary>
      class RoundedRectangle : Drawing::ShapeObject {
         private double cornerRight;
         private double cornerBottom;
         private double insetOffset;
         private double insetRight;
         private double insetBottom;

         public RoundedRectangle(NorvoZo.Drawing.Shape shape) {
            m_shShape = shape;
            m_shShape.GetGeometry().GetAdjustHandles().Clear();
         }

         internal override void CreateGraphicsPaths() {
            CreateBaseVariables(m_shShape);
            // The straight edges stop ssd6 short of r and b so each corner arc can fill the gap.
            cornerRight = Drawing::Helper.FmlaAddSubtract(r, 0, ssd6);
            cornerBottom = Drawing::Helper.FmlaAddSubtract(b, 0, ssd6);
            // ssd6 × 29289 / 100000; insetRight and insetBottom are derived from it.
            insetOffset = Drawing::Helper.FmlaMultiplyDivide(ssd6, 29289, 100000);
            insetRight = Drawing::Helper.FmlaAddSubtract(r, 0, insetOffset);
            insetBottom = Drawing::Helper.FmlaAddSubtract(b, 0, insetOffset);
            global::ShapeGeometry.AdjustPoint point;
            Media::PathFigure figure;
            global::ShapeGeometry.ShapePath shapePath;
            global::ShapeGeometry.ShapePath[] paths;
            Media::PathGeometry geometry;
            paths = new global::ShapeGeometry.ShapePath[1];
            geometry = new Media::PathGeometry();
            figure = WpfDrawing::DrawHelper.PathBegin();
            figure = WpfDrawing::DrawHelper.PathBegin();
            shapePath = new global::ShapeGeometry.ShapePath(true, global::ShapeGeometry.PathSegmentKind.Normal);
            // Each DrawHelper call returns the figure's new end point, and the next ArcTo starts
            // from it. Reordering these calls would move where the arcs begin.
            point = WpfDrawing::DrawHelper.MoveTo(figure, l, ssd6, geometry, out figure);
            // Every arc has radii ssd6 and ssd6 and a sweep of cd4. Only the start angle changes:
            // cd2, _3cd4, 0 and cd4 in turn.
            point = WpfDrawing::DrawHelper.ArcTo(figure, ssd6, ssd6, cd2, cd4, point);
            point = WpfDrawing::DrawHelper.LnTo(figure, cornerRight, t);
            point = WpfDrawing::DrawHelper.ArcTo(figure, ssd6, ssd6, _3cd4, cd4, point);
            point = WpfDrawing::DrawHelper.LnTo(figure, r, cornerBottom);
            point = WpfDrawing::DrawHelper.ArcTo(figure, ssd6, ssd6, 0, cd4, point);
            point = WpfDrawing::DrawHelper.LnTo(figure, ssd6, b);
            point = WpfDrawing::DrawHelper.ArcTo(figure, ssd6, ssd6, cd4, cd4, point);
            WpfDrawing::DrawHelper.Close(figure);
            geometry.Figures.Add(figure);
            shapePath.PathManager.Add(geometry);
            paths[0] = shapePath;
            m_shShape.GetGeometry().SetPaths(paths);
         }
      }
   }
namespace PresetShapes {
   using System.Collections.Generic;
   using Media = System.Windows.Media;
   using Drawing = NorvoZo.Drawing;
   using WpfDrawing = NorvoZo.WPF.Drawing;

      /// <summary>
      /// Self-crossing outline scaled to the shape's size.
      /// </summary>
      class Bowtie : Drawing::ShapeObject {
         private double threeQuarterWidth;
         private double threeQuarterHeight;

         public Bowtie(NorvoZo.Drawing.Shape shape) {
            m_shShape = shape;
            m_shShape.GetGeometry().GetAdjustHandles().Clear();
         }

         internal override void CreateGraphicsPaths() {
            CreateBaseVariables(m_shShape);
            threeQuarterWidth = Drawing::Helper.FmlaMultiplyDivide(w, 3, 4);
            threeQuarterHeight = Drawing::Helper.FmlaMultiplyDivide(h, 3, 4);
            Media::PathFigure figure;
            global::ShapeGeometry.ShapePath shapePath;
            global::ShapeGeometry.ShapePath[] paths;
            Media::PathGeometry geometry;
            paths = new global::ShapeGeometry.ShapePath[1];
            geometry = new Media::PathGeometry();
            figure = WpfDrawing::DrawHelper.PathBegin();
            figure = WpfDrawing::DrawHelper.PathBegin();
            shapePath = new global::ShapeGeometry.ShapePath(true, global::ShapeGeometry.PathSegmentKind.Normal);
            // The points are laid out in a fixed 0..25400 square. Going (0,0), (25400,0),
            // (12700,12700), (25400,25400), (0,25400) and back through the centre, the path forms
            // two triangles that meet at (12700,12700).
            WpfDrawing::DrawHelper.MoveTo(figure, 0, 0, geometry, out figure);
            WpfDrawing::DrawHelper.LnTo(figure, 25400, 0);
            WpfDrawing::DrawHelper.LnTo(figure, 12700, 12700);
            WpfDrawing::DrawHelper.LnTo(figure, 25400, 25400);
            WpfDrawing::DrawHelper.LnTo(figure, 0, 25400);
            WpfDrawing::DrawHelper.LnTo(figure, 12700, 12700);
            WpfDrawing::DrawHelper.Close(figure);
            geometry.Figures.Add(figure);
            // Scales the fixed square to w by h; with w = 50800 the x factor is 2, so 25400 maps
            // to 50800.
            geometry.Transform = new Media::ScaleTransform(w / 25400, h / 25400);
            shapePath.PathManager.Add(geometry);
            paths[0] = shapePath;
            m_shShape.GetGeometry().SetPaths(paths);
         }
      }
   }
namespace PresetShapes {
   using System.Collections.Generic;
   using Media = System.Windows.Media;
   using Drawing = NorvoZo.Drawing;
   using WpfDrawing = NorvoZo.WPF.Drawing;

      /// <summary>
      /// Closed outline made of four elliptical arcs with radii wd2 and hd2.
      /// </summary>
      class Ellipse : Drawing::ShapeObject {
         private double insetX;
         private double insetY;
         private double insetLeft;
         private double insetRight;
         private double insetTop;
         private double insetBottom;

         public Ellipse(NorvoZo.Drawing.Shape shape) {
            m_shShape = shape;
            m_shShape.GetGeometry().GetAdjustHandles().Clear();
         }

         internal override void CreateGraphicsPaths() {
            CreateBaseVariables(m_shShape);
            // Computes insets with FmlaCosine and FmlaSine on wd2 and hd2; the figure below does
            // not read them.
            insetX = Drawing::Helper.FmlaCosine(wd2, 2700000);
            insetY = Drawing::Helper.FmlaSine(hd2, 2700000);
            insetLeft = Drawing::Helper.FmlaAddSubtract(hc, 0, insetX);
            insetRight = Drawing::Helper.FmlaAddSubtract(hc, insetX, 0);
            insetTop = Drawing::Helper.FmlaAddSubtract(vc, 0, insetY);
            insetBottom = Drawing::Helper.FmlaAddSubtract(vc, insetY, 0);
            global::ShapeGeometry.AdjustPoint point;
            Media::PathFigure figure;
            global::ShapeGeometry.ShapePath shapePath;
            global::ShapeGeometry.ShapePath[] paths;
            Media::PathGeometry geometry;
            paths = new global::ShapeGeometry.ShapePath[1];
            geometry = new Media::PathGeometry();
            figure = WpfDrawing::DrawHelper.PathBegin();
            figure = WpfDrawing::DrawHelper.PathBegin();
            shapePath = new global::ShapeGeometry.ShapePath(true, global::ShapeGeometry.PathSegmentKind.Normal);
            // The figure starts at (l, vc). Each arc sweeps cd4, starting at cd2, _3cd4, 0 and cd4
            // in turn, and begins at the point the previous call returned.
            point = WpfDrawing::DrawHelper.MoveTo(figure, l, vc, geometry, out figure);
            point = WpfDrawing::DrawHelper.ArcTo(figure, wd2, hd2, cd2, cd4, point);
            point = WpfDrawing::DrawHelper.ArcTo(figure, wd2, hd2, _3cd4, cd4, point);
            point = WpfDrawing::DrawHelper.ArcTo(figure, wd2, hd2, 0, cd4, point);
            point = WpfDrawing::DrawHelper.ArcTo(figure, wd2, hd2, cd4, cd4, point);
            WpfDrawing::DrawHelper.Close(figure);
            geometry.Figures.Add(figure);
            shapePath.PathManager.Add(geometry);
            paths[0] = shapePath;
            m_shShape.GetGeometry().SetPaths(paths);
         }
      }
   }
namespace PresetShapes {
   using System.Collections.Generic;
   using Media = System.Windows.Media;
   using Drawing = NorvoZo.Drawing;
   using WpfDrawing = NorvoZo.WPF.Drawing;

      /// <summary>
      /// Four-sided outline scaled to the shape's size.
      /// </summary>
      class Diamond : Drawing::ShapeObject {
         private double threeQuarterWidth;
         private double threeQuarterHeight;

         public Diamond(NorvoZo.Drawing.Shape shape) {
            m_shShape = shape;
            m_shShape.GetGeometry().GetAdjustHandles().Clear();
         }

         internal override void CreateGraphicsPaths() {
            CreateBaseVariables(m_shShape);
            threeQuarterWidth = Drawing::Helper.FmlaMultiplyDivide(w, 3, 4);
            threeQuarterHeight = Drawing::Helper.FmlaMultiplyDivide(h, 3, 4);
            Media::PathFigure figure;
            global::ShapeGeometry.ShapePath shapePath;
            global::ShapeGeometry.ShapePath[] paths;
            Media::PathGeometry geometry;
            paths = new global::ShapeGeometry.ShapePath[1];
            geometry = new Media::PathGeometry();
            figure = WpfDrawing::DrawHelper.PathBegin();
            figure = WpfDrawing::DrawHelper.PathBegin();
            shapePath = new global::ShapeGeometry.ShapePath(true, global::ShapeGeometry.PathSegmentKind.Normal);
            // The vertices are the midpoints of the sides of a fixed 0..25400 square: (0,12700),
            // (12700,0), (25400,12700) and (12700,25400).
            WpfDrawing::DrawHelper.MoveTo(figure, 0, 12700, geometry, out figure);
            WpfDrawing::DrawHelper.LnTo(figure, 12700, 0);
            WpfDrawing::DrawHelper.LnTo(figure, 25400, 12700);
            WpfDrawing::DrawHelper.LnTo(figure, 12700, 25400);
            WpfDrawing::DrawHelper.Close(figure);
            geometry.Figures.Add(figure);
            // Same scaling as Bowtie: w / 25400 horizontally and h / 25400 vertically.
            geometry.Transform = new Media::ScaleTransform(w / 25400, h / 25400);
            shapePath.PathManager.Add(geometry);
            paths[0] = shapePath;
            m_shShape.GetGeometry().SetPaths(paths);
         }
      }
   }
namespace PresetShapes {
   using System.Collections.Generic;
   using Media = System.Windows.Media;
   using Drawing = NorvoZo.Drawing;
   using WpfDrawing = NorvoZo.WPF.Drawing;

      /// <summary>
      /// Closed outline made of straight edges on the left and one elliptical arc on the right.
      /// </summary>
      class Chord : Drawing::ShapeObject {
         private double insetX;
         private double insetY;
         private double insetRight;
         private double insetTop;
         private double insetBottom;

         public Chord(NorvoZo.Drawing.Shape shape) {
            m_shShape = shape;
            m_shShape.GetGeometry().GetAdjustHandles().Clear();
         }

         internal override void CreateGraphicsPaths() {
            CreateBaseVariables(m_shShape);
            insetX = Drawing::Helper.FmlaCosine(wd2, 2700000);
            insetY = Drawing::Helper.FmlaSine(hd2, 2700000);
            insetRight = Drawing::Helper.FmlaAddSubtract(hc, insetX, 0);
            insetTop = Drawing::Helper.FmlaAddSubtract(vc, 0, insetY);
            insetBottom = Drawing::Helper.FmlaAddSubtract(vc, insetY, 0);
            global::ShapeGeometry.AdjustPoint point;
            Media::PathFigure figure;
            global::ShapeGeometry.ShapePath shapePath;
            global::ShapeGeometry.ShapePath[] paths;
            Media::PathGeometry geometry;
            paths = new global::ShapeGeometry.ShapePath[1];
            geometry = new Media::PathGeometry();
            figure = WpfDrawing::DrawHelper.PathBegin();
            figure = WpfDrawing::DrawHelper.PathBegin();
            shapePath = new global::ShapeGeometry.ShapePath(true, global::ShapeGeometry.PathSegmentKind.Normal);
            // Starts at (l, t) and runs along the top to hc, where the arc begins.
            point = WpfDrawing::DrawHelper.MoveTo(figure, l, t, geometry, out figure);
            point = WpfDrawing::DrawHelper.LnTo(figure, hc, t);
            // One arc with radii wd2 and hd2, starting angle _3cd4 and sweep cd2. A line from its
            // end to (l, b) and Close then complete the figure.
            point = WpfDrawing::DrawHelper.ArcTo(figure, wd2, hd2, _3cd4, cd2, point);
            point = WpfDrawing::DrawHelper.LnTo(figure, l, b);
            WpfDrawing::DrawHelper.Close(figure);
            geometry.Figures.Add(figure);
            shapePath.PathManager.Add(geometry);
            paths[0] = shapePath;
            m_shShape.GetGeometry().SetPaths(paths);
         }
      }
   }
