/*
 * Builds the outline and drag handles for two bordered callout presets: a filled rectangle, a
 * stroked vertical figure and a stroked polyline. Each constructor stores the shape, empties its
 * adjustment list, sets default adjustments and then calls ConverterBase. ComputeLayout runs
 * UpdateBase and derives coordinates from h_adjust, w_adjust and those defaults. If the adjustment
 * list is empty it creates handle pairs; otherwise it moves the existing ones. Either way it
 * clears CustomText and passes three path groups to PresetGeometry.AdjustValues, and the update
 * branch depends on the list order set when the handles are created.
 */
namespace App.Drawing.Presets
{
    using System.Windows.Media;
    using NorvoZo.Drawing;

    /// <summary>
    /// Has four adjustments in two handle pairs: Adj1 and Adj2 place the polyline's first point and
    /// Adj3 and Adj4 its second, so the polyline is one straight segment.
    /// </summary>
    class BorderCallout1 : PresetShapeBase
    {
        public BorderCallout1(Shape e)
        {
            data = e;
            // Clearing the list here means the next ComputeLayout takes its create branch unless
            // something refills the list in between.
            data.PresetGeometry.ModifyAdjustmentValues.Clear();

            // Adj1 and Adj3 are later paired with h_adjust and Adj2 and Adj4 with w_adjust. The
            // same literals reappear in ComputeLayout as fallback and initial handle values, so a
            // change here must be repeated there.
            adj1Default = GeometryMath.ModToValue(18750);
            adj2Default = GeometryMath.ModToValue(-8333);
            adj3Default = GeometryMath.ModToValue(112500);
            adj4Default = GeometryMath.ModToValue(-38333);

            ConverterBase(data);
        }

        #region ComputeLayout

        /// <summary>
        /// The branch taken depends only on whether the adjustment list is empty. Both branches put
        /// the handles at the same coordinates that the polyline uses.
        /// </summary>
        internal override void ComputeLayout()
        {
            // Runs before any coordinate is derived, so everything below reads h_adjust, w_adjust
            // and the bounds as they stand after the base update.
            UpdateBase(data);

            // Vertical values come from h_adjust and horizontal ones from w_adjust, each with
            // 100000 as the third argument. (wValue, gdValue) is the polyline's first point and
            // (lValue, tValue) its second.
            gdValue = GeometryMath.MultiplicationValue(h_adjust, adj1Default, 100000d);
            wValue = GeometryMath.MultiplicationValue(w_adjust, adj2Default, 100000d);
            tValue = GeometryMath.MultiplicationValue(h_adjust, adj3Default, 100000d);
            lValue = GeometryMath.MultiplicationValue(w_adjust, adj4Default, 100000d);

            ShapeAdjustment item;
            double value;
            // An empty list means no handles exist yet and they must be built. A non-empty list is
            // assumed to hold the handles built earlier, which only need new points.
            if (data.PresetGeometry.ModifyAdjustmentValues.Count == 0)
            {
                #region Create handles
                // value is adj2Default only when CustomText carries an "adj2" key, and the literal
                // otherwise. It is passed to the constructor, and Value is then set to the literal
                // on the following line.
                value = data.PresetGeometry.CustomText != null && data.PresetGeometry.CustomText.ContainsKey("adj2") == true ? adj2Default : -8333d;
                // Each pair shares one point, and the AdjustHandle2 is added before its
                // AngleAdjustHandle, giving the list order Adj2, Adj1, Adj4, Adj3. Coordinates are
                // divided by 12700, and the limits span -int.MaxValue to int.MaxValue.
                item = new AdjustHandle2(new ShapePoint(wValue / 12700, gdValue / 12700, false), "Adj2", -int.MaxValue, int.MaxValue, value, data, false);

                item.Value = -8333d;
                data.PresetGeometry.ModifyAdjustmentValues.Add(item);

                value = data.PresetGeometry.CustomText != null && data.PresetGeometry.CustomText.ContainsKey("adj1") == true ? adj1Default : 18750d;
                item = new AngleAdjustHandle(new ShapePoint(wValue / 12700, gdValue / 12700, false), "Adj1", -int.MaxValue, int.MaxValue, value, data, false);

                item.Value = 18750d;
                data.PresetGeometry.ModifyAdjustmentValues.Add(item);

                value = data.PresetGeometry.CustomText != null && data.PresetGeometry.CustomText.ContainsKey("adj4") == true ? adj4Default : -38333d;
                item = new AdjustHandle2(new ShapePoint(lValue / 12700, tValue / 12700, false), "Adj4", -int.MaxValue, int.MaxValue, value, data, false);

                item.Value = -38333d;
                data.PresetGeometry.ModifyAdjustmentValues.Add(item);

                value = data.PresetGeometry.CustomText != null && data.PresetGeometry.CustomText.ContainsKey("adj3") == true ? adj3Default : 112500d;
                item = new AngleAdjustHandle(new ShapePoint(lValue / 12700, tValue / 12700, false), "Adj3", -int.MaxValue, int.MaxValue, value, data, false);

                item.Value = 112500d;
                data.PresetGeometry.ModifyAdjustmentValues.Add(item);

                #endregion
            }
            else
            {
                #region Update handle positions
                // Indexes 0 and 1 are the Adj2/Adj1 pair and 2 and 3 the Adj4/Adj3 pair. The list
                // must hold at least four entries in creation order, or this indexing fails or
                // moves the wrong handle.
                data.PresetGeometry.ModifyAdjustmentValues[0].AdjustmentLinePosition.Handle.Point = new ShapePoint(wValue / 12700, gdValue / 12700, false);
                data.PresetGeometry.ModifyAdjustmentValues[1].AdjustmentLinePosition.Handle.Point = new ShapePoint(wValue / 12700, gdValue / 12700, false);
                data.PresetGeometry.ModifyAdjustmentValues[2].AdjustmentLinePosition.Handle.Point = new ShapePoint(lValue / 12700, tValue / 12700, false);
                data.PresetGeometry.ModifyAdjustmentValues[3].AdjustmentLinePosition.Handle.Point = new ShapePoint(lValue / 12700, tValue / 12700, false);
                #endregion
            }

            #region Clear stored values

            // Because CustomText is cleared on every pass, it takes effect only if it is set while
            // the handle list is empty. Otherwise it is discarded without being read.
            data.PresetGeometry.CustomText = null;
            #endregion

            PathFigure figure;
            PathSegmentGroup segment;
            // Holds three groups in a fixed order: the filled rectangle at index 0, then the two
            // stroked figures.
            PathSegmentGroup[] pathSegment0 = new PathSegmentGroup[3];
            PathGeometry figureCollection0 = new PathGeometry();

            // Create subpath.
            #region path1
            figure = PathBuilder.Create();
            // The filled rectangle runs from (left, top) across to width, down to mValue, back to
            // left and is then closed.
            segment = new PathSegmentGroup(true, SegmentKind.Filled);
            PathBuilder.Start(
                figure,
                left, top,
                figureCollection0, out figure);

            PathBuilder.LineTo(
                figure, width, top);
            PathBuilder.LineTo(
                figure, width, mValue);
            PathBuilder.LineTo(
                figure, left, mValue);

            PathBuilder.Close(figure);

            figureCollection0.Figures.Add(figure);

            segment.Value.Add(figureCollection0);
            pathSegment0[0] = segment;
            #endregion

            #region path2
            // A new PathGeometry keeps this figure out of the geometry already stored in group 0.
            figureCollection0 = new PathGeometry();
            figure = PathBuilder.Create();
            // Stroked only: a figure starting at (wValue, top) that is closed and then given a
            // line to (wValue, mValue).
            segment = new PathSegmentGroup(true, SegmentKind.Stroked);
            PathBuilder.Start(
                figure,
                wValue, top,
                figureCollection0, out figure);

            PathBuilder.Close(figure);
            PathBuilder.LineTo(
                figure, wValue, mValue);

            figureCollection0.Figures.Add(figure);

            segment.Value.Add(figureCollection0);
            pathSegment0[1] = segment;
            #endregion

            #region path3
            figureCollection0 = new PathGeometry();
            figure = PathBuilder.Create();
            segment = new PathSegmentGroup(true, SegmentKind.Stroked);
            // The polyline starts at the same unscaled point as the first handle pair and ends at
            // the second pair's point. It is left open.
            PathBuilder.Start(
                figure,
                wValue, gdValue,
                figureCollection0, out figure);

            PathBuilder.LineTo(
                figure, lValue, tValue);
            figureCollection0.Figures.Add(figure);

            segment.Value.Add(figureCollection0);
            pathSegment0[2] = segment;
            #endregion

            // All three groups are handed over together in a single call.
            data.PresetGeometry.AdjustValues(pathSegment0);
        }
        #endregion
    }

    /// <summary>
    /// Uses the same scheme with eight adjustments in four handle pairs, so the polyline runs
    /// through four points in three segments.
    /// </summary>
    class BorderCallout3 : PresetShapeBase
    {
        public BorderCallout3(Shape e)
        {
            data = e;
            data.PresetGeometry.ModifyAdjustmentValues.Clear();

            // Odd adjustments are later paired with h_adjust and even ones with w_adjust. The
            // literals also appear in ComputeLayout as fallback and initial handle values, so both
            // places must change together.
            adj1Default = GeometryMath.ModToValue(18750);
            adj2Default = GeometryMath.ModToValue(-8333);
            adj3Default = GeometryMath.ModToValue(18750);
            adj4Default = GeometryMath.ModToValue(-16667);
            adj5Default = GeometryMath.ModToValue(100000);
            adj6Default = GeometryMath.ModToValue(-16667);
            adj7Default = GeometryMath.ModToValue(112963);
            adj8Default = GeometryMath.ModToValue(-8333);

            ConverterBase(data);
        }

        #region ComputeLayout

        internal override void ComputeLayout()
        {
            UpdateBase(data);

            // The points (wValue, geValue), (lValue, tValue), (cValue, mValue) and (rValue,
            // bValue) are the polyline's four points in order. mValue is one of those coordinates
            // here, which is why the rectangle below uses h_adjust as its lower edge.
            geValue = GeometryMath.MultiplicationValue(h_adjust, adj1Default, 100000d);
            wValue = GeometryMath.MultiplicationValue(w_adjust, adj2Default, 100000d);
            tValue = GeometryMath.MultiplicationValue(h_adjust, adj3Default, 100000d);
            lValue = GeometryMath.MultiplicationValue(w_adjust, adj4Default, 100000d);
            mValue = GeometryMath.MultiplicationValue(h_adjust, adj5Default, 100000d);
            cValue = GeometryMath.MultiplicationValue(w_adjust, adj6Default, 100000d);
            bValue = GeometryMath.MultiplicationValue(h_adjust, adj7Default, 100000d);
            rValue = GeometryMath.MultiplicationValue(w_adjust, adj8Default, 100000d);

            ShapeAdjustment item;
            double value;
            if (data.PresetGeometry.ModifyAdjustmentValues.Count == 0)
            {
                #region Create handles
                // As in BorderCallout1, each pair adds its AdjustHandle2 first, so the list order
                // is Adj2, Adj1, Adj4, Adj3, Adj6, Adj5, Adj8, Adj7.
                value = data.PresetGeometry.CustomText != null && data.PresetGeometry.CustomText.ContainsKey("adj2") == true ? adj2Default : -8333d;
                item = new AdjustHandle2(new ShapePoint(wValue / 12700, geValue / 12700, false), "Adj2", -int.MaxValue, int.MaxValue, value, data, false);

                item.Value = -8333d;
                data.PresetGeometry.ModifyAdjustmentValues.Add(item);

                value = data.PresetGeometry.CustomText != null && data.PresetGeometry.CustomText.ContainsKey("adj1") == true ? adj1Default : 18750d;
                item = new AngleAdjustHandle(new ShapePoint(wValue / 12700, geValue / 12700, false), "Adj1", -int.MaxValue, int.MaxValue, value, data, false);

                item.Value = 18750d;
                data.PresetGeometry.ModifyAdjustmentValues.Add(item);

                value = data.PresetGeometry.CustomText != null && data.PresetGeometry.CustomText.ContainsKey("adj4") == true ? adj4Default : -16667d;
                item = new AdjustHandle2(new ShapePoint(lValue / 12700, tValue / 12700, false), "Adj4", -int.MaxValue, int.MaxValue, value, data, false);

                item.Value = -16667d;
                data.PresetGeometry.ModifyAdjustmentValues.Add(item);

                value = data.PresetGeometry.CustomText != null && data.PresetGeometry.CustomText.ContainsKey("adj3") == true ? adj3Default : 18750d;
                item = new AngleAdjustHandle(new ShapePoint(lValue / 12700, tValue / 12700, false), "Adj3", -int.MaxValue, int.MaxValue, value, data, false);

                item.Value = 18750d;
                data.PresetGeometry.ModifyAdjustmentValues.Add(item);

                value = data.PresetGeometry.CustomText != null && data.PresetGeometry.CustomText.ContainsKey("adj6") == true ? adj6Default : -16667d;
                item = new AdjustHandle2(new ShapePoint(cValue / 12700, mValue / 12700, false), "Adj6", -int.MaxValue, int.MaxValue, value, data, false);

                item.Value = -16667d;
                data.PresetGeometry.ModifyAdjustmentValues.Add(item);

                value = data.PresetGeometry.CustomText != null && data.PresetGeometry.CustomText.ContainsKey("adj5") == true ? adj5Default : 100000d;
                item = new AngleAdjustHandle(new ShapePoint(cValue / 12700, mValue / 12700, false), "Adj5", -int.MaxValue, int.MaxValue, value, data, false);

                item.Value = 100000d;
                data.PresetGeometry.ModifyAdjustmentValues.Add(item);

                value = data.PresetGeometry.CustomText != null && data.PresetGeometry.CustomText.ContainsKey("adj8") == true ? adj8Default : -8333d;
                item = new AdjustHandle2(new ShapePoint(rValue / 12700, bValue / 12700, false), "Adj8", -int.MaxValue, int.MaxValue, value, data, false);

                item.Value = -8333d;
                data.PresetGeometry.ModifyAdjustmentValues.Add(item);

                value = data.PresetGeometry.CustomText != null && data.PresetGeometry.CustomText.ContainsKey("adj7") == true ? adj7Default : 112963d;
                item = new AngleAdjustHandle(new ShapePoint(rValue / 12700, bValue / 12700, false), "Adj7", -int.MaxValue, int.MaxValue, value, data, false);

                item.Value = 112963d;
                data.PresetGeometry.ModifyAdjustmentValues.Add(item);

                #endregion
            }
            else
            {
                #region Update handle positions
                // Indexes 0 to 7 follow the creation order in pairs, and each pair is moved to one
                // shared point. The list must hold at least eight entries.
                data.PresetGeometry.ModifyAdjustmentValues[0].AdjustmentLinePosition.Handle.Point = new ShapePoint(wValue / 12700, geValue / 12700, false);
                data.PresetGeometry.ModifyAdjustmentValues[1].AdjustmentLinePosition.Handle.Point = new ShapePoint(wValue / 12700, geValue / 12700, false);
                data.PresetGeometry.ModifyAdjustmentValues[2].AdjustmentLinePosition.Handle.Point = new ShapePoint(lValue / 12700, tValue / 12700, false);
                data.PresetGeometry.ModifyAdjustmentValues[3].AdjustmentLinePosition.Handle.Point = new ShapePoint(lValue / 12700, tValue / 12700, false);
                data.PresetGeometry.ModifyAdjustmentValues[4].AdjustmentLinePosition.Handle.Point = new ShapePoint(cValue / 12700, mValue / 12700, false);
                data.PresetGeometry.ModifyAdjustmentValues[5].AdjustmentLinePosition.Handle.Point = new ShapePoint(cValue / 12700, mValue / 12700, false);
                data.PresetGeometry.ModifyAdjustmentValues[6].AdjustmentLinePosition.Handle.Point = new ShapePoint(rValue / 12700, bValue / 12700, false);
                data.PresetGeometry.ModifyAdjustmentValues[7].AdjustmentLinePosition.Handle.Point = new ShapePoint(rValue / 12700, bValue / 12700, false);
                #endregion
            }

            #region Clear stored values

            // Cleared on every pass, so CustomText matters only when it is set while the handle
            // list is empty.
            data.PresetGeometry.CustomText = null;
            #endregion

            PathFigure figure;
            PathSegmentGroup segment;
            PathSegmentGroup[] pathSegment0 = new PathSegmentGroup[3];
            PathGeometry figureCollection0 = new PathGeometry();

            // Create subpath.
            #region path1
            figure = PathBuilder.Create();
            // The rectangle's lower edge is at h_adjust rather than at a derived value.
            segment = new PathSegmentGroup(true, SegmentKind.Filled);
            PathBuilder.Start(
                figure,
                left, top,
                figureCollection0, out figure);

            PathBuilder.LineTo(
                figure, width, top);
            PathBuilder.LineTo(
                figure, width, h_adjust);
            PathBuilder.LineTo(
                figure, left, h_adjust);

            PathBuilder.Close(figure);

            figureCollection0.Figures.Add(figure);

            segment.Value.Add(figureCollection0);
            pathSegment0[0] = segment;
            #endregion

            #region path2
            // A fresh geometry for the stroked figure, so it stays separate from the filled group.
            figureCollection0 = new PathGeometry();
            figure = PathBuilder.Create();
            segment = new PathSegmentGroup(true, SegmentKind.Stroked);
            PathBuilder.Start(
                figure,
                wValue, top,
                figureCollection0, out figure);

            PathBuilder.Close(figure);
            PathBuilder.LineTo(
                figure, wValue, h_adjust);

            figureCollection0.Figures.Add(figure);

            segment.Value.Add(figureCollection0);
            pathSegment0[1] = segment;
            #endregion

            #region path3
            figureCollection0 = new PathGeometry();
            figure = PathBuilder.Create();
            segment = new PathSegmentGroup(true, SegmentKind.Stroked);
            // The polyline passes through all four handle points in list order, from (wValue,
            // geValue) to (rValue, bValue), and is left open.
            PathBuilder.Start(
                figure,
                wValue, geValue,
                figureCollection0, out figure);

            PathBuilder.LineTo(
                figure, lValue, tValue);

            PathBuilder.LineTo(
                figure, cValue, mValue);

            PathBuilder.LineTo(
                figure, rValue, bValue);

            figureCollection0.Figures.Add(figure);

            segment.Value.Add(figureCollection0);
            pathSegment0[2] = segment;
            #endregion

            // The three groups go to PresetGeometry in the same order as in BorderCallout1.
            data.PresetGeometry.AdjustValues(pathSegment0);
        }
        #endregion
    }
}
