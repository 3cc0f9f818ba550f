/*
 * Builds the outline of a cross-shaped figure for a shape object. The constructor empties the
 * shape's adjust handles and seeds four adjust values. CreateGraphicsPaths then derives
 * coordinates from those values and the base variables, creates or moves four drag handles, and
 * hands one closed polygon to the shape's geometry. Handles are only built while the list is
 * empty, so the constructor's Clear makes the first call create them and later calls only
 * reposition them.
 */
using System.Windows.Media;
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;

namespace PresetShapes
{
internal class CrossShape5 : ShapeObject
{
    public CrossShape5(global::NorvoZo.Drawing.Shape shShape)
  : base()
    {
        m_shShape = shShape;
        m_shShape.GetGeometry().GetAdjustHandles().Clear();
        adj1 = NorvoZo.Drawing.Helper.FmlaLiteralValue(25000);
        adj2 = NorvoZo.Drawing.Helper.FmlaLiteralValue(25000);
        adj3 = NorvoZo.Drawing.Helper.FmlaLiteralValue(12500);
        adj4 = NorvoZo.Drawing.Helper.FmlaLiteralValue(48123);
        // Runs after the four literal defaults are assigned, so anything it writes into adj1..adj4
        // is not overwritten by them.
        SetLoadedAvLstValues(m_shShape);
    }

    internal override void CreateGraphicsPaths()
    {
        // Must run first: w, h, ss, hc, vc, hd2, t, b, l and r used below are read after this
        // call.
        CreateBaseVariables(m_shShape);

        // calculate the adjusting values
        double dx5 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(50000.0, w, ss);
        // The limits chain: adj2 is pinned to dx5 (50000*w/ss), and dx6 = 2*adj2n becomes adj1's
        // limit, so adj1 can never exceed twice adj2; with adj2n 25000, adj1 may go up to 50000.
        double adj2n = NorvoZo.Drawing.Helper.FmlaPinTo(0.0, adj2, dx5);
        double dx6 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(adj2n, 2.0, 1.0);
        double adj1n = NorvoZo.Drawing.Helper.FmlaPinTo(0.0, adj1, dx6);

        double dx7 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(50000.0, h, ss);
        double adj3n = NorvoZo.Drawing.Helper.FmlaPinTo(0.0, adj3, dx7);
        // adj4's upper limit shrinks as adj3 grows: dx9 = 100000 - adj3n*ss/hd2, so raising adj3
        // can force adj4 down on the next pin.
        double dx8 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(adj3n, ss, hd2);
        double dx9 = NorvoZo.Drawing.Helper.FmlaAddSubtract(100000.0, 0.0, dx8);
        double adj4n = NorvoZo.Drawing.Helper.FmlaPinTo(0.0, adj4, dx9);

        double dx = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(ss, adj2n, 100000.0);
        double dx1 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(ss, adj1n, 200000.0);

        // Four x positions placed symmetrically around hc: vc1 = hc - dx and vc4 = hc + dx are the
        // outer edges, vc2 = hc - dx1 and vc3 = hc + dx1 the inner edges; dx1 uses 200000, so it
        // is half of what dx would be for the same adjust value.
        double vc1 = NorvoZo.Drawing.Helper.FmlaAddSubtract(hc, 0.0, dx);
        double vc2 = NorvoZo.Drawing.Helper.FmlaAddSubtract(hc, 0.0, dx1);
        double vc3 = NorvoZo.Drawing.Helper.FmlaAddSubtract(hc, dx1, 0.0);
        double vc4 = NorvoZo.Drawing.Helper.FmlaAddSubtract(hc, dx, 0.0);

        double dx2 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(ss, adj3n, 100000.0);
        // dx3 mirrors dx2 from the bottom edge, so the lower tip section has the same depth as the
        // upper one.
        double dx3 = NorvoZo.Drawing.Helper.FmlaAddSubtract(b, 0.0, dx2);

        double dx3b = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(h, adj4n, 200000.0);

        // hc1 and hc2 lie h*adj4n/200000 above and below vc, giving a horizontal arm adj4n/100000
        // of h tall.
        double hc1 = NorvoZo.Drawing.Helper.FmlaAddSubtract(vc, 0.0, dx3b);
        double hc2 = NorvoZo.Drawing.Helper.FmlaAddSubtract(vc, dx3b, 0.0);

        // adjust values
        if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
        {
            // create the missing adjust value object
            AdjustObject aoadj;
            // The adj1 field is used only if loaded adjust values exist and name adj1; otherwise
            // the literal 25000 is used.
            double dDefaultValue = m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1") ? adj1 : 25000.0;
            aoadj = new global::ShapeGeometry.AdjustHandle2(new global::ShapeGeometry.AdjustPoint((vc2) / 12700.0, (dx2) / 12700.0, false),
              "Adj1", 0, dx6, dDefaultValue, m_shShape, true);
            // DefaultValue is always the literal, whichever starting value was chosen above.
            aoadj.DefaultValue = 25000;
            m_shShape.GetGeometry().GetAdjustHandles().Add(aoadj);
            dDefaultValue = m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj2") ? adj2 : 25000.0;
            aoadj = new global::ShapeGeometry.AdjustHandle2(new global::ShapeGeometry.AdjustPoint((vc1) / 12700.0, (t) / 12700.0, false),
              "Adj2", 0, dx5, dDefaultValue, m_shShape, true);
            aoadj.DefaultValue = 25000;
            m_shShape.GetGeometry().GetAdjustHandles().Add(aoadj);
            dDefaultValue = m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj3") ? adj3 : 12500.0;
            aoadj = new global::ShapeGeometry.AdjustHandle3(new global::ShapeGeometry.AdjustPoint((r) / 12700.0, (dx2) / 12700.0, false),
              "Adj3", 0, dx7, dDefaultValue, m_shShape, false);
            aoadj.DefaultValue = 12500;
            m_shShape.GetGeometry().GetAdjustHandles().Add(aoadj);
            dDefaultValue = m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj4") ? adj4 : 48123.0;
            aoadj = new global::ShapeGeometry.AdjustHandle3(new global::ShapeGeometry.AdjustPoint((l) / 12700.0, (hc1) / 12700.0, false),
              "Adj4", 0, dx9, dDefaultValue, m_shShape, true);
            aoadj.DefaultValue = 48123;
            m_shShape.GetGeometry().GetAdjustHandles().Add(aoadj);
        }
        else
        {
            // refresh adjust values
            m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new global::ShapeGeometry.AdjustPoint((vc2) / 12700.0, (dx2) / 12700.0, false));
            // Handles are addressed by index, so the positions here must follow the order of the
            // four Add calls above.
            m_shShape.GetGeometry().GetAdjustHandles()[1].AdjustRectangle.Handle.SetPosition(new global::ShapeGeometry.AdjustPoint((vc1) / 12700.0, (t) / 12700.0, false));
            m_shShape.GetGeometry().GetAdjustHandles()[2].AdjustRectangle.Handle.SetPosition(new global::ShapeGeometry.AdjustPoint((r) / 12700.0, (dx2) / 12700.0, false));
            m_shShape.GetGeometry().GetAdjustHandles()[3].AdjustRectangle.Handle.SetPosition(new global::ShapeGeometry.AdjustPoint((l) / 12700.0, (hc1) / 12700.0, false));
        }

        // Cleared once the handles are set, so any later recreation of the handles falls back to
        // the literal starting values.
        m_shShape.GetGeometry().SetAdjustValues(null);

        var spcPath1 = new PathGeometry();

        PathFigure spcPath2;
        spcPath2 = NorvoZo.WPF.Drawing.DrawHelper.PathBegin();

        var spcPath0 = new global::ShapeGeometry.ShapePath(true, global::ShapeGeometry.PathSegmentKind.Normal);

        // Traces 18 vertices clockwise from the left end of the arm's top edge: inward to vc2, up
        // to dx2, out to vc1, to the top tip (hc, t), back in to vc3, along to r, down to hc2,
        // then the mirrored lower half through the bottom tip (hc, b).
        NorvoZo.WPF.Drawing.DrawHelper.MoveTo(spcPath2, (l), (hc1), spcPath1, out spcPath2);
        NorvoZo.WPF.Drawing.DrawHelper.LnTo(spcPath2, (vc2), (hc1));
        NorvoZo.WPF.Drawing.DrawHelper.LnTo(spcPath2, (vc2), (dx2));
        NorvoZo.WPF.Drawing.DrawHelper.LnTo(spcPath2, (vc1), (dx2));
        NorvoZo.WPF.Drawing.DrawHelper.LnTo(spcPath2, (hc), (t));
        NorvoZo.WPF.Drawing.DrawHelper.LnTo(spcPath2, (vc4), (dx2));
        NorvoZo.WPF.Drawing.DrawHelper.LnTo(spcPath2, (vc3), (dx2));
        NorvoZo.WPF.Drawing.DrawHelper.LnTo(spcPath2, (vc3), (hc1));
        NorvoZo.WPF.Drawing.DrawHelper.LnTo(spcPath2, (r), (hc1));
        NorvoZo.WPF.Drawing.DrawHelper.LnTo(spcPath2, (r), (hc2));
        NorvoZo.WPF.Drawing.DrawHelper.LnTo(spcPath2, (vc3), (hc2));
        NorvoZo.WPF.Drawing.DrawHelper.LnTo(spcPath2, (vc3), (dx3));
        NorvoZo.WPF.Drawing.DrawHelper.LnTo(spcPath2, (vc4), (dx3));
        NorvoZo.WPF.Drawing.DrawHelper.LnTo(spcPath2, (hc), (b));
        NorvoZo.WPF.Drawing.DrawHelper.LnTo(spcPath2, (vc1), (dx3));
        NorvoZo.WPF.Drawing.DrawHelper.LnTo(spcPath2, (vc2), (dx3));
        NorvoZo.WPF.Drawing.DrawHelper.LnTo(spcPath2, (vc2), (hc2));
        NorvoZo.WPF.Drawing.DrawHelper.LnTo(spcPath2, (l), (hc2));
        NorvoZo.WPF.Drawing.DrawHelper.Close(spcPath2);

        spcPath1.Figures.Add(spcPath2);

        spcPath0.PathManager.Add(spcPath1);
        // Replaces the shape's paths with this single path, which holds a one-figure geometry.
        m_shShape.GetGeometry().SetPaths(new global::ShapeGeometry.ShapePath[] { spcPath0 });
    }
}
}
