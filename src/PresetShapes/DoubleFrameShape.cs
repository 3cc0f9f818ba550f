/*
 * Draws two equal horizontal bars placed evenly above and below vc, with two adjust values
 * controlling the bars. adj1 sets the bar thickness and adj2 sets the gap between the bars. The
 * constructor removes all handles and sets default values. Each CreateGraphicsPaths call first
 * clamps both values, then derives the bar edges from w, h, hc and vc. On the first call it
 * creates the two handles, and on later calls it only moves them. It finishes by storing one path
 * that holds both rectangles.
 */
using NorvoZo.Drawing;
using System.Windows.Media;
using NorvoZo.WPF.Drawing;
using ShapePath = global::ShapeGeometry.ShapePath;
using PathSegmentKind = global::ShapeGeometry.PathSegmentKind;
using AdjustPoint = global::ShapeGeometry.AdjustPoint;
using AdjustHandle3 = global::ShapeGeometry.AdjustHandle3;

namespace PresetShapes
{
    internal class DoubleFrameShape : NorvoZo.Drawing.ShapeObject
    {
        private double thickness;
        private double doubleThickness;
        private double maxGap;
        private double gap;
        private double barHeight;
        private double halfGap;
        private double halfWidth;
        private double upperBarBottom;
        private double lowerBarTop;
        private double upperBarTop;
        private double lowerBarBottom;
        private double leftX;
        private double rightX;
        private double upperBarMidY;
        private double lowerBarMidY;
	
        public DoubleFrameShape(NorvoZo.Drawing.Shape shape)
        {
            m_shShape = shape;
			m_shShape.GetGeometry().GetAdjustHandles().Clear();
            
            // Defaults are assigned before SetLoadedAvLstValues runs, so adj1 and adj2 always hold
            // a value.
            this.adj1 = Helper.FmlaLiteralValue((double)23520);
            this.adj2 = Helper.FmlaLiteralValue((double)11760);
            SetLoadedAvLstValues(m_shShape);
        }

        internal override void CreateGraphicsPaths()
        {
            base.CreateBaseVariables(this.m_shShape);
            // Thickness is limited to 0..36745. The gap limit is 100000 minus twice the thickness,
            // so two bars plus the gap never add up to more than h. Example with the defaults
            // 23520 and 11760: maxGap is 52960, so the gap stays 11760.
            this.thickness = Helper.FmlaPinTo((double)0, this.adj1, (double)36745);
            this.doubleThickness = Helper.FmlaMultiplyDivide(this.thickness, (double)2, (double)1);
            this.maxGap = Helper.FmlaAddSubtract((double)100000, (double)0, this.doubleThickness);
            this.gap = Helper.FmlaPinTo((double)0, this.adj2, this.maxGap);
            // Example with h = 100000: barHeight is 23520 and halfGap is 5880. The upper bar then
            // runs from vc-29400 to vc-5880, and the lower bar from vc+5880 to vc+29400.
            this.barHeight = Helper.FmlaMultiplyDivide(this.h, this.thickness, (double)100000);
            this.halfGap = Helper.FmlaMultiplyDivide(this.h, this.gap, (double)200000);
            // Both bars span w*73490/100000 and are centred on hc.
            this.halfWidth = Helper.FmlaMultiplyDivide(this.w, (double)73490, (double)200000);
            this.upperBarBottom = Helper.FmlaAddSubtract(this.vc, (double)0, this.halfGap);
            this.lowerBarTop = Helper.FmlaAddSubtract(this.vc, this.halfGap, (double)0);
            this.upperBarTop = Helper.FmlaAddSubtract(this.upperBarBottom, (double)0, this.barHeight);
            this.lowerBarBottom = Helper.FmlaAddSubtract(this.lowerBarTop, this.barHeight, (double)0);
            this.leftX = Helper.FmlaAddSubtract(this.hc, (double)0, this.halfWidth);
            this.rightX = Helper.FmlaAddSubtract(this.hc, this.halfWidth, (double)0);
            this.upperBarMidY = Helper.FmlaAddDivide(this.upperBarTop, this.upperBarBottom, (double)2);
            this.lowerBarMidY = Helper.FmlaAddDivide(this.lowerBarTop, this.lowerBarBottom, (double)2);
	
            PathFigure pathFigure;
            ShapePath adjustment;
            ShapePath[] graphics;
            PathGeometry pathGeometry;

            // The constructor emptied the handle list, so the first call creates the handles here.
            // Later calls go to the else branch, which expects two handles at indexes 0 and 1.
            if (m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
            {
                NorvoZo.Drawing.AdjustObject adjustObject;
                // A stored adj1 is used only if the loaded adjust values contain that key.
                // Otherwise the handle starts at the default.
                double value = m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1") ? this.adj1 : (double)23520;
                adjustObject = new AdjustHandle3(new AdjustPoint(this.l / 12700d, this.upperBarTop / 12700d, false), "Adj1", (double)0, (double)36745, value, m_shShape, true);
                adjustObject.DefaultValue = 23520;
                m_shShape.GetGeometry().GetAdjustHandles().Add(adjustObject);

                value = m_shShape.GetGeometry().GetAdjustValues() != null && m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj2") ? this.adj2 : (double)11760;
                // The upper limit of adj2 is the maxGap computed for the current thickness, so the
                // handle cannot be dragged past what the bars leave free.
                adjustObject = new AdjustHandle3(new AdjustPoint(this.r / 12700d, this.upperBarBottom / 12700d, false), "Adj2", (double)0, this.maxGap, value, m_shShape, true);
                adjustObject.DefaultValue = 11760;
                m_shShape.GetGeometry().GetAdjustHandles().Add(adjustObject);
            }
            else
            {
                // Existing handles are only moved, to the same points used when they were created,
                // so their positions follow the recomputed bar edges.
                m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new AdjustPoint(this.l / 12700d, this.upperBarTop / 12700d, false));
                m_shShape.GetGeometry().GetAdjustHandles()[1].AdjustRectangle.Handle.SetPosition(new AdjustPoint(this.r / 12700d, this.upperBarBottom / 12700d, false));
            }
            // Clears the loaded values after the handles are built or moved, so the ContainsKey
            // checks above see them only before this point.
            m_shShape.GetGeometry().SetAdjustValues(null);

            graphics = new ShapePath[1];
            pathGeometry = new PathGeometry();

            pathFigure = DrawHelper.PathBegin();
            pathFigure = DrawHelper.PathBegin();

            adjustment = new ShapePath(true, PathSegmentKind.Normal);
            // Upper bar: a closed rectangle from leftX to rightX, between upperBarTop and
            // upperBarBottom.
            DrawHelper.MoveTo(pathFigure, this.leftX, this.upperBarTop, pathGeometry, out pathFigure);
            DrawHelper.LnTo(pathFigure, this.rightX, this.upperBarTop);
            DrawHelper.LnTo(pathFigure, this.rightX, this.upperBarBottom);
            DrawHelper.LnTo(pathFigure, this.leftX, this.upperBarBottom);
            DrawHelper.Close(pathFigure);
            // Lower bar: passes pathGeometry again and draws a second closed rectangle between
            // lowerBarTop and lowerBarBottom.
            DrawHelper.MoveTo(pathFigure, this.leftX, this.lowerBarTop, pathGeometry, out pathFigure);
            DrawHelper.LnTo(pathFigure, this.rightX, this.lowerBarTop);
            DrawHelper.LnTo(pathFigure, this.rightX, this.lowerBarBottom);
            DrawHelper.LnTo(pathFigure, this.leftX, this.lowerBarBottom);
            DrawHelper.Close(pathFigure);
            pathGeometry.Figures.Add(pathFigure);
            adjustment.PathManager.Add(pathGeometry);
            graphics[0] = adjustment;

            m_shShape.GetGeometry().SetPaths(graphics);
        }
    }

}
