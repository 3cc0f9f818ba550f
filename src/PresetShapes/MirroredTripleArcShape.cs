/*
 * Builds the outline of a curved arrow whose body is drawn with arcs sized by w and radius, and
 * whose head ends at the left edge. CreateGraphicsPaths turns the three adjust values into a chain
 * of guide values, creates or moves three drag handles from those guides, clears the stored adjust
 * values, and stores three paths on the geometry: a filled body, a shaded inner fold and an
 * outline. The constructor has to run first, because it sets the adjust defaults and empties the
 * handle list that CreateGraphicsPaths checks.
 */
using NorvoZo.Drawing;
using System.Windows.Media;

using DrawHelper = NorvoZo.WPF.Drawing.DrawHelper;

namespace PresetShapes
{
  internal class MirroredTripleArcShape: ShapeObject
  {
    /// <summary>
    /// Guide values recomputed on every CreateGraphicsPaths call, in declaration order, because
    /// each one may read earlier ones; several also position the drag handles.
    /// </summary>
    double maxAdj2, pinnedAdj2, pinnedAdj1, thickness, arrowWidth, quarterSum, radius, diameter, diameterSquared, thicknessSquared, radiusDifference, radiusRoot, headDepth, maxAdj3, pinnedAdj3, arrowLength, innerEdge, sizeSquared, arrowLengthSquared, sizeDifference, sizeRoot, arrowOffset, headNear, headFar, headOverhang, halfOverhang, headOuterNear, headOuterFar, halfArrowWidth, headTip, headBase, sweepAngle, negativeSweepAngle, innerArcEnd, innerArcMid, halfThickness, innerAngle, backSweepAngle, frontSweepAngle, negativeInnerAngle;

    /// <summary>
    /// Clearing the handle list makes the first CreateGraphicsPaths call build fresh handles
    /// instead of moving old ones. The literal defaults here match the DefaultValue given to each
    /// handle later.
    /// </summary>
    public MirroredTripleArcShape(Shape shShape)
    {
      m_shShape = shShape;
      m_shShape.GetGeometry().GetAdjustHandles().Clear();

      adj1 = Helper.FmlaLiteralValue(25000);
      adj2 = Helper.FmlaLiteralValue(50000);
      adj3 = Helper.FmlaLiteralValue(25000);

      SetLoadedAvLstValues(m_shShape);
    }

    /// <summary>
    /// Returns value only when the geometry still holds a stored adjust entry under key; otherwise
    /// it returns defaultValue. Once CreateGraphicsPaths has cleared the stored values, every later
    /// call returns the default.
    /// </summary>
    private double LoadedValue(string key, double value, double defaultValue)
    {
      var loaded = m_shShape.GetGeometry().GetAdjustValues();
      return loaded != null && loaded.ContainsKey(key) ? value : defaultValue;
    }

    internal override void CreateGraphicsPaths()
    {
      CreateBaseVariables(m_shShape);

      // adj2 is pinned to [0, maxAdj2], and adj1 is pinned to [0, pinnedAdj2], so the shaft
      // thickness can never exceed the head width. Example with h = ss = 160: maxAdj2 = 50000, so
      // the default adj2 of 50000 stays, and adj1 = 25000 also stays.
      maxAdj2 =            Helper.FmlaMultiplyDivide(50000, h, ss);
      pinnedAdj2 =         Helper.FmlaPinTo(0, adj2, maxAdj2);
      pinnedAdj1 =         Helper.FmlaPinTo(0, adj1, pinnedAdj2);
      thickness =          Helper.FmlaMultiplyDivide(ss, pinnedAdj1, 100000);
      arrowWidth =         Helper.FmlaMultiplyDivide(ss, pinnedAdj2, 100000);
      quarterSum =         Helper.FmlaAddDivide(thickness, arrowWidth, 4);
      // Continuing the example: thickness = 160 × 25000 / 100000 = 40 and arrowWidth = 80. That
      // gives quarterSum = (40 + 80) / 4 = 30, so radius = 80 − 30 = 50.
      radius =             Helper.FmlaAddSubtract(hd2, 0, quarterSum);
      diameter =           Helper.FmlaMultiplyDivide(radius, 2, 1);
      diameterSquared =    Helper.FmlaMultiplyDivide(diameter, diameter, 1);
      thicknessSquared =   Helper.FmlaMultiplyDivide(thickness, thickness, 1);
      radiusDifference =   Helper.FmlaAddSubtract(diameterSquared, 0, thicknessSquared);
      radiusRoot =         Helper.FmlaSquareRoot(radiusDifference);
      // headDepth scales the chord root by w over diameter. With w = 320: sqrt(100² − 40²) ≈
      // 91.65, and 91.65 × 320 / 100 ≈ 293.3. maxAdj3 then caps adj3, so arrowLength stays within
      // headDepth; the default 25000 gives arrowLength = 40.
      headDepth =          Helper.FmlaMultiplyDivide(radiusRoot, w, diameter);
      maxAdj3 =            Helper.FmlaMultiplyDivide(100000, headDepth, ss);
      pinnedAdj3 =         Helper.FmlaPinTo(0, adj3, maxAdj3);
      arrowLength =        Helper.FmlaMultiplyDivide(ss, pinnedAdj3, 100000);
      innerEdge =          Helper.FmlaAddSubtract(radius, thickness, 0);
      sizeSquared =        Helper.FmlaMultiplyDivide(w, w, 1);
      arrowLengthSquared = Helper.FmlaMultiplyDivide(arrowLength, arrowLength, 1);
      sizeDifference =     Helper.FmlaAddSubtract(sizeSquared, 0, arrowLengthSquared);
      sizeRoot =           Helper.FmlaSquareRoot(sizeDifference);
      // arrowOffset is the arc's offset at distance arrowLength from the arc centre, scaled from w
      // to radius. headNear and headFar add it to the outer and inner edges, and the half overhang
      // widens those edges into the head's outer corners.
      arrowOffset =        Helper.FmlaMultiplyDivide(sizeRoot, radius, w);
      headNear =           Helper.FmlaAddSubtract(radius, arrowOffset, 0);
      headFar =            Helper.FmlaAddSubtract(innerEdge, arrowOffset, 0);
      headOverhang =       Helper.FmlaAddSubtract(arrowWidth, 0, thickness);
      halfOverhang =       Helper.FmlaMultiplyDivide(headOverhang, 1, 2);
      headOuterNear =      Helper.FmlaAddSubtract(headNear, 0, halfOverhang);
      headOuterFar =       Helper.FmlaAddSubtract(headFar, halfOverhang, 0);
      halfArrowWidth =     Helper.FmlaMultiplyDivide(arrowWidth, 1, 2);
      // headTip sits half the head width above the bottom edge, so the tip lies midway across the
      // head. headBase is arrowLength in from the left edge, where the head meets the body.
      headTip =            Helper.FmlaAddSubtract(b, 0, halfArrowWidth);
      headBase =           Helper.FmlaAddSubtract(l, arrowLength, 0);
      sweepAngle =         Helper.FmlaArcTan(arrowLength, arrowOffset);
      negativeSweepAngle = Helper.FmlaAddSubtract(0, 0, sweepAngle);
      innerArcEnd =        Helper.FmlaAddSubtract(l, headDepth, 0);
      innerArcMid =        Helper.FmlaAddDivide(radius, innerEdge, 2);
      halfThickness =      Helper.FmlaMultiplyDivide(thickness, 1, 2);
      innerAngle =         Helper.FmlaArcTan(headDepth, halfThickness);
      backSweepAngle =     Helper.FmlaAddSubtract(innerAngle, 0, sweepAngle);
      frontSweepAngle =    Helper.FmlaAddSubtract(sweepAngle, innerAngle, 0);
      negativeInnerAngle = Helper.FmlaAddSubtract(0, 0, innerAngle);

      // Handles are built only when the list is empty, which is the state the constructor leaves.
      // Adj1 is bounded by pinnedAdj2 to match the pin on adj1 above.
      if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
      {
        AdjustObject handle;

        handle = new ShapeGeometry.AdjustHandle3(new ShapeGeometry.AdjustPoint(headBase / 12700, headNear / 12700, false),
          "Adj1", 0, pinnedAdj2, LoadedValue("adj1", adj1, 25000), m_shShape, true);
        handle.DefaultValue = 25000;
        m_shShape.GetGeometry().GetAdjustHandles().Add(handle);

        handle = new ShapeGeometry.AdjustHandle3(new ShapeGeometry.AdjustPoint(r / 12700, headOuterNear / 12700, false),
          "Adj2", 0, maxAdj2, LoadedValue("adj2", adj2, 50000), m_shShape, true);
        handle.DefaultValue = 50000;
        m_shShape.GetGeometry().GetAdjustHandles().Add(handle);

        handle = new ShapeGeometry.AdjustHandle2(new ShapeGeometry.AdjustPoint(headBase / 12700, b / 12700, false),
          "Adj3", 0, maxAdj3, LoadedValue("adj3", adj3, 25000), m_shShape, false);
        handle.DefaultValue = 25000;
        m_shShape.GetGeometry().GetAdjustHandles().Add(handle);
      }
      else
      {
        // Indices 0 to 2 rely on the handles having been added in the order Adj1, Adj2, Adj3; the
        // positions repeat the ones used at creation.
        m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(headBase / 12700, headNear / 12700, false));
        m_shShape.GetGeometry().GetAdjustHandles()[1].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(r / 12700, headOuterNear / 12700, false));
        m_shShape.GetGeometry().GetAdjustHandles()[2].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(headBase / 12700, b / 12700, false));
      }

      // This must come after the handles are built, because LoadedValue reads the stored values to
      // seed each handle.
      m_shShape.GetGeometry().SetAdjustValues(null);

      var gpSet = new ShapeGeometry.ShapePath[3];

      PathGeometry pg = new PathGeometry();
      PathFigure pf = DrawHelper.PathBegin();

      var gp = new ShapeGeometry.ShapePath(false, ShapeGeometry.PathSegmentKind.Normal);

      // The body figure runs from the tip to the near corner of the head, follows the two arcs,
      // and returns to the far corner. Close then joins it back to the tip.
      ShapeGeometry.AdjustPoint p1 = DrawHelper.MoveTo(pf, l, headTip, pg, out pf);
      p1 = DrawHelper.LnTo(pf, headBase, headOuterNear);
      p1 = DrawHelper.LnTo(pf, headBase, headNear);
      // The two arcs split at the innerAngle direction: backSweepAngle is innerAngle − sweepAngle,
      // and frontSweepAngle is sweepAngle + innerAngle.
      p1 = DrawHelper.ArcTo(pf, w, radius, sweepAngle, backSweepAngle, p1);
      p1 = DrawHelper.ArcTo(pf, w, radius, negativeInnerAngle, frontSweepAngle, p1);
      p1 = DrawHelper.LnTo(pf, headBase, headOuterFar);

      DrawHelper.Close(pf);

      pg.Figures.Add(pf);
      gp.PathManager.Add(pg);

      gpSet[0] = gp;

      // inner fold
      pg = new PathGeometry();
      pf = DrawHelper.PathBegin();

      // The fold is stored second, with DarkenLess, so it is layered between the body and the
      // outline.
      gp = new ShapeGeometry.ShapePath(false, ShapeGeometry.PathSegmentKind.DarkenLess);

      ShapeGeometry.AdjustPoint p2 = DrawHelper.MoveTo(pf, r, innerEdge, pg, out pf);
      // A −5400000 sweep followed by _3cd4 with cd4 traces the fold between the inner edge on the
      // right and the top-left corner.
      p2 = DrawHelper.ArcTo(pf, w, radius, 0, -5400000, p2);
      p2 = DrawHelper.LnTo(pf, l, t);
      p2 = DrawHelper.ArcTo(pf, w, radius, _3cd4, cd4, p2);

      DrawHelper.Close(pf);

      pg.Figures.Add(pf);
      gp.PathManager.Add(pg);

      gpSet[1] = gp;

      // outline
      pg = new PathGeometry();
      pf = DrawHelper.PathBegin();

      // The outline is the only path built with true as the first argument and
      // PathSegmentKind.None; it retraces the fold, then the body.
      gp = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.None);

      ShapeGeometry.AdjustPoint pt = DrawHelper.MoveTo(pf, r, innerEdge, pg, out pf);
      pt = DrawHelper.ArcTo(pf, w, radius, 0, -5400000, pt);
      pt = DrawHelper.LnTo(pf, l, t);
      pt = DrawHelper.ArcTo(pf, w, radius, _3cd4, cd4, pt);
      pt = DrawHelper.LnTo(pf, r, innerEdge);
      pt = DrawHelper.ArcTo(pf, w, radius, 0, sweepAngle, pt);
      pt = DrawHelper.LnTo(pf, headBase, headOuterFar);
      pt = DrawHelper.LnTo(pf, l, headTip);
      pt = DrawHelper.LnTo(pf, headBase, headOuterNear);
      pt = DrawHelper.LnTo(pf, headBase, headNear);
      pt = DrawHelper.ArcTo(pf, w, radius, sweepAngle, backSweepAngle, pt);

      // Unlike the two figures above, this figure is not passed to DrawHelper.Close, so it ends
      // where the last arc stops.
      pg.Figures.Add(pf);
      gp.PathManager.Add(pg);

      gpSet[2] = gp;

      m_shShape.GetGeometry().SetPaths(gpSet);
    }
  }
}
