/*
 * Turns path drawing commands into WPF path geometry and draws the resulting shapes with a fill
 * colour and a stroke pen. Each path method appends one segment to a PathFigure and returns the
 * new pen location, which the caller passes back into the next call. The MoveTo overload with a
 * PathGeometry adds the current figure to that geometry and opens a fresh one. Arc angles arrive
 * in 60000ths of a degree and CalculateEndPoint converts them. FillPathes shades the shape colour
 * through the nested HslColor, an integer hue/lightness/saturation model on a 0..240 scale.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Shape = NorvoZo.Drawing.Shape;
using AdjustPoint = ShapeGeometry.AdjustPoint;
using MySize = ShapeGeometry.MySize;
using ShapePath = ShapeGeometry.ShapePath;
using PathSegmentKind = ShapeGeometry.PathSegmentKind;

namespace NorvoZo.WPF.Drawing
{
	/// <summary>
	/// Stateless helpers: every method works only on the figure, geometry or drawing context passed
	/// in, so callers own the path state and the order of calls.
	/// </summary>
	static class DrawHelper
	{
        #region " Path Functions "

        /// <summary>
        /// Arc entry point: when either ellipse dimension is zero, no segment is added and the pen
        /// location is returned unchanged, so a degenerate arc is silently skipped.
        /// </summary>
        internal static AdjustPoint ArcTo( System.Windows.Media.PathFigure pathFigure, 
            double ellipseWidth, double ellipseHeight,
            double angleStart, double angleSweep, 
            AdjustPoint currentPathEndLocation)
        {
            if (ellipseWidth == 0 || ellipseHeight == 0)
                return currentPathEndLocation;

            MySize ellipseSize = new MySize(ellipseWidth, ellipseHeight, true);
            AdjustPoint myAngles = new AdjustPoint(angleStart, angleSweep, false);

            return ArcTo(pathFigure, currentPathEndLocation, ellipseSize, myAngles);
        } // end ArcTo

        /// <summary>
        /// Adds the arc as one or two ArcSegments and returns the location where the pen ends,
        /// taking that ellipse size as the segment size.
        /// </summary>
        private static AdjustPoint ArcTo( System.Windows.Media.PathFigure pathFigure, AdjustPoint currentPathEndLocation, 
            MySize ellipseSize, AdjustPoint angles)
        {
            // CalculateEndPoint divides angles by 60000, so a sweep of ±21600000 is 360 degrees;
            // for such a full turn the start and end points coincide and one ArcSegment would have
            // no extent to draw.
            if (Math.Abs(angles.Y) != 21600000.0)
            {
                bool bIsLargeArc;
                System.Windows.Media.SweepDirection sdSweepDirection;
                AdjustPoint point = CalculateEndPoint(currentPathEndLocation, ellipseSize, angles, out bIsLargeArc, out sdSweepDirection);

                var arcSegment = new System.Windows.Media.ArcSegment(new System.Windows.Point(point.X, point.Y),
                                                                     new System.Windows.Size(ellipseSize.Width, ellipseSize.Height),
                                                                     0, bIsLargeArc, sdSweepDirection, true);

                pathFigure.Segments.Add(arcSegment);

                return point;
            }
            else
            {
                AdjustPoint point;


                // Full turn, first half: the endpoint is computed for half the sweep (180
                // degrees), which yields a non-large arc with the sweep direction of the full
                // sweep.
                point = CalculateEndPoint(currentPathEndLocation, ellipseSize,
                                                              new AdjustPoint(angles.X, angles.Y / 2, false),
                                                              out bool bIsLargeArc, out System.Windows.Media.SweepDirection sdSweepDirection);

                var arcSegment = new System.Windows.Media.ArcSegment(new System.Windows.Point(point.X, point.Y),
                                                                     new System.Windows.Size(ellipseSize.Width, ellipseSize.Height),
                                                                     0, bIsLargeArc, sdSweepDirection, true);
                pathFigure.Segments.Add(arcSegment);

                // Second half returns to the starting location, reusing the size, large-arc flag
                // and direction of the first half so both halves lie on the same ellipse.
                arcSegment = new System.Windows.Media.ArcSegment(new System.Windows.Point(currentPathEndLocation.X, currentPathEndLocation.Y),
                                                                     new System.Windows.Size(ellipseSize.Width, ellipseSize.Height),
                                                                     0, bIsLargeArc, sdSweepDirection, true);
                pathFigure.Segments.Add(arcSegment);

                // The returned location is recomputed for the whole sweep; its flag and direction
                // outputs are not used for any segment.
                point = CalculateEndPoint(currentPathEndLocation, ellipseSize,
                                                              angles,
                                                              out  bIsLargeArc, out sdSweepDirection);

                return point;
            }


        } // end ArcTo

        /// <summary>
        /// Finds the arc endpoint by taking the start and end angle points on the ellipse and
        /// shifting the ellipse so its start point sits on the current pen location, and derives
        /// the WPF arc flags from the sweep.
        /// </summary>
        private static AdjustPoint CalculateEndPoint(AdjustPoint currentPathEndLocation, MySize ellipseSize,
            AdjustPoint angles, out bool bIsLargeArc, out System.Windows.Media.SweepDirection sdSweepDirection)
        {
            // Example: angles (0, 5400000) give a start of 0 degrees, a sweep of 90 and an end of
            // 90 degrees.
            double dAngleStart = angles.X / 60000.0;
            double dAngle = angles.Y / 60000.0;
            double dAngleEnd = (angles.X + angles.Y) / 60000.0;

            // Both points come from the same ellipse dimensions, so only their difference matters
            // after the two offsets below.
            AdjustPoint startPoint = NorvoZo.Drawing.MeasuringHelper.GetPointOnElipse(dAngleStart, ellipseSize.Width, ellipseSize.Height, true);
            AdjustPoint endPoint = NorvoZo.Drawing.MeasuringHelper.GetPointOnElipse(dAngleEnd, ellipseSize.Width, ellipseSize.Height, true);


            // the start and end point have to be adjust accordingly to the default point (0 Degree);
            endPoint.Offset(-startPoint.X, -startPoint.Y);

            // the ellipse has to be move so that the currentPathEndLocation and the startPoint match
            endPoint.Offset(currentPathEndLocation.X, currentPathEndLocation.Y);


            // Flags only sweeps past 180 degrees in either direction; exactly 180 counts as a
            // small arc, which the full-turn split in ArcTo relies on. Example: a sweep of 270
            // gives a large arc, clockwise; a sweep of -90 gives a small arc, counterclockwise.
            bIsLargeArc = Math.Abs(dAngle) > 180.0;
            sdSweepDirection = dAngle >= 0.0 ? System.Windows.Media.SweepDirection.Clockwise :
                                               System.Windows.Media.SweepDirection.Counterclockwise;
            return endPoint;
        } // end CalculateEndPoint


        /// <summary>
        /// Marks the figure closed, so WPF adds the closing line from the last segment back to
        /// StartPoint; no segment is added and the figure must still be added to a geometry to be
        /// drawn.
        /// </summary>
        internal static void Close(System.Windows.Media.PathFigure pathFigure)
        {
            pathFigure.IsClosed = true;
        } //end Close

        /// <summary>
        /// Adds a stroked cubic Bézier whose two control points are point2 and point3; point4
        /// becomes the new pen location that is returned.
        /// </summary>
        internal static AdjustPoint CubicBezTo(System.Windows.Media.PathFigure pathFigure,
            AdjustPoint point2, AdjustPoint point3, AdjustPoint point4)
        {
            var polyBezierSegment = new System.Windows.Media.PolyBezierSegment(new[]
                                                                                   {
                                                                                       new System.Windows.Point(
                                                                                           point2.X, point2.Y),
                                                                                       new System.Windows.Point(
                                                                                           point3.X, point3.Y),
                                                                                       new System.Windows.Point(
                                                                                           point4.X, point4.Y)
                                                                                   }, true);
            pathFigure.Segments.Add(polyBezierSegment);
            return point4;
        } //end CubicBezTo

        /// <summary>
        /// Adds a stroked straight line to (endX, endY) and returns that point as the new pen
        /// location.
        /// </summary>
        internal static AdjustPoint LnTo(System.Windows.Media.PathFigure pathFigure, double endX, double endY)
        {
            AdjustPoint point = new AdjustPoint(endX, endY, true);

            var lineSegment = new System.Windows.Media.LineSegment(new System.Windows.Point(point.X, point.Y), true);

            pathFigure.Segments.Add(lineSegment);
            return point;
        } //end LnTo

        /// <summary>
        /// Moves the start of the current figure instead of opening a new one; segments already in
        /// the figure stay and now begin at the new point.
        /// </summary>
        internal static AdjustPoint MoveTo(System.Windows.Media.PathFigure currentPathFigure, double x, double y)
        {

            currentPathFigure.StartPoint = new System.Windows.Point(x, y);
            return new AdjustPoint(x, y, true);
        } //end MoveTo

        /// <summary>
        /// Commits oldGraphicsPath to gp and hands back an empty figure starting at (x, y); later
        /// segments must go to newGraphicPath, or they will change the figure already inside gp.
        /// </summary>
        internal static AdjustPoint MoveTo(System.Windows.Media.PathFigure oldGraphicsPath,
            double x, double y, System.Windows.Media.PathGeometry gp,
            out System.Windows.Media.PathFigure newGraphicPath)
        {
            gp.Figures.Add(oldGraphicsPath);

            newGraphicPath = PathBegin();


            newGraphicPath.StartPoint = new System.Windows.Point(x, y);

            return new AdjustPoint(x, y, true);
        } //end MoveTo

        /// <summary>
        /// Creates an empty figure whose StartPoint is the WPF default until MoveTo sets it.
        /// </summary>
        internal static System.Windows.Media.PathFigure PathBegin()
        {
            return new System.Windows.Media.PathFigure();
        } //end PathBegin

        /// <summary>
        /// Fills every geometry of the path with the shape colour shaded by FillMode; a FillMode of
        /// None draws nothing. Each geometry is cloned and moved by translateMatrix after its own
        /// Transform (a preset's scale of its path units to the shape); the stored one is kept.
        /// </summary>
        internal static void FillPathes(System.Windows.Media.DrawingContext g,
            Shape shape, ShapePath pathHelper, System.Windows.Media.Matrix translateMatrix)
        {
            // Skips the whole fill when FillMode is None; the loop still runs when there are no
            // geometries, and then draws nothing.
            if (pathHelper.FillMode != PathSegmentKind.None)
            {
                var currentPathManager = pathHelper.PathManager;
                foreach (PathGeometry path in currentPathManager)
                {
                    var localPath = path.Clone();
                    localPath.Transform = new MatrixTransform(path.Transform.Value * translateMatrix);
                    // The fill colour is rebuilt from the shape's ARGB channels and shaded per
                    // FillMode; a null pen leaves the outline to DrawPathes.
                    g.DrawGeometry(new SolidColorBrush(GetColor(System.Windows.Media.Color.FromArgb(shape.ShapeFill.Color.A, shape.ShapeFill.Color.R, shape.ShapeFill.Color.G, shape.ShapeFill.Color.B),
                                                                pathHelper.FillMode)), null, localPath);
                }
            }
        } // end FillPathes

        /// <summary>
        /// Strokes each geometry with penToUse, with no fill, after moving a clone by
        /// translateMatrix after the geometry's own Transform.
        /// </summary>
        internal static void DrawPathes(System.Windows.Media.DrawingContext g,
            Shape shape, ShapePath pathHelper, System.Windows.Media.Matrix translateMatrix, System.Windows.Media.Pen penToUse)
        {
            // Draws nothing when the path helper reports no path, so penToUse is used only if
            // there is geometry to stroke.
            if (pathHelper.HasPath())
            {
                var currentPathManager = pathHelper.PathManager;
                foreach (PathGeometry path in currentPathManager)
                {
                    var localPath = path.Clone();
                    localPath.Transform = new MatrixTransform(path.Transform.Value * translateMatrix);

                    // A null brush means the geometry is only outlined; filling is left to
                    // FillPathes.
                    g.DrawGeometry(null, penToUse, localPath);
                }
            }
        } // end DrawPathes

        /// <summary>
        /// Shades the colour through HslColor according to fillMode and puts back the original
        /// alpha, because HslColor.ToColor always returns alpha 255; any other fillMode returns the
        /// colour unchanged.
        /// </summary>
        private static System.Windows.Media.Color GetColor(System.Windows.Media.Color normColor, PathSegmentKind fillMode)
        {
            System.Windows.Media.Color hlsColor;
           
            switch (fillMode)
            {
               
                // LightenLess and Lighten move lightness 40% and 81% of the way toward the lighten
                // target. Example for lightness 120: the target is 180, giving 144 and 168.
                case PathSegmentKind.LightenLess:
                    hlsColor = new HslColor(normColor).Lighten(0.4f);
                    return System.Windows.Media.Color.FromArgb(normColor.A, hlsColor.R, hlsColor.G, hlsColor.B);
                 
                case PathSegmentKind.Lighten:
                    hlsColor = new HslColor(normColor).Lighten(0.81f);
                    return System.Windows.Media.Color.FromArgb(normColor.A, hlsColor.R, hlsColor.G, hlsColor.B);
                  

                // Darken receives a negative factor, so after its fixed 667/1000 scaling lightness
                // is raised by 10% (DarkenLess by 20%). Example for lightness 120: 80 then 88, and
                // 96 for DarkenLess, so DarkenLess gives the lighter result.
                case PathSegmentKind.Darken:
                    hlsColor = new HslColor(normColor).Darken(-0.1f);
                    return System.Windows.Media.Color.FromArgb(normColor.A, hlsColor.R,   hlsColor.G, hlsColor.B);

                   

                case PathSegmentKind.DarkenLess:
                    hlsColor = new HslColor(normColor).Darken(-0.2f);
                    return System.Windows.Media.Color.FromArgb(normColor.A, hlsColor.R,  hlsColor.G,  hlsColor.B);

                default:
                    break;
            } //end switch

            return normColor;
        } //end GetColor

        /// <summary>
        /// Scales a 0..255 channel value by a brightness factor, clamped to 255 when brightening
        /// and to 0 otherwise. Example: 200 at 1.5 gives 255, and 100 at 0.5 gives 50.
        /// </summary>
        private static int CalculateColorValue(int colorValue, double dBrightnessFactor)
        {
            if (dBrightnessFactor > 1.0)
            {
                return (int)Math.Min(255.0, colorValue * dBrightnessFactor);
            }
            else
            {
                return (int)Math.Max(0.0, colorValue * dBrightnessFactor);
            }
        } //end CalculateColorValue

        /// <summary>
        /// Adds a stroked quadratic Bézier with one control point; point4 becomes the returned pen
        /// location.
        /// </summary>
        internal static AdjustPoint QuadBezTo(System.Windows.Media.PathFigure pathFigure,
            AdjustPoint controlPoint, AdjustPoint point4)
        {
            var quadraticBezierSegment = new System.Windows.Media.QuadraticBezierSegment(
                new System.Windows.Point(controlPoint.X, controlPoint.Y),
                new System.Windows.Point(point4.X, point4.Y), true);

            pathFigure.Segments.Add(quadraticBezierSegment);

            return point4;
        } //end QuadBezTo

        #endregion

        /// <summary>
        /// Integer hue/lightness/saturation model where each component runs 0..240 (HLSMAX) and RGB
        /// channels run 0..255; conversions round with half-divisor offsets.
        /// </summary>
        private struct HslColor
        {
            private const int HLSMAX = 240;
            private const int DARKENADJUST = -333;
            private const int RGBMAX = 255;
            /// <summary>
            /// Hue given to greys, 160 on the 0..240 scale; the hue branches below place colours
            /// whose largest channel is red near 0, green near 80 and blue near 160.
            /// </summary>
            private const int UNDEFINED = (HLSMAX * 2 / 3);
            private const int LIGHTENADJUST = 500;
            private const int HUEPERCENTRANGE = HLSMAX;
            private const int HLSCOLORPERCENTLUMINANCE = -50;
            private int hue;
            private int saturation;
            private int lightness;

            public HslColor(System.Windows.Media.Color systemdrawingColor)
            {
                int red = systemdrawingColor.R;
                int green = systemdrawingColor.G;
                int blue = systemdrawingColor.B;
                int maxColor = Math.Max(Math.Max(red, green), blue);
                int minColor = Math.Min(Math.Min(red, green), blue);
                int sum = maxColor + minColor;
                // Rounded lightness is (max+min)*240/510. Example: pure red (255,0,0) gives
                // (61200+255)/510 = 120.
                lightness = (((sum * HLSMAX) + RGBMAX) / (RGBMAX * 2));

                int delta = maxColor - minColor;
                // Greys return early; this also keeps the saturation divisions below from dividing
                // by zero, since sum is 0 only for black and 510 only for white.
                if (delta == 0)
                {
                    // greyscale
                    saturation = 0;
                    hue = UNDEFINED;
                    return;
                } //end if

                // saturation
                if (lightness <= HLSMAX / 2)
                {
                    // Saturation is delta relative to sum for darker colours and relative to
                    // 510-sum for lighter ones. Example: pure red gives (61200+127)/255 = 240.
                    saturation = (((delta * HLSMAX) + (sum / 2)) / sum);
                }
                else
                {
                    saturation = (((delta * HLSMAX) + ((RGBMAX * 2 - sum) / 2))
                                       / (RGBMAX * 2 - sum));
                } //end if

                // Each channel's distance from the maximum, scaled to a 40-unit hue sixth and
                // rounded. Example for pure red: rDelta 0, gDelta 40, bDelta 40.
                int rDelta = (((maxColor - red) * (HLSMAX / 6)) + (delta / 2)) / delta;
                int gDelta = (((maxColor - green) * (HLSMAX / 6)) + (delta / 2)) / delta;
                int bDelta = (((maxColor - blue) * (HLSMAX / 6)) + (delta / 2)) / delta;

                // The branch chosen by the largest channel sets the base hue. Example: pure red
                // gives 40-40 = 0.
                if (red == maxColor)
                {
                    hue = bDelta - gDelta;
                }
                else if (green == maxColor)
                {
                    hue = (HLSMAX / 3) + rDelta - bDelta;
                }
                else
                {
                    hue = ((UNDEFINED) + gDelta - rDelta);
                } //end if

                // Wraps hue back into range once; a value exactly equal to 240 is kept.
                if (hue < 0)
                {
                    hue += HLSMAX;
                }

                if (hue > HLSMAX)
                {
                    hue -= HLSMAX;
                } //end if
            }

            public int Hue
            {
                get { return hue; }
            }

            public int Saturation
            {
                get { return saturation; }
            }

            public int Lightness
            {
                get { return lightness; }
            }

            /// <summary>
            /// Darkens using a fixed 667/1000 scaling of lightness (the negative adjust through the
            /// lighter path), then subtracts percDarker of that; a negative percDarker raises the
            /// result instead.
            /// </summary>
            public System.Windows.Media.Color Darken(float percDarker)
            {
                int lumAdjust = 0;
                int lum = GetLuminance(DARKENADJUST, true);

                return ToColor(hue, lum - (int)((lum - lumAdjust) * percDarker), saturation);
            }

            public static bool AreNotEqual(HslColor leftSide, HslColor rightSide)
            {
                return !leftSide.Equals(rightSide);
            }

            public static bool AreEqual(HslColor leftSide, HslColor rightSide)
            {
                return leftSide.Equals(rightSide);
            }

            public override bool Equals(object o)
            {
                if (!(o is HslColor))
                {
                    return false;
                }

                HslColor c = (HslColor)o;

                return ((hue == c.hue)
                            && (saturation == c.saturation)
                            && (lightness == c.lightness));
            } //end Equals

            /// <summary>
            /// Packs the three components with overlapping shifts; equal colours always hash
            /// equally, which is all Equals needs.
            /// </summary>
            public override int GetHashCode()
            {
                return (hue << 6) | (saturation << 2) | lightness;
            } //end GetHashCode

            /// <summary>
            /// Moves lightness toward (lightness+241)/2 by percLighter, truncating the step.
            /// Example: lightness 120, target 180, 0.5 gives 150.
            /// </summary>
            public System.Windows.Media.Color Lighten(float percLighter)
            {
                int lum = lightness;
                int lumAdjust = GetLuminance(LIGHTENADJUST, true);

                return ToColor(hue, lum + (int)((lumAdjust - lum) * percLighter), saturation);
            } //end Lighten

            int GetLuminance(int lumAdjust, bool isAdjustLight)
            {
                return GetColorValFromHLSVal(lightness, lumAdjust, isAdjustLight);
            } //end GetLuminance

            /// <summary>
            /// adjustVal is in thousandths: the lighter path with a positive value interpolates
            /// toward 241, with a negative value scales down, and the darker path adds
            /// adjustVal*240/1000 and clamps to 0..240.
            /// </summary>
            static int GetColorValFromHLSVal(int colorVal, int adjustVal, bool isLighterAdjust)
            {
                if (adjustVal == 0)
                {
                    return colorVal; // no problem
                }

                if (isLighterAdjust)
                { // Lighter          
                    // The long operands make the sum and division 64-bit before the result is cast
                    // back to int.
                    if (adjustVal > 0)
                    {
                        return (int)((colorVal * (1000 - adjustVal) + (HLSMAX + 1L) * adjustVal) / 1000L);
                    }
                    else
                    {
                        // Example: lightness 120 with -333 gives 120*667/1000 = 80.
                        return (colorVal * (adjustVal + 1000) / 1000);
                    } //end if
                }
                else
                { // Darker
                    // Example: lightness 100 with -500 gives 100-120 = -20, clamped to 0.
                    int newAdjustVal = colorVal;
                    newAdjustVal += (int)(adjustVal * (long)HLSMAX / 1000L);
                    if (newAdjustVal < 0)
                    {
                        newAdjustVal = 0;
                    } //end if                

                    if (newAdjustVal > HLSMAX)
                    {
                        newAdjustVal = HLSMAX;
                    } //end if

                    return newAdjustVal;
                } //end if
            } //end GetColorValFromHLSVal


            /// <summary>
            /// Converts back to opaque RGB; note the argument order is hue, lum, sat.
            /// </summary>
            public static System.Windows.Media.Color ToColor(int hue, int lum, int sat)
            {
                byte r;
                byte g;
                byte b;
                if (sat == 0)
                {
                    // Greys map lightness straight onto the channel value. Example: lum 120 gives
                    // 120*255/240 = 127 on all three channels.
                    byte i = (byte)(lum * RGBMAX / (HLSMAX));
                    b = r = g = i;
                }
                else
                {
                    int magic2;
                    if (lum <= HLSMAX / 2)
                    {
                        // magic2 and magic1 are the upper and lower channel levels for this
                        // lightness and saturation. Example: hue 0, lum 120, sat 240 gives 240 and
                        // 0.
                        magic2 = (lum * (HLSMAX + sat) + HLSMAX / 2) / HLSMAX;
                    }
                    else
                    {
                        magic2 = lum + sat - (((lum * sat) + (HLSMAX / 2)) / HLSMAX);
                    }

                    int magic1 = 2 * lum - magic2;

                    // Red samples the hue one third (80) ahead and blue one third behind, each
                    // rounded to 0..255. Example: hue 0, lum 120, sat 240 gives (255, 0, 0), the
                    // same red as above.
                    r = (byte)((HueToRGB(magic1, magic2, (hue + (HLSMAX / 3))) * RGBMAX + (HLSMAX / 2)) / (HLSMAX));
                    g = (byte)((HueToRGB(magic1, magic2, hue) * RGBMAX + (HLSMAX / 2)) / (HLSMAX));
                    b = (byte)((HueToRGB(magic1, magic2, (hue - (HLSMAX / 3))) * RGBMAX + (HLSMAX / 2)) / (HLSMAX));
                } //end if
                return System.Windows.Media.Color.FromArgb(RGBMAX, r, g, b);
            } //end ToColor

            /// <summary>
            /// Gives one channel level for a hue: a rising ramp over 0..40, magic2 up to 120, a
            /// falling ramp up to 160 and magic1 after that; the hue is wrapped by one period
            /// first, which covers the ±80 offsets in ToColor.
            /// </summary>
            static int HueToRGB(int magic1, int magic2, int hue)
            {
                if (hue < 0)
                {
                    hue += (HLSMAX);
                }

                if (hue > HLSMAX)
                {
                    hue -= (HLSMAX);
                } //end if

                // Rising ramp, rounded by HLSMAX/12. Example: magic1 0, magic2 240, hue 20 gives
                // (4800+20)/40 = 120.
                if (hue < (HLSMAX / 6))
                {
                    return (magic1 + (((magic2 - magic1) * hue + (HLSMAX / 12)) / (HLSMAX / 6)));
                }

                if (hue < (HLSMAX / 2))
                {
                    return magic2;
                } //end if

                if (hue < (HLSMAX * 2 / 3))
                {
                    return magic1 + (((magic2 - magic1) * (((HLSMAX * 2) / 3) - hue) + (HLSMAX / 12)) / (HLSMAX / 6));
                }

                return magic1;
            } //end HueToRGB

            /// <summary>
            /// Lists the components as hue, lightness, saturation, which differs from the
            /// constructor's computation order and from ToColor's argument order.
            /// </summary>
            public override string ToString()
            {
                return hue.ToString() + ", " + lightness.ToString() + ", " + saturation.ToString();
            } //end ToString
        } // end class HslColor
    } // end class DrawHelper
} // end namespace
