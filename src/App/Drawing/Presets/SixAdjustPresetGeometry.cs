/*
 * Builds the handles and paths for a shape with six adjust values, following the same sequence as
 * the four- and eight-value geometries, with named members. The constructor empties the shape's
 * adjust handles, assigns six literal defaults and calls SetLoadedAvLstValues. CreateGraphicsPaths
 * derives three points from h, w and the adjust fields. It creates six handles when none exist and
 * otherwise repositions them, then passes null to SetAdjustValues. It ends by calling SetPaths
 * with an outline, a line at x1, and a polyline through the three points.
 */
using System.Collections.Generic;
using System.Windows.Media;
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;
namespace App.Drawing.Presets
{
    internal partial class SixAdjustPresetGeometry : ShapeObject
    {
        /// <summary>
        /// These fields are written only in CreateGraphicsPaths, and both its handle step and its
        /// path step read them.
        /// </summary>
        private double x1, y2, x2, y3, x3, y1;
        public SixAdjustPresetGeometry(Shape e)
        {
            // GetGeometry, GetAdjustHandles and GetAdjustValues are all reached through this
            // field, so it must be set before anything else.
            m_shShape = e;
            ((global::System.Collections.CollectionBase)m_shShape.GetGeometry().GetAdjustHandles()).Clear();
            // The literals come before SetLoadedAvLstValues, so any value it writes to adj1 to
            // adj6 replaces them. Each literal is repeated as a fallback and as a DefaultValue
            // below, so a changed default must be changed in all three places.
            this.adj1 = Helper.FmlaLiteralValue(18750.0);
            this.adj2 = Helper.FmlaLiteralValue(-8333.0);
            this.adj3 = Helper.FmlaLiteralValue(18750.0);
            this.adj4 = Helper.FmlaLiteralValue(-16667.0);
            this.adj5 = Helper.FmlaLiteralValue(112500.0);
            this.adj6 = Helper.FmlaLiteralValue(-46667.0);
            base.SetLoadedAvLstValues(m_shShape);
        }

        internal override void CreateGraphicsPaths()
        {
            // CreateBaseVariables runs first; every value below reads h or w after it.
            base.CreateBaseVariables(m_shShape);
            // Three points are derived: (x1, y1), (x2, y2) and (x3, y3). Each point is shared by an Adj
            // pair.
            y1 = Helper.FmlaMultiplyDivide(this.h, this.adj1, 100000.0);
            // The x values pair w with the even-numbered adjusts and the y values pair h with the
            // odd-numbered ones. Each call passes 100000.0 as its third argument.
            this.x1 = Helper.FmlaMultiplyDivide(this.w, this.adj2, 100000.0);
            this.y2 = Helper.FmlaMultiplyDivide(this.h, this.adj3, 100000.0);
            this.x2 = Helper.FmlaMultiplyDivide(this.w, this.adj4, 100000.0);
            this.y3 = Helper.FmlaMultiplyDivide(this.h, this.adj5, 100000.0);
            this.x3 = Helper.FmlaMultiplyDivide(this.w, this.adj6, 100000.0);
            // Handles are added even key first: index 0 Adj2, 1 Adj1, 2 Adj4, 3 Adj3, 4 Adj6, 5
            // Adj5. The else branch indexes them in this order.
            if (((global::System.Collections.CollectionBase)m_shShape.GetGeometry().GetAdjustHandles()).Count == 0)
            {
                // The field is used only when GetAdjustValues() is non-null and holds the
                // lowercase key. Otherwise the literal is used, so with no dictionary Adj2 starts
                // at -8333.0.
                double num = (m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj2")) ? this.adj2 : -8333.0;
                // Handle points are divided by 12700.0, while the paths use raw values; for
                // example x1 = 38100.0 puts the handle at 3.0. The same wide min/max pair is
                // passed to every handle.
                AdjustObject item = new ShapeGeometry.AdjustHandle2(new ShapeGeometry.AdjustPoint(this.x1 / 12700.0, y1 / 12700.0, false), "Adj2", -2.147483647E+09, 2.147483647E+09, num, m_shShape, false);
                item.DefaultValue = -8333.0;
                m_shShape.GetGeometry().GetAdjustHandles().Add(item);
                num = ((m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1")) ? this.adj1 : 18750.0);
                // This AdjustHandle3 shares the point of the AdjustHandle2 above; the pair differs
                // in type, name, value and DefaultValue.
                item = new ShapeGeometry.AdjustHandle3(new ShapeGeometry.AdjustPoint(this.x1 / 12700.0, y1 / 12700.0, false), "Adj1", -2.147483647E+09, 2.147483647E+09, num, m_shShape, false);
                item.DefaultValue = 18750.0;
                m_shShape.GetGeometry().GetAdjustHandles().Add(item);
                num = ((m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj4")) ? this.adj4 : -16667.0);
                item = new ShapeGeometry.AdjustHandle2(new ShapeGeometry.AdjustPoint(this.x2 / 12700.0, this.y2 / 12700.0, false), "Adj4", -2.147483647E+09, 2.147483647E+09, num, m_shShape, false);
                item.DefaultValue = -16667.0;
                m_shShape.GetGeometry().GetAdjustHandles().Add(item);
                num = ((m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj3")) ? this.adj3 : 18750.0);
                item = new ShapeGeometry.AdjustHandle3(new ShapeGeometry.AdjustPoint(this.x2 / 12700.0, this.y2 / 12700.0, false), "Adj3", -2.147483647E+09, 2.147483647E+09, num, m_shShape, false);
                item.DefaultValue = 18750.0;
                m_shShape.GetGeometry().GetAdjustHandles().Add(item);
                num = ((m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj6")) ? this.adj6 : -46667.0);
                // Adj6's default -46667.0 differs from the -16667.0 used for Adj4, so the two
                // pairs do not start at the same x.
                item = new ShapeGeometry.AdjustHandle2(new ShapeGeometry.AdjustPoint(this.x3 / 12700.0, this.y3 / 12700.0, false), "Adj6", -2.147483647E+09, 2.147483647E+09, num, m_shShape, false);
                item.DefaultValue = -46667.0;
                m_shShape.GetGeometry().GetAdjustHandles().Add(item);
                num = ((m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj5")) ? this.adj5 : 112500.0);
                item = new ShapeGeometry.AdjustHandle3(new ShapeGeometry.AdjustPoint(this.x3 / 12700.0, this.y3 / 12700.0, false), "Adj5", -2.147483647E+09, 2.147483647E+09, num, m_shShape, false);
                item.DefaultValue = 112500.0;
                m_shShape.GetGeometry().GetAdjustHandles().Add(item);
            }
            else
            {
                // Handles are moved by index to their pair's point, without reading adjust values
                // again.
                m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(this.x1 / 12700.0, y1 / 12700.0, false));
                m_shShape.GetGeometry().GetAdjustHandles()[1].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(this.x1 / 12700.0, y1 / 12700.0, false));
                m_shShape.GetGeometry().GetAdjustHandles()[2].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(this.x2 / 12700.0, this.y2 / 12700.0, false));
                m_shShape.GetGeometry().GetAdjustHandles()[3].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(this.x2 / 12700.0, this.y2 / 12700.0, false));
                m_shShape.GetGeometry().GetAdjustHandles()[4].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(this.x3 / 12700.0, this.y3 / 12700.0, false));
                m_shShape.GetGeometry().GetAdjustHandles()[5].AdjustRectangle.Handle.SetPosition(new ShapeGeometry.AdjustPoint(this.x3 / 12700.0, this.y3 / 12700.0, false));
            }
            // This comes after the handle step, the only reader of GetAdjustValues() in this
            // method.
            m_shShape.GetGeometry().SetAdjustValues(null);
            ShapeGeometry.ShapePath item2 = default(ShapeGeometry.ShapePath);
            // Slot 0 holds the outline, slot 1 the line at x1, and slot 2 the polyline.
            ShapeGeometry.ShapePath[] array = new ShapeGeometry.ShapePath[3];
            PathGeometry pathGeometry = new PathGeometry();
            global::System.Windows.Media.PathFigure item3 = DrawHelper.PathBegin();
            global::System.Windows.Media.PathFigure pathFigure = DrawHelper.PathBegin();
            // Only this group is built with false and PathSegmentKind.Normal; the other two use
            // true and PathSegmentKind.None.
            item2 = new ShapeGeometry.ShapePath(false, ShapeGeometry.PathSegmentKind.Normal);
            DrawHelper.MoveTo(pathFigure, l, t, pathGeometry, out pathFigure);
            DrawHelper.LnTo(pathFigure, r, t);
            // The box and accent read base.b, while the leader below reads this.y3 as set in this
            // method.
            DrawHelper.LnTo(pathFigure, r, base.b);
            DrawHelper.LnTo(pathFigure, l, base.b);
            DrawHelper.Close(pathFigure);
            pathGeometry.Figures.Add(pathFigure);
            item2.PathManager.Add(pathGeometry);
            array[0] = item2;
            pathGeometry = new PathGeometry();
            item3 = DrawHelper.PathBegin();
            item2 = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.None);
            // The second figure stands at x1 and spans from t to base.b.
            DrawHelper.MoveTo(item3, this.x1, t, pathGeometry, out item3);
            DrawHelper.Close(item3);
            DrawHelper.LnTo(item3, this.x1, base.b);
            pathGeometry.Figures.Add(item3);
            item2.PathManager.Add(pathGeometry);
            array[1] = item2;
            pathGeometry = new PathGeometry();
            item3 = DrawHelper.PathBegin();
            item2 = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.None);
            // The polyline starts at (x1, y1) and passes through (x2, y2) to (x3, y3), using the
            // raw, undivided values.
            DrawHelper.MoveTo(item3, this.x1, y1, pathGeometry, out item3);
            DrawHelper.LnTo(item3, this.x2, this.y2);
            DrawHelper.LnTo(item3, this.x3, this.y3);
            pathGeometry.Figures.Add(item3);
            item2.PathManager.Add(pathGeometry);
            array[2] = item2;
            // SetPaths is called only once every slot of the array holds a group.
            m_shShape.GetGeometry().SetPaths(array);
        }
    }
}
