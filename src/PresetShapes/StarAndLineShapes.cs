/*
 * Builds the outlines of four closed polygon shapes, with 10, 12, 14 and 16 vertices, and of a
 * straight line, as ShapeObject subclasses bound to a Shape. Each constructor stores the Shape,
 * empties its adjust-handle list and assigns literal defaults before SetLoadedAvLstValues runs.
 * CreateGraphicsPaths calls CreateBaseVariables, then derives a chain of f fields from the
 * inherited base values and the pinned adj value. It then creates or moves a single adjust handle,
 * clears the geometry's stored adjust values and passes one path to the geometry through SetPaths.
 * LineShape skips the formulas and the handle and emits one open segment from corner to corner.
 */
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;
using ShapeGeometry;
using System.Windows;
using System.Windows.Media;
namespace PresetShapes
{
    /// <summary>
    /// Closed ten-vertex outline whose corners alternate between two sets. One set is built from
    /// wd2 and hd2 scaled by hf and vf. The other set is the same construction further scaled by
    /// the pinned adj value, so adj moves only the second set.
    /// </summary>
    internal class TenPointShape : ShapeObject
    {
        #region local variables fmlas

        /// <summary>
        /// Each field holds one formula result; all are rewritten on every CreateGraphicsPaths call
        /// and then read by both the handle step and the path step, so a formula cannot be removed
        /// without checking both.
        /// </summary>
        private double f1;
        private double f2;
        private double f3;
        private double f4;
        private double f5;
        private double f6;
        private double f7;
        private double f8;
        private double f9;
        private double f10;
        private double f11;
        private double f12;
        private double f13;
        private double f14;
        private double f15;
        private double f16;
        private double f17;
        private double f18;
        private double f19;
        private double f20;
        private double f21;
        private double f22;
        private double f23;
        private double f24;
        private double f25;
        private double f26;
        private double f27;
        private double f28;

        #endregion

        /// <summary>
        /// Clearing the handle list here makes the first CreateGraphicsPaths call take the branch
        /// that builds a new handle instead of moving an old one. The literals are assigned before
        /// SetLoadedAvLstValues, so anything that call sets is not overwritten by these defaults.
        /// </summary>
        public TenPointShape(Shape o)
        {
            m_shShape = o;
            m_shShape.GetGeometry().GetAdjustHandles().Clear();

            // adjusting values
            adj = Helper.FmlaLiteralValue(19098.0);
            // hf and vf only feed f2, f3 and f4; adj is the single value exposed through the
            // adjust handle.
            hf = Helper.FmlaLiteralValue(105146.0);
            SaveHF = true;
            vf = Helper.FmlaLiteralValue(110557.0);
            SaveVF = true;

            // set all loaded avLstValues
            SetLoadedAvLstValues(m_shShape);                  // set all already loaded avLst-values
        }

        #region overridden methods

        /// <summary>
        /// CreateBaseVariables runs first because every formula below reads the inherited base
        /// values (wd2, hd2, hc, vc, t). The formulas must come before the handle step, which reads
        /// f28, and before the path step, which reads most of the other fields.
        /// </summary>
        internal override void CreateGraphicsPaths()
        {
            // create base variables
            CreateBaseVariables(m_shShape);

            // main calculation
            this.f1 = Helper.FmlaPinTo(0, this.adj, 50000.0);
            // f2 and f3 come from wd2 and hd2 with hf and vf, and f4 from vc with vf. Every
            // vertical coordinate in the path is offset from f4 rather than vc, except the top
            // vertex at t.
            this.f2 = Helper.FmlaMultiplyDivide(this.wd2, this.hf, 100000.0);
            this.f3 = Helper.FmlaMultiplyDivide(this.hd2, this.vf, 100000.0);
            this.f4 = Helper.FmlaMultiplyDivide(this.vc, this.vf, 100000.0);
            // f5 to f8 pass f2 and f3 to the cosine and sine helpers with fixed angle arguments.
            // f9 and f12, and f10 and f11, then form mirror pairs about hc (subtract versus add),
            // and f13 and f14 offset f4.
            this.f5 = Helper.FmlaCosine(this.f2, 1080000.0);
            this.f6 = Helper.FmlaCosine(this.f2, 18360000.0);
            this.f7 = Helper.FmlaSine(this.f3, 1080000.0);
            this.f8 = Helper.FmlaSine(this.f3, 18360000.0);
            this.f9 = Helper.FmlaAddSubtract(hc, 0.0, this.f5);
            this.f10 = Helper.FmlaAddSubtract(hc, 0.0, this.f6);
            this.f11 = Helper.FmlaAddSubtract(hc, this.f6, 0.0);
            this.f12 = Helper.FmlaAddSubtract(hc, this.f5, 0.0);
            this.f13 = Helper.FmlaAddSubtract(this.f4, 0.0, this.f7);
            this.f14 = Helper.FmlaAddSubtract(this.f4, 0.0, this.f8);
            // f15 and f16 are the only places f1 enters, so changing adj moves only the vertices
            // built from f17 to f28. The vertices from f9 to f14 stay where they are.
            this.f15 = Helper.FmlaMultiplyDivide(this.f2, this.f1, 50000.0);
            this.f16 = Helper.FmlaMultiplyDivide(this.f3, this.f1, 50000.0);
            this.f17 = Helper.FmlaCosine(this.f15, 20520000.0);
            this.f18 = Helper.FmlaCosine(this.f15, 3240000.0);
            this.f19 = Helper.FmlaSine(this.f16, 3240000.0);
            this.f20 = Helper.FmlaSine(this.f16, 20520000.0);
            this.f21 = Helper.FmlaAddSubtract(hc, 0.0, this.f17);
            this.f22 = Helper.FmlaAddSubtract(hc, 0.0, this.f18);
            this.f23 = Helper.FmlaAddSubtract(hc, this.f18, 0.0);
            this.f24 = Helper.FmlaAddSubtract(hc, this.f17, 0.0);
            this.f25 = Helper.FmlaAddSubtract(this.f4, 0.0, this.f19);
            this.f26 = Helper.FmlaAddSubtract(this.f4, 0.0, this.f20);
            // f27 and f28 offset f4 by f16 in opposite directions. f27 is the path vertex on the
            // hc line, while f28 is read only for the handle position.
            this.f27 = Helper.FmlaAddSubtract(this.f4, this.f16, 0.0);
            this.f28 = Helper.FmlaAddSubtract(this.f4, 0.0, this.f16);

            // set adjust values
            if (this.m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
            {
                // The handle takes a 0 to 50000 range, the same bounds FmlaPinTo applies to adj
                // for f1, so dragging cannot produce a value the formulas would pin differently.
                // Once a handle exists, later calls take the else branch and only move handle 0 to
                // the recomputed (hc, f28), so it follows both resizing and adj changes.
                AdjustObject myAdjustValue;
                // Example: with no stored adjust values, or none under "adj", savedVal is 19098,
                // the same literal the constructor assigns and DefaultValue records. Otherwise the
                // current adj is used.
                double savedVal = (m_shShape.GetGeometry().GetAdjustValues() != null &&
                                    m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj")) ?
                                    this.adj : 19098;

                // Both coordinates are divided by 12700.0 before reaching AdjustPoint; for
                // instance hc = 127000 gives an x of 10.0.
                myAdjustValue = new AdjustHandle3
                            (new AdjustPoint(hc / 12700.0, this.f28 / 12700.0, false), "Adj",
                                            0.0, 50000.0, savedVal, this.m_shShape, true);
                myAdjustValue.DefaultValue = 19098;
                m_shShape.GetGeometry().GetAdjustHandles().Add(myAdjustValue);
            }
            else
                m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(
                                                new AdjustPoint(hc / 12700.0, this.f28 / 12700.0, false));

            // clear string for new properties
            m_shShape.GetGeometry().SetAdjustValues(null);

            // The stored adjust values were cleared only after the handle step, the one place in
            // this method that reads them. A single ShapePath holds the whole outline, and the
            // one-slot array is what SetPaths takes at the end.
            ShapePath[] shapeDrawProperties = new ShapePath[1];
            PathGeometry myPathGeometry = new PathGeometry();

            // define first path
            PathFigure myPathFigure = DrawHelper.PathBegin();
            myPathFigure = DrawHelper.PathBegin();

            // define new shape draw properties
            ShapePath ert = new ShapePath(true, PathSegmentKind.Normal);

            // draw path
            DrawHelper.MoveTo(myPathFigure, this.f9, this.f13, myPathGeometry, out myPathFigure);
            // MoveTo returns the figure through its out parameter, so the LnTo calls below append
            // to that returned figure. From (f9, f13) the ten vertices alternate between the f9 to
            // f14 set (including (hc, t)) and the f21 to f27 set, and they are symmetric about hc
            // because each x pair mirrors there.
            DrawHelper.LnTo(myPathFigure, this.f22, this.f25);
            DrawHelper.LnTo(myPathFigure, hc, this.t);
            DrawHelper.LnTo(myPathFigure, this.f23, this.f25);
            DrawHelper.LnTo(myPathFigure, this.f12, this.f13);
            DrawHelper.LnTo(myPathFigure, this.f24, this.f26);
            DrawHelper.LnTo(myPathFigure, this.f11, this.f14);
            DrawHelper.LnTo(myPathFigure, hc, this.f27);
            DrawHelper.LnTo(myPathFigure, this.f10, this.f14);
            DrawHelper.LnTo(myPathFigure, this.f21, this.f26);
            // Close joins the last vertex (f21, f26) back to (f9, f13), making a closed polygon,
            // which the path kind Normal is paired with here.
            DrawHelper.Close(myPathFigure);

            // add path to pathGeometry object
            myPathGeometry.Figures.Add(myPathFigure);

            // add path object to shape
            ert.PathManager.Add(myPathGeometry);

            // add entire shape object to shapeDrawProperties array and reset myPathGeometry
            shapeDrawProperties[0] = ert;
            myPathGeometry = new PathGeometry();

            // draw all shapes from the array to the shape
            m_shShape.GetGeometry().SetPaths(shapeDrawProperties);
        }

        #endregion
    }

    /// <summary>
    /// Closed twelve-vertex outline. Only hf scales the width, heights come from hd2 and hd4
    /// directly, and adj scales the second vertex set through f7 and f8.
    /// </summary>
    internal class TwelvePointShape : ShapeObject
    {
        #region local variables fmlas

        /// <summary>
        /// Formula results shared by the handle step and the path step, all recomputed on each
        /// CreateGraphicsPaths call.
        /// </summary>
        private double f1;
        private double f2;
        private double f3;
        private double f4;
        private double f5;
        private double f6;
        private double f7;
        private double f8;
        private double f9;
        private double f10;
        private double f11;
        private double f12;
        private double f13;
        private double f14;
        private double f15;
        private double f16;
        private double f17;

        #endregion

        /// <summary>
        /// Same pattern as the ten-vertex constructor: handles cleared first, literals assigned,
        /// and SetLoadedAvLstValues last so its values are not overwritten.
        /// </summary>
        public TwelvePointShape(Shape o)
        {
            m_shShape = o;
            m_shShape.GetGeometry().GetAdjustHandles().Clear();

            this.adj = NorvoZo.Drawing.Helper.FmlaLiteralValue(28868);
            // No vf is assigned and SaveVF is left unchanged, so vertical placement does not
            // depend on a vertical factor here.
            hf = NorvoZo.Drawing.Helper.FmlaLiteralValue(115470);
            SaveHF = true;

            SetLoadedAvLstValues(m_shShape);   // set all already loaded avLst-values
        }

        #region overridden methods

        internal override void CreateGraphicsPaths()
        {
            // create base variables
            CreateBaseVariables(m_shShape);

            // main calculation
            this.f1 = NorvoZo.Drawing.Helper.FmlaPinTo(0, this.adj, 50000.0);
            // f3 passes f2 to the cosine helper and f4 and f5 mirror it about hc. f6 offsets vc by
            // hd4, pairing with the vertices at y = hd4 on the other half of the path.
            this.f2 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.wd2, this.hf, 100000.0);
            this.f3 = NorvoZo.Drawing.Helper.FmlaCosine(this.f2, 1800000.0);
            this.f4 = NorvoZo.Drawing.Helper.FmlaAddSubtract(hc, 0.0, this.f3);
            this.f5 = NorvoZo.Drawing.Helper.FmlaAddSubtract(hc, this.f3, 0.0);
            this.f6 = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.vc, this.hd4, 0.0);
            // f7 and f8 are where adj enters, so it moves only the values from f7 to f17. f9
            // applies the multiply-divide helper to f7 with 1.0 and 2.0, and f10 to f13 place f7
            // and f9 on both sides of hc.
            this.f7 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.f2, this.f1, 50000.0);
            this.f8 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.hd2, this.f1, 50000.0);
            this.f9 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.f7, 1.0, 2.0);
            this.f10 = NorvoZo.Drawing.Helper.FmlaAddSubtract(hc, 0.0, this.f7);
            this.f11 = NorvoZo.Drawing.Helper.FmlaAddSubtract(hc, 0.0, this.f9);
            this.f12 = NorvoZo.Drawing.Helper.FmlaAddSubtract(hc, this.f9, 0.0);
            this.f13 = NorvoZo.Drawing.Helper.FmlaAddSubtract(hc, this.f7, 0.0);
            // f14 passes f8 to the sine helper; f15 and f16 offset vc by it both ways. f17 offsets
            // vc by f8 itself and is read only for the handle position.
            this.f14 = NorvoZo.Drawing.Helper.FmlaSine(this.f8, 3600000.0);
            this.f15 = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.vc, 0.0, f14);
            this.f16 = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.vc, f14, 0.0);
            this.f17 = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.vc, 0.0, this.f8);

            // set adjust values
            if (this.m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
            {
                AdjustObject myAdjustValue;
                // Example: without a stored "adj" entry savedVal is 28868, matching the
                // constructor literal and DefaultValue; otherwise the current adj is kept.
                double savedVal = (m_shShape.GetGeometry().GetAdjustValues() != null &&
                                    m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj")) ?
                                    this.adj : 28868;
                // Placed at (hc, f17), each divided by 12700.0. Later calls only move handle 0 to
                // the recomputed point through the else branch.
                myAdjustValue = new AdjustHandle3
                            (new AdjustPoint(hc / 12700.0, this.f17 / 12700.0, false), "Adj",
                                            0.0, 50000.0, savedVal, this.m_shShape, true);
                myAdjustValue.DefaultValue = 28868;
                m_shShape.GetGeometry().GetAdjustHandles().Add(myAdjustValue);
            }
            else
                m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(
                                                new AdjustPoint(hc / 12700.0, this.f17 / 12700.0, false));

            // clear string for new properties
            m_shShape.GetGeometry().SetAdjustValues(null);

            // One closed path is built and handed to SetPaths in a one-slot array.
            ShapePath[] shapeDrawProperties = new ShapePath[1];
            PathGeometry myPathGeometry = new PathGeometry();

            // define first path
            PathFigure myPathFigure = DrawHelper.PathBegin();
            myPathFigure = DrawHelper.PathBegin();

            // define new shape draw properties
            ShapePath ert = new ShapePath(true, PathSegmentKind.Normal);

            // draw path
            DrawHelper.MoveTo(myPathFigure, this.f4, this.hd4, myPathGeometry, out myPathFigure);
            // The twelve vertices alternate between the first set (f4, f5, hc with hd4, t, f6, b)
            // and the adj-scaled set (f10 to f13 with f15, vc, f16), starting at (f4, hd4) and
            // ending at (f10, vc) before Close.
            DrawHelper.LnTo(myPathFigure, this.f11, this.f15);
            DrawHelper.LnTo(myPathFigure, hc, this.t);
            DrawHelper.LnTo(myPathFigure, this.f12, this.f15);
            DrawHelper.LnTo(myPathFigure, this.f5, this.hd4);
            DrawHelper.LnTo(myPathFigure, this.f13, this.vc);
            DrawHelper.LnTo(myPathFigure, this.f5, this.f6);
            DrawHelper.LnTo(myPathFigure, this.f12, this.f16);
            DrawHelper.LnTo(myPathFigure, hc, this.b);
            DrawHelper.LnTo(myPathFigure, this.f11, this.f16);
            DrawHelper.LnTo(myPathFigure, this.f4, this.f6);
            DrawHelper.LnTo(myPathFigure, this.f10, this.vc);
            DrawHelper.Close(myPathFigure);

            // add path to pathGeometry object
            myPathGeometry.Figures.Add(myPathFigure);

            // add path object to shape
            ert.PathManager.Add(myPathGeometry);

            // add entire shape object to shapeDrawProperties array and reset myPathGeometry
            shapeDrawProperties[0] = ert;
            myPathGeometry = new PathGeometry();

            // draw all shapes from the array to the shape
            m_shShape.GetGeometry().SetPaths(shapeDrawProperties);
        }

        #endregion
    }

    /// <summary>
    /// Closed fourteen-vertex outline. Its first-set offsets come from multiplying f2 and f3 by
    /// fixed constants instead of the cosine and sine helpers, and adj scales the second set.
    /// </summary>
    internal class FourteenPointShape : ShapeObject
    {
        /// <summary>
        /// Formula results for the current size and adj, rewritten on every CreateGraphicsPaths
        /// call and read by the handle and path steps.
        /// </summary>
        private double f1;
        private double f2;
        private double f3;
        private double f4;
        private double f5;
        private double f6;
        private double f7;
        private double f8;
        private double f9;
        private double f10;
        private double f11;
        private double f12;
        private double f13;
        private double f14;
        private double f15;
        private double f16;
        private double f17;
        private double f18;
        private double f19;
        private double f20;
        private double f21;
        private double f22;
        private double f23;
        private double f24;
        private double f25;
        private double f26;
        private double f27;
        private double f28;
        private double f29;
        private double f30;
        private double f31;
        private double f32;
        private double f33;
        private double f34;
        private double f35;
        private double f36;
        private double f37;
        private double f38;

        /// <summary>
        /// Assigns adj, hf and vf defaults with their save flags, then lets SetLoadedAvLstValues
        /// apply any loaded values over them.
        /// </summary>
        public FourteenPointShape(Shape o)
        {
            m_shShape = o;
            m_shShape.GetGeometry().GetAdjustHandles().Clear();

            // adjusting values
            this.adj = NorvoZo.Drawing.Helper.FmlaLiteralValue(34601);
            this.hf = NorvoZo.Drawing.Helper.FmlaLiteralValue(102572);
            this.SaveHF = true;
            this.vf = NorvoZo.Drawing.Helper.FmlaLiteralValue(105210);
            this.SaveVF = true;

            SetLoadedAvLstValues(m_shShape);                  // set all already loaded avLst-values
        }

        #region overridden methods

        internal override void CreateGraphicsPaths()
        {
            // create base variables
            CreateBaseVariables(m_shShape);

            // main calculation
            this.f1 = NorvoZo.Drawing.Helper.FmlaPinTo(0, this.adj, 50000.0);
            // f2, f3 and f4 are built as in the ten-vertex shape; every vertical coordinate except
            // t is an offset from f4.
            this.f2 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.wd2, this.hf, 100000.0);
            this.f3 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.hd2, this.vf, 100000.0);
            this.f4 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.vc, this.vf, 100000.0);
            // f5 to f7 feed the mirror pairs f11 and f16, f12 and f15, f13 and f14 about hc. f8 to
            // f10 feed f17 to f19, which offset f4.
            this.f5 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.f2, 97493.0, 100000.0);
            this.f6 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.f2, 78183.0, 100000.0);
            this.f7 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.f2, 43388.0, 100000.0);
            this.f8 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.f3, 62349.0, 100000.0);
            this.f9 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.f3, 22252.0, 100000.0);
            this.f10 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.f3, 90097.0, 100000.0);
            this.f11 = NorvoZo.Drawing.Helper.FmlaAddSubtract(hc, 0.0, this.f5);
            this.f12 = NorvoZo.Drawing.Helper.FmlaAddSubtract(hc, 0.0, this.f6);
            this.f13 = NorvoZo.Drawing.Helper.FmlaAddSubtract(hc, 0.0, this.f7);
            this.f14 = NorvoZo.Drawing.Helper.FmlaAddSubtract(hc, this.f7, 0.0);
            this.f15 = NorvoZo.Drawing.Helper.FmlaAddSubtract(hc, this.f6, 0.0);
            this.f16 = NorvoZo.Drawing.Helper.FmlaAddSubtract(hc, this.f5, 0.0);
            this.f17 = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.f4, 0.0, this.f8);
            this.f18 = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.f4, this.f9, 0.0);
            this.f19 = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.f4, this.f10, 0.0);
            // f20 and f21 are the only uses of f1. f22 to f24 apply the same three constants to
            // f20 that f5 to f7 apply to f2, and f25 to f30 mirror them about hc.
            this.f20 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.f2, this.f1, 50000.0);
            this.f21 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.f3, this.f1, 50000.0);
            this.f22 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.f20, 97493.0, 100000.0);
            this.f23 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.f20, 78183.0, 100000.0);
            this.f24 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.f20, 43388.0, 100000.0);
            this.f25 = NorvoZo.Drawing.Helper.FmlaAddSubtract(hc, 0.0, this.f22);
            this.f26 = NorvoZo.Drawing.Helper.FmlaAddSubtract(hc, 0.0, this.f23);
            this.f27 = NorvoZo.Drawing.Helper.FmlaAddSubtract(hc, 0.0, this.f24);
            this.f28 = NorvoZo.Drawing.Helper.FmlaAddSubtract(hc, this.f24, 0.0);
            this.f29 = NorvoZo.Drawing.Helper.FmlaAddSubtract(hc, this.f23, 0.0);
            this.f30 = NorvoZo.Drawing.Helper.FmlaAddSubtract(hc, this.f22, 0.0);
            // f31 to f33 scale f21 by the three vertical constants, and f34 to f36 offset f4 by
            // them.
            this.f31 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.f21, 90097.0, 100000.0);
            this.f32 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.f21, 22252.0, 100000.0);
            this.f33 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.f21, 62349.0, 100000.0);
            this.f34 = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.f4, 0.0, this.f31);
            this.f35 = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.f4, 0.0, this.f32);
            this.f36 = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.f4, this.f33, 0.0);
            // f37 and f38 offset f4 by f21 in opposite directions. f37 is the vertex on the hc
            // line and f38 is read only for the handle.
            this.f37 = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.f4, this.f21, 0.0);
            this.f38 = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.f4, 0.0, this.f21);

            // set adjust values
            if (this.m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
            {
                AdjustObject myAdjustValue;
                // Example: with no stored "adj" entry savedVal is 34601, the constructor literal
                // and DefaultValue; otherwise the current adj is used.
                double savedVal = (m_shShape.GetGeometry().GetAdjustValues() != null &&
                                    m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj")) ?
                                    this.adj : 34601;
                // Handle at (hc, f38), each coordinate divided by 12700.0. Later calls only move
                // handle 0 to this recomputed point.
                myAdjustValue = new AdjustHandle3
                            (new AdjustPoint(hc/12700.0, this.f38/12700.0, false), "Adj",
                                            0.0, 50000.0, savedVal, this.m_shShape, true);
                myAdjustValue.DefaultValue = 34601;
                m_shShape.GetGeometry().GetAdjustHandles().Add(myAdjustValue);
            }
            else
                m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(
                                                new AdjustPoint(hc/12700.0, this.f38/12700.0, false));

            // clear string for new properties
            m_shShape.GetGeometry().SetAdjustValues(null);

            // A single closed path is built below and passed to SetPaths in a one-slot array.
            ShapePath[] shapeDrawProperties = new ShapePath[1];
            PathGeometry myPathGeometry = new PathGeometry();

            // define first path
            PathFigure myPathFigure = DrawHelper.PathBegin();
            myPathFigure = DrawHelper.PathBegin();

            // define new shape draw properties
            ShapePath ert = new ShapePath(true, PathSegmentKind.Normal);

            // Draw path
            DrawHelper.MoveTo(myPathFigure, this.f11, this.f18, myPathGeometry, out myPathFigure);
            // Fourteen vertices from (f11, f18), alternating between the f11 to f19 set with (hc,
            // t) and the f25 to f37 set, and mirrored about hc. Close returns from (f26, f36) to
            // the start.
            DrawHelper.LnTo(myPathFigure, this.f25, this.f35);
            DrawHelper.LnTo(myPathFigure, this.f12, this.f17);
            DrawHelper.LnTo(myPathFigure, this.f27, this.f34);
            DrawHelper.LnTo(myPathFigure, hc, this.t);
            DrawHelper.LnTo(myPathFigure, this.f28, this.f34);
            DrawHelper.LnTo(myPathFigure, this.f15, this.f17);
            DrawHelper.LnTo(myPathFigure, this.f30, this.f35);
            DrawHelper.LnTo(myPathFigure, this.f16, this.f18);
            DrawHelper.LnTo(myPathFigure, this.f29, this.f36);
            DrawHelper.LnTo(myPathFigure, this.f14, this.f19);
            DrawHelper.LnTo(myPathFigure, hc, this.f37);
            DrawHelper.LnTo(myPathFigure, this.f13, this.f19);
            DrawHelper.LnTo(myPathFigure, this.f26, this.f36);
            DrawHelper.Close(myPathFigure);

            // add path to pathGeometry object
            myPathGeometry.Figures.Add(myPathFigure);

            // add path object to shape
            ert.PathManager.Add(myPathGeometry);

            // add entire shape object to shapeDrawProperties array and reset myPathGeometry
            shapeDrawProperties[0] = ert;
            myPathGeometry = new PathGeometry();

            // draw all shapes from the array to the shape
            m_shShape.GetGeometry().SetPaths(shapeDrawProperties);
        }

        #endregion
    }

    /// <summary>
    /// Closed sixteen-vertex outline with no hf or vf. First-set offsets come straight from wd2 and
    /// hd2, four vertices lie at l, t, r and b on the hc and vc lines, and adj scales the second
    /// set.
    /// </summary>
    internal class SeventeenPointShape : ShapeObject
    {
        #region local variables fmlas

        /// <summary>
        /// Formula results recomputed on each CreateGraphicsPaths call and shared by the handle and
        /// path steps.
        /// </summary>
        private double f1;
        private double f2;
        private double f3;
        private double f4;
        private double f5;
        private double f6;
        private double f7;
        private double f8;
        private double f9;
        private double f10;
        private double f11;
        private double f12;
        private double f13;
        private double f14;
        private double f15;
        private double f16;
        private double f17;
        private double f18;
        private double f19;
        private double f20;
        private double f21;
        private double f22;

        #endregion

        /// <summary>
        /// Only adj gets a default here. SetLoadedAvLstValues runs after it so a loaded value is
        /// not overwritten.
        /// </summary>
        public SeventeenPointShape(Shape o)
        {
            m_shShape = o;
            this.m_shShape.GetGeometry().GetAdjustHandles().Clear();

            // adjusting values
            this.adj = NorvoZo.Drawing.Helper.FmlaLiteralValue(37500);
            SetLoadedAvLstValues(m_shShape);                  // set all already loaded avLst-values
        }

        #region overridden methods

        internal override void CreateGraphicsPaths()
        {
            // create base variables
            CreateBaseVariables(m_shShape);

            // main calculation
            this.f1 = NorvoZo.Drawing.Helper.FmlaPinTo(0, this.adj, 50000.0);
            // f2 and f5 pass wd2 and hd2 to the cosine and sine helpers with the same angle
            // argument. f3 and f4 mirror f2 about hc, and f6 and f7 mirror f5 about vc.
            this.f2 = NorvoZo.Drawing.Helper.FmlaCosine(this.wd2, 2700000.0);
            this.f3 = NorvoZo.Drawing.Helper.FmlaAddSubtract(hc, 0.0, this.f2);
            this.f4 = NorvoZo.Drawing.Helper.FmlaAddSubtract(hc, this.f2, 0.0);
            this.f5 = NorvoZo.Drawing.Helper.FmlaSine(this.hd2, 2700000.0);
            this.f6 = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.vc, 0.0, this.f5);
            this.f7 = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.vc, this.f5, 0.0);
            // f8 and f9 are the only uses of f1. f10 to f13 scale them by two fixed constants, and
            // f14 to f21 place those on both sides of hc and vc.
            this.f8 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.wd2, this.f1, 50000.0);
            this.f9 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.hd2, this.f1, 50000.0);
            this.f10 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.f8, 92388.0, 100000.0);
            this.f11 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.f8, 38268.0, 100000.0);
            this.f12 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.f9, 92388.0, 100000.0);
            this.f13 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.f9, 38268.0, 100000.0);
            this.f14 = NorvoZo.Drawing.Helper.FmlaAddSubtract(hc, 0.0, this.f10);
            this.f15 = NorvoZo.Drawing.Helper.FmlaAddSubtract(hc, 0.0, this.f11);
            this.f16 = NorvoZo.Drawing.Helper.FmlaAddSubtract(hc, this.f11, 0.0);
            this.f17 = NorvoZo.Drawing.Helper.FmlaAddSubtract(hc, this.f10, 0.0);
            this.f18 = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.vc, 0.0, this.f12);
            this.f19 = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.vc, 0.0, this.f13);
            this.f20 = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.vc, this.f13, 0.0);
            this.f21 = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.vc, this.f12, 0.0);
            // f22 offsets vc by f9 and is read only for the handle position.
            this.f22 = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.vc, 0.0, this.f9);

            // set adjust values
            if (this.m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
            {
                AdjustObject myAdjustValue;
                // Example: with no stored "adj" entry savedVal is 37500, the constructor literal
                // and DefaultValue; otherwise the current adj is used.
                double savedVal = (m_shShape.GetGeometry().GetAdjustValues() != null &&
                                    m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj")) ?
                                    this.adj : 37500;
                // Handle at (hc, f22), each divided by 12700.0. Later calls move handle 0 to the
                // recomputed point instead of adding another.
                myAdjustValue = new AdjustHandle3
                            (new AdjustPoint(hc / 12700.0, this.f22 / 12700.0, false), "Adj",
                                            0.0, 50000.0, savedVal, this.m_shShape, true);
                myAdjustValue.DefaultValue = 37500;
                m_shShape.GetGeometry().GetAdjustHandles().Add(myAdjustValue);
            }
            else
                m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(
                                                new AdjustPoint(hc / 12700.0, this.f22 / 12700.0, false));

            // clear string for new properties
            m_shShape.GetGeometry().SetAdjustValues(null);

            ShapePath[] shapeDrawProperties = new ShapePath[1];
            PathGeometry myPathGeometry = new PathGeometry();

            // starts with custom x=l, y=vc
            // define first path
            PathFigure myPathFigure = DrawHelper.PathBegin();
            myPathFigure = DrawHelper.PathBegin();

            // define new shape draw properties
            ShapePath ert = new ShapePath(true, PathSegmentKind.Normal);

            // draw path
            DrawHelper.MoveTo(myPathFigure, l, vc, myPathGeometry, out myPathFigure);
            // Sixteen vertices alternate between the first set (l, f3, hc, f4, r with vc, f6, t,
            // f7, b) and the adj-scaled set (f14 to f17 with f18 to f21). They are symmetric about
            // both hc and vc, ending at (f14, f20) before Close.
            DrawHelper.LnTo(myPathFigure, this.f14, this.f19);
            DrawHelper.LnTo(myPathFigure, this.f3, this.f6);
            DrawHelper.LnTo(myPathFigure, this.f15, this.f18);
            DrawHelper.LnTo(myPathFigure, hc, this.t);
            DrawHelper.LnTo(myPathFigure, this.f16, this.f18);
            DrawHelper.LnTo(myPathFigure, this.f4, this.f6);
            DrawHelper.LnTo(myPathFigure, this.f17, this.f19);
            DrawHelper.LnTo(myPathFigure, r, vc);
            DrawHelper.LnTo(myPathFigure, this.f17, this.f20);
            DrawHelper.LnTo(myPathFigure, this.f4, this.f7);
            DrawHelper.LnTo(myPathFigure, this.f16, this.f21);
            DrawHelper.LnTo(myPathFigure, hc, this.b);
            DrawHelper.LnTo(myPathFigure, this.f15, this.f21);
            DrawHelper.LnTo(myPathFigure, this.f3, this.f7);
            DrawHelper.LnTo(myPathFigure, this.f14, this.f20);
            DrawHelper.Close(myPathFigure);

            // add path to pathGeometry object
            myPathGeometry.Figures.Add(myPathFigure);

            // add path object to shape
            ert.PathManager.Add(myPathGeometry);

            // add entire shape object to shapeDrawProperties array and reset myPathGeometry
            shapeDrawProperties[0] = ert;
            myPathGeometry = new PathGeometry();

            // draw all shapes from the array to the shape
            m_shShape.GetGeometry().SetPaths(shapeDrawProperties);
        }

        #endregion
    }

    /// <summary>
    /// A single straight segment with no formulas and no adjust handle.
    /// </summary>
    internal class LineShape : ShapeObject
    {
        /// <summary>
        /// Only clears the handle list; no defaults are assigned and SetLoadedAvLstValues is not
        /// called, since nothing here reads adj.
        /// </summary>
        public LineShape(Shape o)
        {
            m_shShape = o;
            m_shShape.GetGeometry().GetAdjustHandles().Clear();
        }

        #region overridden methods

        /// <summary>
        /// CreateBaseVariables still runs first because the segment's ends come from the base
        /// values l, t, r and b.
        /// </summary>
        internal override void CreateGraphicsPaths()
        {
            // create base variables
            CreateBaseVariables(m_shShape);

            // One ShapePath in a one-slot array, passed to SetPaths below like the polygon shapes.
            // It uses PathSegmentKind.None instead of Normal.
            ShapePath[] shapeDrawProperties = new ShapePath[1];
            PathGeometry myPathGeometry = new PathGeometry();

            // define first path
            PathFigure myPathFigure = DrawHelper.PathBegin();
            myPathFigure = DrawHelper.PathBegin();

            // define new shape draw properties
            ShapePath ert = new ShapePath(true, PathSegmentKind.None);

            // draw path
            DrawHelper.MoveTo(myPathFigure, this.l, this.t, myPathGeometry, out myPathFigure);
            // The segment runs from (l, t) to (r, b). Close is not called, so the figure stays an
            // open two-point path.
            DrawHelper.LnTo(myPathFigure, this.r, this.b);

            // add path to pathGeometry object
            myPathGeometry.Figures.Add(myPathFigure);

            // add path object to shape
            ert.PathManager.Add(myPathGeometry);

            // add entire shape object to shapeDrawProperties array and reset myPathGeometry
            shapeDrawProperties[0] = ert;
            myPathGeometry = new PathGeometry();

            // draw all shapes from the array to the shape
            m_shShape.GetGeometry().SetPaths(shapeDrawProperties);
        }

        #endregion
    }
}
