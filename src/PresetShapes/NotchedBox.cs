/*
 * Builds a closed outline with a pointed cap at top and bottom joined by a narrower vertical bar.
 * The constructor clears the handles and seeds two adjust values. CreateGraphicsPaths pins those
 * values, derives coordinates from them, creates two drag handles on first use or repositions them
 * afterwards, and stores one polygon on the shape's geometry.
 */
using System.Windows.Media;
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;

namespace PresetShapes
{
internal class NotchedBox : ShapeObject
{
    public NotchedBox(global::NorvoZo.Drawing.Shape shShape)
  : base()
    {
        m_shShape = shShape;
        m_shShape.GetGeometry().GetAdjustHandles().Clear();
        adj1 = NorvoZo.Drawing.Helper.FmlaLiteralValue(50000);
        adj2 = NorvoZo.Drawing.Helper.FmlaLiteralValue(20000);
        SetLoadedAvLstValues(m_shShape);
    }


    internal override void CreateGraphicsPaths()
    {
        // Has to run before the formulas below, which read h, ss, w, hc, wd2, b, l, r and t.
        CreateBaseVariables(m_shShape);

        // calculate the adjusting values
        double dx4 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(50000.0, h, ss);
        // adj1 has a fixed range of 0 to 100000, and the Adj1 handle is given the same range.
        double adj1n = NorvoZo.Drawing.Helper.FmlaPinTo(0.0, adj1, 100000.0);

        // adj2's limit dx4 = 50000*h/ss depends on the shape's proportions. dx3 is the pinned
        // value scaled by ss/100000 and sets the cap depth, and dx6 mirrors it from b.
        double dx5 = NorvoZo.Drawing.Helper.FmlaPinTo(0.0, adj2, dx4);
        double dx3 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(ss, dx5, 100000.0);
        double dx6 = NorvoZo.Drawing.Helper.FmlaAddSubtract(b, 0.0, dx3);

        // dx7 is half the bar width; with adj1n 50000, dx7 = w/4, so the bar from wc1 to wc2 is
        // w/2 wide.
        double dx7 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(w, adj1n, 200000.0);

        double wc1 = NorvoZo.Drawing.Helper.FmlaAddSubtract(hc, 0.0, dx7);
        double wc2 = NorvoZo.Drawing.Helper.FmlaAddSubtract(hc, dx7, 0.0);

        double dx8 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(wc1, dx3, wd2);

        double dx10 = NorvoZo.Drawing.Helper.FmlaAddSubtract(dx3, 0.0, dx8);
        double dx11 = NorvoZo.Drawing.Helper.FmlaAddSubtract(dx6, dx8, 0.0);

        // adjust values
        if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
        {
            // create the missing adjust value object
            AdjustObject aoadj;
            // Prefers the loaded adj1 value only when a loaded list exists and contains that key.
            double dDefaultValue = m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1") ? adj1 : 50000.0;
            aoadj = new global::ShapeGeometry.AdjustHandle2(new global::ShapeGeometry.AdjustPoint((wc1) / 12700.0, (dx6) / 12700.0, false), "Adj1", 0, 100000.0, dDefaultValue,
              m_shShape, true);
            aoadj.DefaultValue = 50000;
            m_shShape.GetGeometry().GetAdjustHandles().Add(aoadj);
            dDefaultValue = m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj2") ? adj2 : 20000.0;
            aoadj = new global::ShapeGeometry.AdjustHandle3(new global::ShapeGeometry.AdjustPoint((l) / 12700.0, (dx3) / 12700.0, false), "Adj2", 0, dx4, dDefaultValue,
              m_shShape, false);
            aoadj.DefaultValue = 20000;
            m_shShape.GetGeometry().GetAdjustHandles().Add(aoadj);
        }
        else
        {
            // refresh adjust values
            m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new global::ShapeGeometry.AdjustPoint((wc1) / 12700.0, (dx6) / 12700.0, false));
            m_shShape.GetGeometry().GetAdjustHandles()[1].AdjustRectangle.Handle.SetPosition(new global::ShapeGeometry.AdjustPoint((l) / 12700.0, (dx3) / 12700.0, false));
        }

        // Dropped after use, so a rebuild of the handles starts from the literal values.
        m_shShape.GetGeometry().SetAdjustValues(null);

        var spcPath1 = new PathGeometry();

        PathFigure spcPath2;
        spcPath2 = NorvoZo.WPF.Drawing.DrawHelper.PathBegin();

        var spcPath0 = new global::ShapeGeometry.ShapePath(true, global::ShapeGeometry.PathSegmentKind.Normal);

        // Ten vertices: the top cap runs from (l, dx3) to the tip (hc, t) to (r, dx3), steps in to
        // wc2, drops to dx6, steps out to r, then the bottom cap runs through (hc, b) and back up
        // the bar's left side at wc1.
        NorvoZo.WPF.Drawing.DrawHelper.MoveTo(spcPath2, (l), (dx3), spcPath1, out spcPath2);
        NorvoZo.WPF.Drawing.DrawHelper.LnTo(spcPath2, (hc), (t));
        NorvoZo.WPF.Drawing.DrawHelper.LnTo(spcPath2, (r), (dx3));
        NorvoZo.WPF.Drawing.DrawHelper.LnTo(spcPath2, (wc2), (dx3));
        NorvoZo.WPF.Drawing.DrawHelper.LnTo(spcPath2, (wc2), (dx6));
        NorvoZo.WPF.Drawing.DrawHelper.LnTo(spcPath2, (r), (dx6));
        NorvoZo.WPF.Drawing.DrawHelper.LnTo(spcPath2, (hc), (b));
        NorvoZo.WPF.Drawing.DrawHelper.LnTo(spcPath2, (l), (dx6));
        NorvoZo.WPF.Drawing.DrawHelper.LnTo(spcPath2, (wc1), (dx6));
        NorvoZo.WPF.Drawing.DrawHelper.LnTo(spcPath2, (wc1), (dx3));
        NorvoZo.WPF.Drawing.DrawHelper.Close(spcPath2);

        spcPath1.Figures.Add(spcPath2);

        spcPath0.PathManager.Add(spcPath1);
        // Replaces any earlier paths with this one.
        m_shShape.GetGeometry().SetPaths(new global::ShapeGeometry.ShapePath[] { spcPath0 });
    }
}
}
