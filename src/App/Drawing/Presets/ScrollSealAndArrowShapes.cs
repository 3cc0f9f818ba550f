/*
 * Four preset shapes derive from PresetShapeBase, and each one builds drawing data for a Shape.
 * Each constructor stores the Shape in the inherited field __n595c7b38217c1132528da2a7 and clears
 * a collection reached through it; CanShape and TwoHandleArrowShape also seed their adjust inputs
 * there. Build starts by calling base.ᜀ with the stored Shape, then computes guide fields with
 * GeometryMath from inherited values. For the two adjustable shapes it then creates or moves
 * adjustment handles. Last, it fills PathGeometry figures through PathBuilder, wraps them in
 * PathSegmentGroup entries and passes the array to the Shape.
 */
using ᜀ;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Media;
using NorvoZo.Drawing;

namespace App.Drawing.Presets
{
  /// <summary>
  /// Builds three segment groups from one adjust input, ᜩ, bounded to 0..25000, and keeps a single
  /// handle named "Adj" in step with it.
  /// </summary>
  internal class CanShape : PresetShapeBase
  {
    /// <summary>
    /// Holds ᜩ after GeometryMath.ᜆ with bounds 0 and 25000; every field below is derived from it
    /// in Build, so all are recomputed on each call and hold nothing useful before the first Build.
    /// </summary>
    private double adjust;
    private double curl;
    private double halfCurl;
    private double quarterCurl;
    private double curlAndHalf;
    private double doubleCurl;
    private double bottomCurl;
    private double bottomHalfCurl;
    private double bottomInner;
    private double rightCurl;
    private double rightHalfCurl;

    public CanShape(Shape shape)
    {
      this.__n595c7b38217c1132528da2a7 = shape;
      ((CollectionBase) this.__n595c7b38217c1132528da2a7.ᜀ().ᜀ()).Clear();
      // Start value of the adjust input; 12500.0 is also the fallback used in Build when the
      // stored dictionary has no "adj" key, so the two numbers should stay equal.
      this.ᜩ = GeometryMath.ᜂ(12500.0);
      // Called after ᜩ is assigned, so ᜩ already holds its start value when base.ᜁ runs.
      base.ᜁ(this.__n595c7b38217c1132528da2a7);
    }

    internal override void Build()
    {
      // Kept as the first step so that every inherited value read below is taken after base.ᜀ has
      // run with the stored Shape.
      base.ᜀ(this.__n595c7b38217c1132528da2a7);
      // The bounds 0 and 25000 match the min and max given to the "Adj" handle below; changing one
      // pair without the other lets the handle range and the drawn shape disagree.
      this.adjust = GeometryMath.ᜆ(0.0, this.ᜩ, 25000.0);
      // Order matters in this block: curl feeds halfCurl and quarterCurl, those feed curlAndHalf,
      // doubleCurl and the bottom and right values, so each line must stay after the ones it
      // reads.
      this.curl = GeometryMath.ᜀ(this.__n8e460346e8391531988bbcb9, this.adjust, 100000.0);
      this.halfCurl = GeometryMath.ᜀ(this.curl, 1.0, 2.0);
      this.quarterCurl = GeometryMath.ᜀ(this.curl, 1.0, 4.0);
      this.curlAndHalf = GeometryMath.ᜁ(this.curl, this.halfCurl, 0.0);
      this.doubleCurl = GeometryMath.ᜁ(this.curl, this.curl, 0.0);
      // The bottom values combine base.ᜄ with curl or halfCurl, and the right values do the same
      // with __n6235e2d6b703075f237d6e78; bottomInner reads bottomCurl, so it must come after it.
      this.bottomCurl = GeometryMath.ᜁ(base.ᜄ, 0.0, this.curl);
      this.bottomHalfCurl = GeometryMath.ᜁ(base.ᜄ, 0.0, this.halfCurl);
      this.bottomInner = GeometryMath.ᜁ(this.bottomCurl, 0.0, this.halfCurl);
      this.rightCurl = GeometryMath.ᜁ(this.__n6235e2d6b703075f237d6e78, 0.0, this.curl);
      this.rightHalfCurl = GeometryMath.ᜁ(this.__n6235e2d6b703075f237d6e78, 0.0, this.halfCurl);
      ShapeAdjustment handle;
      double value;
      // A handle is created only when the collection the constructor cleared is empty; on later
      // builds the existing handle at index 0 is moved instead, so repeated Build calls never add
      // a second "Adj".
      if (((CollectionBase) this.__n595c7b38217c1132528da2a7.ᜀ().ᜀ()).Count == 0)
      {
        // Start value is ᜩ when the dictionary from ᜀ().ᜀ() is non-null and contains the lowercase
        // key "adj", otherwise 12500.0; a Shape with no stored dictionary therefore starts its
        // handle at 12500.
        value = this.__n595c7b38217c1132528da2a7.ᜀ().ᜀ() != null && this.__n595c7b38217c1132528da2a7.ᜀ().ᜀ().ContainsKey("adj") ? this.ᜩ : 12500.0;
        // The handle sits at (curl / 12700, __n956e6de7a9f35b6174829277 / 12700); the else branch
        // uses the same point expression, so the two must change together.
        handle = new AdjustHandle2(new ShapePoint(this.curl / 12700.0, this.__n956e6de7a9f35b6174829277 / 12700.0, false), "Adj", 0.0, 25000.0, value, this.__n595c7b38217c1132528da2a7, false);
        // Receives 12500.0, the same number as the constructor default and the lookup fallback.
        handle.ᜀ(12500.0);
        this.__n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(handle);
      }
      else
        this.__n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(0).ᜀ().ᜀ().ᜁ(new ShapePoint(this.curl / 12700.0, this.__n956e6de7a9f35b6174829277 / 12700.0, false));
      // Comes after the handle step because the "adj" lookup above reads a dictionary through
      // ᜀ().ᜀ(), and this call passes null through the same chain.
      this.__n595c7b38217c1132528da2a7.ᜀ().ᜀ((Dictionary<string, string>) null);
      ShapePoint point;
      PathFigure figure;
      PathSegmentGroup segment;
      // Three groups are filled in index order 0, 1, 2; the array length has to match the number
      // of groups assigned, or the remaining slots stay null.
      PathSegmentGroup[] segments = new PathSegmentGroup[3];
      PathGeometry geometry = new PathGeometry();
      figure = PathBuilder.ᜀ();
      // Group 0 is built with the flag false and SegmentKind.Normal, and holds two figures.
      segment = new PathSegmentGroup(false, SegmentKind.Normal);
      // This overload takes geometry and out figure, starts a new figure at the given point and
      // replaces figure; its returned point is passed as the last argument of the following
      // six-argument calls.
      point = PathBuilder.ᜀ(figure, this.__n6235e2d6b703075f237d6e78, this.halfCurl, geometry, out figure);
      point = PathBuilder.ᜀ(figure, this.halfCurl, this.halfCurl, 0.0, base.ᜆ, point);
      point = PathBuilder.ᜀ(figure, this.rightHalfCurl, this.halfCurl);
      point = PathBuilder.ᜀ(figure, this.quarterCurl, this.quarterCurl, 0.0, base.ᜅ, point);
      point = PathBuilder.ᜀ(figure, this.rightCurl, this.curl);
      point = PathBuilder.ᜀ(figure, this.halfCurl, this.curl);
      point = PathBuilder.ᜀ(figure, this.halfCurl, this.halfCurl, base.ᜀ, -5400000.0, point);
      point = PathBuilder.ᜀ(figure, this.__ndaa8f60f065c43639695d66b, this.bottomHalfCurl);
      point = PathBuilder.ᜀ(figure, this.halfCurl, this.halfCurl, base.ᜅ, -10800000.0, point);
      point = PathBuilder.ᜀ(figure, this.curl, this.bottomCurl);
      point = PathBuilder.ᜀ(figure, this.rightHalfCurl, this.bottomCurl);
      point = PathBuilder.ᜀ(figure, this.halfCurl, this.halfCurl, base.ᜆ, -5400000.0, point);
      // Each run of calls for a figure ends with this one-argument PathBuilder.ᜀ before the next
      // figure begins.
      PathBuilder.ᜀ(figure);
      point = PathBuilder.ᜀ(figure, this.halfCurl, this.doubleCurl, geometry, out figure);
      point = PathBuilder.ᜀ(figure, this.halfCurl, this.halfCurl, base.ᜆ, -5400000.0, point);
      point = PathBuilder.ᜀ(figure, this.quarterCurl, this.quarterCurl, 0.0, -10800000.0, point);
      PathBuilder.ᜀ(figure);
      // Only the last figure of a group is added to geometry here; earlier ones went to
      // PathBuilder together with geometry when the next figure began.
      geometry.Figures.Add(figure);
      ((List<object>) segment.ᜀ()).Add((object) geometry);
      segments[0] = segment;
      // Group 1 repeats group 0's second figure, with the same start and the same two curve calls,
      // then adds one figure starting at (rightHalfCurl, curl), all under SegmentKind.DarkenLess.
      geometry = new PathGeometry();
      figure = PathBuilder.ᜀ();
      segment = new PathSegmentGroup(false, SegmentKind.DarkenLess);
      point = PathBuilder.ᜀ(figure, this.halfCurl, this.doubleCurl, geometry, out figure);
      point = PathBuilder.ᜀ(figure, this.halfCurl, this.halfCurl, base.ᜆ, -5400000.0, point);
      point = PathBuilder.ᜀ(figure, this.quarterCurl, this.quarterCurl, 0.0, -10800000.0, point);
      PathBuilder.ᜀ(figure);
      point = PathBuilder.ᜀ(figure, this.rightHalfCurl, this.curl, geometry, out figure);
      point = PathBuilder.ᜀ(figure, this.halfCurl, this.halfCurl, base.ᜆ, -16200000.0, point);
      point = PathBuilder.ᜀ(figure, this.quarterCurl, this.quarterCurl, base.ᜅ, -10800000.0, point);
      PathBuilder.ᜀ(figure);
      geometry.Figures.Add(figure);
      ((List<object>) segment.ᜀ()).Add((object) geometry);
      segments[1] = segment;
      geometry = new PathGeometry();
      figure = PathBuilder.ᜀ();
      // Group 2 is the only group built with the flag set to true, and it uses SegmentKind.NoFill.
      segment = new PathSegmentGroup(true, SegmentKind.NoFill);
      // The first figure of this group starts at (__ndaa8f60f065c43639695d66b, curlAndHalf) and
      // walks through the right and bottom guide values.
      point = PathBuilder.ᜀ(figure, this.__ndaa8f60f065c43639695d66b, this.curlAndHalf, geometry, out figure);
      point = PathBuilder.ᜀ(figure, this.halfCurl, this.halfCurl, base.ᜅ, base.ᜆ, point);
      point = PathBuilder.ᜀ(figure, this.rightCurl, this.curl);
      point = PathBuilder.ᜀ(figure, this.rightCurl, this.halfCurl);
      point = PathBuilder.ᜀ(figure, this.halfCurl, this.halfCurl, base.ᜅ, base.ᜅ, point);
      point = PathBuilder.ᜀ(figure, this.__n6235e2d6b703075f237d6e78, this.bottomInner);
      point = PathBuilder.ᜀ(figure, this.halfCurl, this.halfCurl, 0.0, base.ᜆ, point);
      point = PathBuilder.ᜀ(figure, this.curl, this.bottomCurl);
      point = PathBuilder.ᜀ(figure, this.curl, this.bottomHalfCurl);
      point = PathBuilder.ᜀ(figure, this.halfCurl, this.halfCurl, 0.0, base.ᜅ, point);
      PathBuilder.ᜀ(figure);
      // Several short figures follow, each started by the geometry/out figure overload; only the
      // final one, from (curl, curlAndHalf) to (curl, bottomCurl), is added to geometry
      // explicitly.
      point = PathBuilder.ᜀ(figure, this.rightCurl, this.curl, geometry, out figure);
      point = PathBuilder.ᜀ(figure, this.rightHalfCurl, this.curl);
      point = PathBuilder.ᜀ(figure, this.halfCurl, this.halfCurl, base.ᜆ, -5400000.0, point);
      point = PathBuilder.ᜀ(figure, this.rightHalfCurl, this.curl, geometry, out figure);
      point = PathBuilder.ᜀ(figure, this.rightHalfCurl, this.halfCurl);
      point = PathBuilder.ᜀ(figure, this.quarterCurl, this.quarterCurl, 0.0, base.ᜅ, point);
      point = PathBuilder.ᜀ(figure, this.halfCurl, this.doubleCurl, geometry, out figure);
      point = PathBuilder.ᜀ(figure, this.halfCurl, this.curlAndHalf);
      point = PathBuilder.ᜀ(figure, this.quarterCurl, this.quarterCurl, base.ᜅ, base.ᜅ, point);
      point = PathBuilder.ᜀ(figure, this.halfCurl, this.halfCurl, 0.0, base.ᜅ, point);
      point = PathBuilder.ᜀ(figure, this.curl, this.curlAndHalf, geometry, out figure);
      point = PathBuilder.ᜀ(figure, this.curl, this.bottomCurl);
      geometry.Figures.Add(figure);
      ((List<object>) segment.ᜀ()).Add((object) geometry);
      segments[2] = segment;
      // All three groups go to the Shape together in one call, after each slot has been filled.
      this.__n595c7b38217c1132528da2a7.ᜀ().ᜀ(segments);
    }
  }

  /// <summary>
  /// Has no adjust input: Build computes guide fields and draws one figure from fixed coordinates.
  /// </summary>
  internal class StarShape : PresetShapeBase
  {
    private double guideX1;
    private double guideX2;
    private double guideX3;
    private double guideX4;
    private double guideY1;
    private double guideY2;
    private double guideY3;
    private double guideY4;

    /// <summary>
    /// Unlike CanShape and TwoHandleArrowShape, this constructor seeds no adjust field and does not
    /// call base.ᜁ.
    /// </summary>
    public StarShape(Shape shape)
    {
      this.__n595c7b38217c1132528da2a7 = shape;
      ((CollectionBase) this.__n595c7b38217c1132528da2a7.ᜀ().ᜀ()).Clear();
    }

    internal override void Build()
    {
      base.ᜀ(this.__n595c7b38217c1132528da2a7);
      // The x guides pass ᜟ, and the y guides pass ᜈ, to GeometryMath.ᜀ with a constant and 21600;
      // the constants 4627, 8485, 16702, 14522, 6320, 8615, 13937 and 13290 also appear among the
      // literal points below.
      this.guideX1 = GeometryMath.ᜀ(this.ᜟ, 4627.0, 21600.0);
      this.guideX2 = GeometryMath.ᜀ(this.ᜟ, 8485.0, 21600.0);
      this.guideX3 = GeometryMath.ᜀ(this.ᜟ, 16702.0, 21600.0);
      this.guideX4 = GeometryMath.ᜀ(this.ᜟ, 14522.0, 21600.0);
      this.guideY1 = GeometryMath.ᜀ(this.ᜈ, 6320.0, 21600.0);
      this.guideY2 = GeometryMath.ᜀ(this.ᜈ, 8615.0, 21600.0);
      this.guideY3 = GeometryMath.ᜀ(this.ᜈ, 13937.0, 21600.0);
      this.guideY4 = GeometryMath.ᜀ(this.ᜈ, 13290.0, 21600.0);
      PathFigure figure;
      PathSegmentGroup segment;
      // A single group, built with the flag true and SegmentKind.Normal.
      PathSegmentGroup[] segments = new PathSegmentGroup[1];
      PathGeometry geometry = new PathGeometry();
      figure = PathBuilder.ᜀ();
      segment = new PathSegmentGroup(true, SegmentKind.Normal);
      // There are 24 literal points starting at (10800, 5800), all within 0..21600, and the
      // one-argument call ends the figure.
      PathBuilder.ᜀ(figure, 10800.0, 5800.0, geometry, out figure);
      PathBuilder.ᜀ(figure, 14522.0, 0.0);
      PathBuilder.ᜀ(figure, 14155.0, 5325.0);
      PathBuilder.ᜀ(figure, 18380.0, 4457.0);
      PathBuilder.ᜀ(figure, 16702.0, 7315.0);
      PathBuilder.ᜀ(figure, 21097.0, 8137.0);
      PathBuilder.ᜀ(figure, 17607.0, 10475.0);
      PathBuilder.ᜀ(figure, 21600.0, 13290.0);
      PathBuilder.ᜀ(figure, 16837.0, 12942.0);
      PathBuilder.ᜀ(figure, 18145.0, 18095.0);
      PathBuilder.ᜀ(figure, 14020.0, 14457.0);
      PathBuilder.ᜀ(figure, 13247.0, 19737.0);
      PathBuilder.ᜀ(figure, 10532.0, 14935.0);
      PathBuilder.ᜀ(figure, 8485.0, 21600.0);
      PathBuilder.ᜀ(figure, 7715.0, 15627.0);
      PathBuilder.ᜀ(figure, 4762.0, 17617.0);
      PathBuilder.ᜀ(figure, 5667.0, 13937.0);
      PathBuilder.ᜀ(figure, 135.0, 14587.0);
      PathBuilder.ᜀ(figure, 3722.0, 11775.0);
      PathBuilder.ᜀ(figure, 0.0, 8615.0);
      PathBuilder.ᜀ(figure, 4627.0, 7617.0);
      PathBuilder.ᜀ(figure, 370.0, 2295.0);
      PathBuilder.ᜀ(figure, 7312.0, 6320.0);
      PathBuilder.ᜀ(figure, 8352.0, 2295.0);
      PathBuilder.ᜀ(figure);
      geometry.Figures.Add(figure);
      ((List<object>) segment.ᜀ()).Add((object) geometry);
      segments[0] = segment;
      // The one-element array goes to the Shape.
      this.__n595c7b38217c1132528da2a7.ᜀ().ᜀ(segments);
    }
  }

  /// <summary>
  /// Follows the same pattern as StarShape, with eleven guide fields and a 28-point figure.
  /// </summary>
  internal class SunShape : PresetShapeBase
  {
    private double guideX1;
    private double guideX2;
    private double guideX3;
    private double guideX4;
    private double guideY1;
    private double guideY2;
    private double guideY3;
    private double guideY4;
    private double guideY5;
    private double guideY6;
    private double guideY7;

    public SunShape(Shape shape)
    {
      this.__n595c7b38217c1132528da2a7 = shape;
      ((CollectionBase) this.__n595c7b38217c1132528da2a7.ᜀ().ᜀ()).Clear();
    }

    internal override void Build()
    {
      base.ᜀ(this.__n595c7b38217c1132528da2a7);
      // The x guides read this.ᜟ and the y guides read base.ᜈ; each constant matches a coordinate
      // in the outline, for example 9722 and 1887 form the last point.
      this.guideX1 = GeometryMath.ᜀ(this.ᜟ, 9722.0, 21600.0);
      this.guideX2 = GeometryMath.ᜀ(this.ᜟ, 5372.0, 21600.0);
      this.guideX3 = GeometryMath.ᜀ(this.ᜟ, 11612.0, 21600.0);
      this.guideX4 = GeometryMath.ᜀ(this.ᜟ, 14640.0, 21600.0);
      this.guideY1 = GeometryMath.ᜀ(base.ᜈ, 1887.0, 21600.0);
      this.guideY2 = GeometryMath.ᜀ(base.ᜈ, 6382.0, 21600.0);
      this.guideY3 = GeometryMath.ᜀ(base.ᜈ, 12877.0, 21600.0);
      this.guideY4 = GeometryMath.ᜀ(base.ᜈ, 19712.0, 21600.0);
      this.guideY5 = GeometryMath.ᜀ(base.ᜈ, 18842.0, 21600.0);
      this.guideY6 = GeometryMath.ᜀ(base.ᜈ, 15935.0, 21600.0);
      this.guideY7 = GeometryMath.ᜀ(base.ᜈ, 6645.0, 21600.0);
      PathFigure figure;
      PathSegmentGroup segment;
      PathSegmentGroup[] segments = new PathSegmentGroup[1];
      PathGeometry geometry = new PathGeometry();
      figure = PathBuilder.ᜀ();
      segment = new PathSegmentGroup(true, SegmentKind.Normal);
      // The figure starts at (11462, 4342) and 27 more literal points follow, all within 0..21600.
      PathBuilder.ᜀ(figure, 11462.0, 4342.0, geometry, out figure);
      PathBuilder.ᜀ(figure, 14790.0, 0.0);
      PathBuilder.ᜀ(figure, 14525.0, 5777.0);
      PathBuilder.ᜀ(figure, 18007.0, 3172.0);
      PathBuilder.ᜀ(figure, 16380.0, 6532.0);
      PathBuilder.ᜀ(figure, 21600.0, 6645.0);
      PathBuilder.ᜀ(figure, 16985.0, 9402.0);
      PathBuilder.ᜀ(figure, 18270.0, 11290.0);
      PathBuilder.ᜀ(figure, 16380.0, 12310.0);
      PathBuilder.ᜀ(figure, 18877.0, 15632.0);
      PathBuilder.ᜀ(figure, 14640.0, 14350.0);
      PathBuilder.ᜀ(figure, 14942.0, 17370.0);
      PathBuilder.ᜀ(figure, 12180.0, 15935.0);
      PathBuilder.ᜀ(figure, 11612.0, 18842.0);
      PathBuilder.ᜀ(figure, 9872.0, 17370.0);
      PathBuilder.ᜀ(figure, 8700.0, 19712.0);
      PathBuilder.ᜀ(figure, 7527.0, 18125.0);
      PathBuilder.ᜀ(figure, 4917.0, 21600.0);
      PathBuilder.ᜀ(figure, 4805.0, 18240.0);
      PathBuilder.ᜀ(figure, 1285.0, 17825.0);
      PathBuilder.ᜀ(figure, 3330.0, 15370.0);
      PathBuilder.ᜀ(figure, 0.0, 12877.0);
      PathBuilder.ᜀ(figure, 3935.0, 11592.0);
      PathBuilder.ᜀ(figure, 1172.0, 8270.0);
      PathBuilder.ᜀ(figure, 5372.0, 7817.0);
      PathBuilder.ᜀ(figure, 4502.0, 3625.0);
      PathBuilder.ᜀ(figure, 8550.0, 6382.0);
      PathBuilder.ᜀ(figure, 9722.0, 1887.0);
      PathBuilder.ᜀ(figure);
      geometry.Figures.Add(figure);
      ((List<object>) segment.ᜀ()).Add((object) geometry);
      segments[0] = segment;
      this.__n595c7b38217c1132528da2a7.ᜀ().ᜀ(segments);
    }
  }

  /// <summary>
  /// Has two adjust inputs, ᜪ and ᜫ, each with its own handle, and Build draws a single seven-point
  /// figure.
  /// </summary>
  internal class TwoHandleArrowShape : PresetShapeBase
  {
    private double maxHeadAdjust;
    private double shaftAdjust;
    private double headAdjust;
    private double headLength;
    private double headX;
    private double shaftHalfHeight;
    private double shaftTop;
    private double shaftBottom;
    private double textInset;
    private double textLeft;

    public TwoHandleArrowShape(Shape shape)
    {
      this.__n595c7b38217c1132528da2a7 = shape;
      ((CollectionBase) this.__n595c7b38217c1132528da2a7.ᜀ().ᜀ()).Clear();
      // Both inputs start from GeometryMath.ᜂ(50000.0); 50000 is also the lookup fallback and the
      // value passed to each handle's ᜀ in Build.
      this.ᜪ = GeometryMath.ᜂ(50000.0);
      this.ᜫ = GeometryMath.ᜂ(50000.0);
      base.ᜁ(this.__n595c7b38217c1132528da2a7);
    }

    internal override void Build()
    {
      base.ᜀ(this.__n595c7b38217c1132528da2a7);
      // maxHeadAdjust is derived from 100000, ᜟ and __n8e460346e8391531988bbcb9, and must come
      // first because it is the upper bound both for headAdjust and for the "Adj2" handle.
      this.maxHeadAdjust = GeometryMath.ᜀ(100000.0, this.ᜟ, this.__n8e460346e8391531988bbcb9);
      // The bounds 0..100000 match the min and max of the "Adj1" handle.
      this.shaftAdjust = GeometryMath.ᜆ(0.0, this.ᜪ, 100000.0);
      this.headAdjust = GeometryMath.ᜆ(0.0, this.ᜫ, this.maxHeadAdjust);
      this.headLength = GeometryMath.ᜀ(this.__n8e460346e8391531988bbcb9, this.headAdjust, 100000.0);
      this.headX = GeometryMath.ᜁ(this.__ndaa8f60f065c43639695d66b, this.headLength, 0.0);
      // shaftHalfHeight reads base.ᜈ and shaftAdjust with 200000; shaftTop and shaftBottom pass it
      // with __n7e6de8310002e8a3b1672ab1 in opposite argument positions of GeometryMath.ᜁ.
      this.shaftHalfHeight = GeometryMath.ᜀ(base.ᜈ, this.shaftAdjust, 200000.0);
      this.shaftTop = GeometryMath.ᜁ(this.__n7e6de8310002e8a3b1672ab1, 0.0, this.shaftHalfHeight);
      this.shaftBottom = GeometryMath.ᜁ(this.__n7e6de8310002e8a3b1672ab1, this.shaftHalfHeight, 0.0);
      // textInset reads shaftTop, headLength and ᜊ, and textLeft then combines headX with
      // textInset, so both must follow those guides.
      this.textInset = GeometryMath.ᜀ(this.shaftTop, this.headLength, this.ᜊ);
      this.textLeft = GeometryMath.ᜁ(this.headX, 0.0, this.textInset);
      ShapeAdjustment handle;
      double value;
      // Handles are added in the order Adj1, then Adj2, when the collection is empty; the else
      // branch moves them by index 0 and 1, so that order must be kept.
      if (((CollectionBase) this.__n595c7b38217c1132528da2a7.ᜀ().ᜀ()).Count == 0)
      {
        // The key checked is the lowercase "adj1"; when there is no dictionary or no such key, the
        // start value is 50000.
        value = this.__n595c7b38217c1132528da2a7.ᜀ().ᜀ() != null && this.__n595c7b38217c1132528da2a7.ᜀ().ᜀ().ContainsKey("adj1") ? this.ᜪ : 50000.0;
        // Adj1 is an AngleAdjustHandle at (__n6235e2d6b703075f237d6e78 / 12700, shaftTop / 12700)
        // with range 0..100000; its final flag is true, unlike Adj2.
        handle = new AngleAdjustHandle(new ShapePoint(this.__n6235e2d6b703075f237d6e78 / 12700.0, this.shaftTop / 12700.0, false), "Adj1", 0.0, 100000.0, value, this.__n595c7b38217c1132528da2a7, true);
        handle.ᜀ(50000.0);
        this.__n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(handle);
        value = this.__n595c7b38217c1132528da2a7.ᜀ().ᜀ() != null && this.__n595c7b38217c1132528da2a7.ᜀ().ᜀ().ContainsKey("adj2") ? this.ᜫ : 50000.0;
        // Adj2's maximum is the maxHeadAdjust computed in this Build; the handle sits at (headX /
        // 12700, __n956e6de7a9f35b6174829277 / 12700).
        handle = new AdjustHandle2(new ShapePoint(this.headX / 12700.0, this.__n956e6de7a9f35b6174829277 / 12700.0, false), "Adj2", 0.0, this.maxHeadAdjust, value, this.__n595c7b38217c1132528da2a7, false);
        handle.ᜀ(50000.0);
        this.__n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(handle);
      }
      else
      {
        // Repeats the creation positions using the current guide values, so each handle follows
        // its point after the adjust inputs change.
        this.__n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(0).ᜀ().ᜀ().ᜁ(new ShapePoint(this.__n6235e2d6b703075f237d6e78 / 12700.0, this.shaftTop / 12700.0, false));
        this.__n595c7b38217c1132528da2a7.ᜀ().ᜀ().ᜀ(1).ᜀ().ᜀ().ᜁ(new ShapePoint(this.headX / 12700.0, this.__n956e6de7a9f35b6174829277 / 12700.0, false));
      }
      // As in CanShape, a null dictionary is passed only after both key lookups have run.
      this.__n595c7b38217c1132528da2a7.ᜀ().ᜀ((Dictionary<string, string>) null);
      PathFigure figure;
      PathSegmentGroup segment;
      PathSegmentGroup[] segments = new PathSegmentGroup[1];
      PathGeometry geometry = new PathGeometry();
      figure = PathBuilder.ᜀ();
      segment = new PathSegmentGroup(true, SegmentKind.Normal);
      // Points in order: (__ndaa8f60f065c43639695d66b, __n7e6de8310002e8a3b1672ab1), (headX,
      // __n956e6de7a9f35b6174829277), (headX, shaftTop), (__n6235e2d6b703075f237d6e78, shaftTop),
      // (__n6235e2d6b703075f237d6e78, shaftBottom), (headX, shaftBottom), then (headX, base.ᜄ).
      PathBuilder.ᜀ(figure, this.__ndaa8f60f065c43639695d66b, this.__n7e6de8310002e8a3b1672ab1, geometry, out figure);
      PathBuilder.ᜀ(figure, this.headX, this.__n956e6de7a9f35b6174829277);
      PathBuilder.ᜀ(figure, this.headX, this.shaftTop);
      PathBuilder.ᜀ(figure, this.__n6235e2d6b703075f237d6e78, this.shaftTop);
      PathBuilder.ᜀ(figure, this.__n6235e2d6b703075f237d6e78, this.shaftBottom);
      PathBuilder.ᜀ(figure, this.headX, this.shaftBottom);
      PathBuilder.ᜀ(figure, this.headX, base.ᜄ);
      PathBuilder.ᜀ(figure);
      geometry.Figures.Add(figure);
      ((List<object>) segment.ᜀ()).Add((object) geometry);
      segments[0] = segment;
      // The single Normal group is handed to the Shape.
      this.__n595c7b38217c1132528da2a7.ᜀ().ᜀ(segments);
    }
  }
}
