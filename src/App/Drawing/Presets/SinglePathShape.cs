/*
 * Builds one closed four-point figure whose slanted corner is set by a single pinned adjust value,
 * and keeps one adjust handle on the left edge at the cut's height. The constructor clears old
 * figures and seeds adjustValue with 50000 before BuildSinglePath runs. Target values apply to one
 * build only.
 */
using System.Windows.Media;
using NorvoZo.Drawing;
using ᜀ;

namespace App.Drawing.Presets
{
    partial class SinglePathShape : PresetShapeBase
    {
        public SinglePathShape(NorvoZo.Drawing.Shape txShape)
        {
            txDrawingshape = txShape;
            txDrawingshape.GetCustomGeometry().GetCustomGeometryFigures().Clear();
            this.adjustValue = GeometryMath.Value(50000);
            Initialize(txDrawingshape);
        }

        internal override void BuildSinglePath()
        {
            CalculateGuides(txDrawingshape);
            // One pinned value in 0..100000 scales both axes. For example, Width 200, Height 100
            // and adj 50000 give stripeX 100 and stripeY 50.
            pinnedAdjust = GeometryMath.Pin(0, this.adjustValue, 100000);
            this.stripeX = GeometryMath.MulDiv(Width, pinnedAdjust, 100000);
            this.halfStripeX = GeometryMath.MulDiv(this.stripeX, 1, 2);
            this.midStripeX = GeometryMath.AddDivide(this.stripeX, Right, 2);
            this.stripeY = GeometryMath.MulDiv(Height, pinnedAdjust, 100000);
            this.halfStripeY = GeometryMath.MulDiv(this.stripeY, 1, 2);
            this.midStripeY = GeometryMath.AddDivide(this.stripeY, Bottom, 2);
            double dValue;
            // The handle is created on the first build. Later builds only move the handle at index
            // 0, so that index must exist.
            if (txDrawingshape.GetCustomGeometry().GetAdjustData().Count == 0)
            {
                dValue = txDrawingshape.GetCustomGeometry().GetTargetValues() != null && txDrawingshape.GetCustomGeometry().GetTargetValues().ContainsKey("adj") ? this.adjustValue : 50000;
                // The handle sits on Left at stripeY, divided by 12700 like the other presets'
                // handle points, with bounds 0..100000.
                ShapeAdjustment txAdjust = new AngleAdjustHandle(new ShapePoint(Left / 12700, this.stripeY / 12700, false), "Adj", 0, 100000, dValue, txDrawingshape, false);
                txAdjust.SetCurValue(50000);
                txDrawingshape.GetCustomGeometry().GetAdjustData().Add(txAdjust);
            }
            else
            {
                txDrawingshape.GetCustomGeometry().GetAdjustData()[0].GetUiPos().GetPosition().SetPos(new ShapePoint(Left / 12700, this.stripeY / 12700, false));
            }
            // Dropping the target values means a later fresh handle falls back to the literal
            // default 50000.
            txDrawingshape.GetCustomGeometry().SetTargetValues(null);
            System.Windows.Media.PathFigure txFigure;
            PathSegmentGroup txGroup;
            PathSegmentGroup[] txArray = new PathSegmentGroup[1];
            PathGeometry txPathGeometry = new PathGeometry();
            txFigure = PathBuilder.NewFigure();
            txFigure = PathBuilder.NewFigure();
            txGroup = new PathSegmentGroup(true, SegmentKind.Normal);
            // The figure runs from (Left, stripeY) to (stripeX, Top), along Top to Right, then
            // diagonally to (Left, Bottom), and Close joins it back to the start.
            PathBuilder.MoveTo(txFigure, Left, this.stripeY, txPathGeometry, out txFigure);
            PathBuilder.LineTo(txFigure, this.stripeX, Top);
            PathBuilder.LineTo(txFigure, Right, Top);
            PathBuilder.LineTo(txFigure, Left, Bottom);
            PathBuilder.Close(txFigure);
            txPathGeometry.Figures.Add(txFigure);
            txGroup.GetGeometries().Add(txPathGeometry);
            txArray[0] = txGroup;
            txPathGeometry = new System.Windows.Media.PathGeometry();
            // This single group replaces any children the custom geometry held before.
            txDrawingshape.GetCustomGeometry().SetShapesChilds(txArray);
        }
    }
}
