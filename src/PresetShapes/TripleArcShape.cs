/*
 * Builds the outline of a curved arrow whose body is drawn with arcs sized by radius and h, and
 * whose head ends at the bottom edge. CreateGraphicsPaths derives a chain of guide values from the
 * three adjust values, creates or moves three drag handles from those guides, clears the stored
 * adjust values, and stores three paths: a filled body, a shaded inner fold and an outline. The
 * constructor must run first, because it sets the adjust defaults and empties the handle list that
 * CreateGraphicsPaths checks.
 */
using NorvoZo.Drawing;
using System.Windows.Media;

using DrawHelper = NorvoZo.WPF.Drawing.DrawHelper;

namespace PresetShapes
{
  internal class TripleArcShape: ShapeObject
  {
    /// <summary>
    /// Guide values recomputed in declaration order on every CreateGraphicsPaths call, because each
    /// may read earlier ones; several also position the drag handles.
    /// </summary>
    double maxAdj2, pinnedAdj2, pinnedAdj1, thickness, arrowWidth, quarterSum, radius, diameter, diameterSquared, thicknessSquared, radiusDifference, radiusRoot, headDepth, maxAdj3, pinnedAdj3, arrowLength, innerEdge, sizeSquared, arrowLengthSquared, sizeDifference, sizeRoot, arrowOffset, headNear, headFar, headOverhang, halfOverhang, headOuterNear, headOuterFar, halfArrowWidth, headTip, headBase, sweepAngle, negativeSweepAngle, innerArcEnd, innerArcMid, halfThickness, innerAngle, startAngle, innerStartAngle, innerSweepAngle, outerSweepAngle;

    /// <summary>
    /// Clearing the handles lets the first CreateGraphicsPaths call create them. The literal
    /// defaults equal the DefaultValue set on each handle.
    /// </summary>
    public TripleArcShape(Shape shShape)
    {
      m_shShape = shShape;
      m_shShape.GetGeometry().GetAdjustHandles().Clear();

      adj1 = Helper.FmlaLiteralValue(25000);
      adj2 = Helper.FmlaLiteralValue(50000);
      adj3 = Helper.FmlaLiteralValue(25000);

      SetLoadedAvLstValues(m_shShape);
    }

    /// <summary>
    /// Gives value only while the geometry still holds a stored adjust entry named key, else
    /// defaultValue. After CreateGraphicsPaths clears the stored values, this always yields the
    /// default.
    /// </summary>
    private double LoadedValue(string key, double value, double defaultValue)
    {
      var loaded = m_shShape.GetGeometry().GetAdjustValues();
      return loaded != null && loaded.ContainsKey(key) ? value : defaultValue;
    }

    internal override void CreateGraphicsPaths()
    {
      CreateBaseVariables(m_shShape);

      // maxAdj2 scales with w, and adj2 is pinned to [0, maxAdj2]. adj1 is pinned to the fixed
      // range [0, 100000]. Example with w = ss = 160: maxAdj2 = 50000, so the defaults 50000 and
      // 25000 stay.
      maxAdj2 =            Helper.FmlaMultiplyDivide(50000, w, ss);
      pinnedAdj2 =         Helper.FmlaPinTo(0, adj2, maxAdj2);
      pinnedAdj1 =         Helper.FmlaPinTo(0, adj1, 100000);
      thickness =          Helper.FmlaMultiplyDivide(ss, pinnedAdj1, 100000);
      arrowWidth =         Helper.FmlaMultiplyDivide(ss, pinnedAdj2, 100000);
      quarterSum =         Helper.FmlaAddDivide(thickness, arrowWidth, 4);
      // Continuing the example: thickness = 40 and arrowWidth = 80, so quarterSum = (40 + 80) / 4
      // = 30 and radius = 80 − 30 = 50. innerEdge = radius + thickness = 90.
      radius =             Helper.FmlaAddSubtract(wd2, 0, quarterSum);
      diameter =           Helper.FmlaMultiplyDivide(radius, 2, 1);
      diameterSquared =    Helper.FmlaMultiplyDivide(diameter, diameter, 1);
      thicknessSquared =   Helper.FmlaMultiplyDivide(thickness, thickness, 1);
      radiusDifference =   Helper.FmlaAddSubtract(diameterSquared, 0, thicknessSquared);
      radiusRoot =         Helper.FmlaSquareRoot(radiusDifference);
      // With h = 320: sqrt(100² − 40²) ≈ 91.65, so headDepth ≈ 91.65 × 320 / 100 ≈ 293.3. maxAdj3
      // bounds adj3 by that depth, and the default gives arrowLength = 40.
      headDepth =          Helper.FmlaMultiplyDivide(radiusRoot, h, diameter);
      maxAdj3 =            Helper.FmlaMultiplyDivide(100000, headDepth, ss);
      pinnedAdj3 =         Helper.FmlaPinTo(0, adj3, maxAdj3);
      arrowLength =        Helper.FmlaMultiplyDivide(ss, pinnedAdj3, 100000);
      innerEdge =          Helper.FmlaAddSubtract(radius, thickness, 0);
      sizeSquared =        Helper.FmlaMultiplyDivide(h, h, 1);
      arrowLengthSquared = Helper.FmlaMultiplyDivide(arrowLength, arrowLength, 1);
      sizeDifference =     Helper.FmlaAddSubtract(sizeSquared, 0, arrowLengthSquared);
      sizeRoot =           Helper.FmlaSquareRoot(sizeDifference);
      // In the example, sqrt(320² − 40²) ≈ 317.5, so arrowOffset ≈ 317.5 × 50 / 320 ≈ 49.6. That
      // makes headNear ≈ 99.6 and headFar ≈ 139.6. The half overhang of 20 moves these to
      // headOuterNear ≈ 79.6 and headOuterFar ≈ 159.6.
      arrowOffset =        Helper.FmlaMultiplyDivide(sizeRoot, radius, h);
      headNear =           Helper.FmlaAddSubtract(radius, arrowOffset, 0);
      headFar =            Helper.FmlaAddSubtract(innerEdge, arrowOffset, 0);
      headOverhang =       Helper.FmlaAddSubtract(arrowWidth, 0, thickness);
      halfOverhang =       Helper.FmlaMultiplyDivide(headOverhang, 1, 2);
      headOuterNear =      Helper.FmlaAddSubtract(headNear, 0, halfOverhang);
      headOuterFar =       Helper.FmlaAddSubtract(headFar, halfOverhang, 0);
      halfArrowWidth =     Helper.FmlaMultiplyDivide(arrowWidth, 1, 2);
      // headTip is half the head width in from the right edge; with r = 160 that is 120, close to
      // midway between the outer corners. headBase is arrowLength above the bottom edge.
      headTip =            Helper.FmlaAddSubtract(r, 0, halfArrowWidth);
      headBase =           Helper.FmlaAddSubtract(b, 0, arrowLength);
      sweepAngle =         Helper.FmlaArcTan(arrowLength, arrowOffset);
      negativeSweepAngle = Helper.FmlaAddSubtract(0, 0, sweepAngle);
      innerArcEnd =        Helper.FmlaAddSubtract(b, 0, headDepth);
      innerArcMid =        Helper.FmlaAddDivide(radius, innerEdge, 2);
      halfThickness =      Helper.FmlaMultiplyDivide(thickness, 1, 2);
      innerAngle =         Helper.FmlaArcTan(headDepth, halfThickness);
      // startAngle and innerStartAngle offset _3cd4 by sweepAngle and innerAngle. The fold arcs
      // sweep by innerAngle − cd4 and then by cd4 + innerAngle.
      startAngle =         Helper.FmlaAddSubtract(_3cd4, sweepAngle, 0);
      innerStartAngle =    Helper.FmlaAddSubtract(_3cd4, 0, innerAngle);
      innerSweepAngle =    Helper.FmlaAddSubtract(innerAngle, 0, cd4);
      outerSweepAngle =    Helper.FmlaAddSubtract(cd4, innerAngle, 0);

      // The three handles are appended in the order Adj1, Adj2, Adj3. The else branch below relies
      // on that order when it indexes 0, 1 and 2.
      if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
      {
        AdjustObject handle;

        handle = new ShapeGeometry.AdjustHandle2(new ShapeGeometry.AdjustPoint(headFar / 12700, headBase / 12700, false),
          "Adj1", 0, adj2, LoadedValue("adj1", adj1, 25000), m_shShape, false);
        handle.DefaultValue = 25000;
        m_shShape.GetGeometry().GetAdjustHandles().Add(handle);

        handle = new ShapeGeometry.AdjustHandle2(new ShapeGeometry.AdjustPoint(headOuterNear / 12700, b / 12700, false),
          "Adj2", 0, maxAdj2, LoadedValue("adj2", adj2, 50000), m_shShape, true);
        handle.DefaultValue = 50000;
        m_shShape.GetGeometry().GetAdjustHandles().Add(handle);

        handle = new ShapeGeometry.AdjustHandle3(new ShapeGeometry.AdjustPoint(r / 12700, headBase / 12700, false),
          "Adj3", 0, maxAdj3, LoadedValue("adj3", adj3, 25000), m_shShape, true);
        handle.DefaultValue = 25000;
        m_shShape.GetGeometry().GetAdjustHandles().Add(handle);
      }
      else
      {
        // Moves the existing handles to the same guide positions used when they were created, so
        // they track a resized shape.
        m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(headFar / 12700, headBase / 12700, false));
        m_shShape.GetGeometry().GetAdjustHandles()[1].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(headOuterNear / 12700, b / 12700, false));
        m_shShape.GetGeometry().GetAdjustHandles()[2].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(r / 12700, headBase / 12700, false));
      }

      // Must follow handle creation, since LoadedValue needs the stored adjust values to seed each
      // handle.
      m_shShape.GetGeometry().SetAdjustValues(null);

      var gpSet = new ShapeGeometry.ShapePath[3];

      PathGeometry pg = new PathGeometry();
      PathFigure pf = DrawHelper.PathBegin();

      var gp = new ShapeGeometry.ShapePath(false, ShapeGeometry.PathSegmentKind.Normal);

      // The body figure starts at the head tip on the bottom edge, goes out to the near corners,
      // arcs up to innerEdge at the top, arcs back, and ends at the far outer corner. Close then
      // joins it to the tip.
      ShapeGeometry.AdjustPoint p1 = DrawHelper.MoveTo(pf, headTip, b, pg, out pf);
      p1 = DrawHelper.LnTo(pf, headOuterNear, headBase);
      p1 = DrawHelper.LnTo(pf, headNear, headBase);
      p1 = DrawHelper.ArcTo(pf, radius, h, startAngle, negativeSweepAngle, p1);
      p1 = DrawHelper.LnTo(pf, innerEdge, t);
      p1 = DrawHelper.ArcTo(pf, radius, h, _3cd4, sweepAngle, p1);
      p1 = DrawHelper.LnTo(pf, headOuterFar, headBase);

      DrawHelper.Close(pf);

      pg.Figures.Add(pf);
      gp.PathManager.Add(pg);

      gpSet[0] = gp;

      // inner fold
      pg = new PathGeometry();
      pf = DrawHelper.PathBegin();

      // The second path uses DarkenLess to shade the fold, which starts at the inner arc point
      // innerArcMid, innerArcEnd.
      gp = new ShapeGeometry.ShapePath(false, ShapeGeometry.PathSegmentKind.DarkenLess);

      ShapeGeometry.AdjustPoint p2 = DrawHelper.MoveTo(pf, innerArcMid, innerArcEnd, pg, out pf);
      p2 = DrawHelper.ArcTo(pf, radius, h, innerStartAngle, innerSweepAngle, p2);
      p2 = DrawHelper.LnTo(pf, l, b);
      // Starting at cd2 from the bottom-left corner, this sweep of cd4 + innerAngle brings the
      // fold back toward its start.
      p2 = DrawHelper.ArcTo(pf, radius, h, cd2, outerSweepAngle, p2);

      DrawHelper.Close(pf);

      pg.Figures.Add(pf);
      gp.PathManager.Add(pg);

      gpSet[1] = gp;

      // outline
      pg = new PathGeometry();
      pf = DrawHelper.PathBegin();

      // Only the outline uses true as the first argument and PathSegmentKind.None. It retraces the
      // fold, then the body, and ends on the body's first arc.
      gp = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.None);

      ShapeGeometry.AdjustPoint pt = DrawHelper.MoveTo(pf, innerArcMid, innerArcEnd, pg, out pf);
      pt = DrawHelper.ArcTo(pf, radius, h, innerStartAngle, innerSweepAngle, pt);
      pt = DrawHelper.LnTo(pf, l, b);
      // Unlike the fold, which sweeps by outerSweepAngle here, the outline sweeps a plain cd4 so
      // that it reaches the top at innerEdge.
      pt = DrawHelper.ArcTo(pf, radius, h, cd2, cd4, pt);
      pt = DrawHelper.LnTo(pf, innerEdge, t);
      pt = DrawHelper.ArcTo(pf, radius, h, _3cd4, sweepAngle, pt);
      pt = DrawHelper.LnTo(pf, headOuterFar, headBase);
      pt = DrawHelper.LnTo(pf, headTip, b);
      pt = DrawHelper.LnTo(pf, headOuterNear, headBase);
      pt = DrawHelper.LnTo(pf, headNear, headBase);
      pt = DrawHelper.ArcTo(pf, radius, h, startAngle, negativeSweepAngle, pt);

      // This figure is never passed to DrawHelper.Close, so the outline ends where its last arc
      // stops.
      pg.Figures.Add(pf);
      gp.PathManager.Add(pg);

      gpSet[2] = gp;

      // The three paths stay in the order body, fold, outline when handed to the geometry.
      m_shShape.GetGeometry().SetPaths(gpSet);
    }
  }
}
