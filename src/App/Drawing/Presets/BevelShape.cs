using System.Windows.Media;
using NorvoZo.Drawing;

namespace App.Drawing.Presets
{
    /// <summary>
    /// Rounded-corner frame: each corner is cut by a concave quarter arc of radius inset, with one
    /// adjustment handle.
    /// </summary>
    internal class BevelShape : PresetShapeBase
    {
        private double adjValue;
        private double inset;
        private double insetRight;
        private double insetBottom;
        private double innerInset;
        private double innerRight;
        private double innerBottom;

        public BevelShape(NorvoZo.Drawing.Shape shape)
        {
            ownerShape = shape;

            ownerShape.GetPresetGeometry().GetAdjustments().Clear();

            this.adj = GeometryMath.Value(16667);

            base.ApplyAdjustValues(ownerShape);
        }

        internal override void BuildGeometry()
        {
            base.CalculateBaseGuides(ownerShape);

            // adj is a fraction of the short side in 1/100000 units, capped at 50000 so two
            // opposite insets never exceed the short side. For example, 16667 on a 300-wide side
            // gives an inset of about 50.
            adjValue = GeometryMath.Pin(0, this.adj, 50000);
            this.inset = GeometryMath.MultiplyDivide(shortSide, adjValue, 100000);

            this.insetRight = GeometryMath.AddSubtract(right, 0, this.inset);
            this.insetBottom = GeometryMath.AddSubtract(bottom, 0, this.inset);
            // 70711/100000 is about cos 45°. innerInset is the inset scaled to the arc's diagonal
            // point.
            this.innerInset = GeometryMath.MultiplyDivide(this.inset, 70711, 100000);
            this.innerRight = GeometryMath.AddSubtract(right, 0, this.innerInset);
            this.innerBottom = GeometryMath.AddSubtract(bottom, 0, this.innerInset);

            if (ownerShape.GetPresetGeometry().GetAdjustments().Count == 0)
            {
                var oldValue = (ownerShape.GetPresetGeometry().GetAdjustValues() != null && ownerShape.GetPresetGeometry().GetAdjustValues().ContainsKey("adj")) ? this.adj : 16667;
                // The handle sits on the top edge at x = inset, so dragging it horizontally
                // changes the corner size.
                ShapeAdjustment adjustmentValue = new AdjustHandle2(new ShapePoint(this.inset / 12700f, top / 12700f), "Adj", 0, 50000, oldValue, ownerShape);
                adjustmentValue.SetDefaultValue(16667);

                ownerShape.GetPresetGeometry().GetAdjustments().Add(adjustmentValue);
            }
            else
            {
                ownerShape.GetPresetGeometry().GetAdjustments().GetAt(0).GetHandle().GetMarker().SetLocation(new ShapePoint(this.inset / 12700f, top / 12700f));
            }

            ownerShape.GetPresetGeometry().SetHandleData(null);

            ShapePoint pointF;
            System.Windows.Media.PathFigure pathFigure;
            PathSegmentGroup shapeArc;
            PathSegmentGroup[] arcs = new PathSegmentGroup[1];
            System.Windows.Media.PathGeometry path = new System.Windows.Media.PathGeometry();

            pathFigure = PathBuilder.CreateFigure();

            pathFigure = PathBuilder.CreateFigure();

            shapeArc = new PathSegmentGroup(true, SegmentKind.Path);
            pointF = PathBuilder.MoveTo(pathFigure, left, this.inset, path, out pathFigure);
            // A negative sweep bends each corner arc inward, making the corners concave.
            pointF = PathBuilder.ArcTo(pathFigure, this.inset, this.inset, angle90, -5400000, pointF);
            pointF = PathBuilder.LineTo(pathFigure, this.insetRight, top);
            pointF = PathBuilder.ArcTo(pathFigure, this.inset, this.inset, angle180, -5400000, pointF);
            pointF = PathBuilder.LineTo(pathFigure, right, this.insetBottom);
            pointF = PathBuilder.ArcTo(pathFigure, this.inset, this.inset, angle270, -5400000, pointF);
            pointF = PathBuilder.LineTo(pathFigure, this.inset, bottom);
            pointF = PathBuilder.ArcTo(pathFigure, this.inset, this.inset, 0, -5400000, pointF);
            PathBuilder.Close(pathFigure);

            path.Figures.Add(pathFigure);
            shapeArc.GetGeometries().Add(path);
            arcs[0] = shapeArc;

            path = new PathGeometry();

            ownerShape.GetPresetGeometry().SetPathGroups(arcs);
        }
    }
}
