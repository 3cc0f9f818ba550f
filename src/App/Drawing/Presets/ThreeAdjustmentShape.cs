/*
 * Builds a four-way arrow outline, with tips at the middle of each side and a stem crossing the
 * centre, from three coupled adjustments: head half-width (adj2), stem width (adj1) and head
 * length (adj3). CalculateBaseGuides runs first. adj2 is clamped first because it sets the limits
 * of adj1 and adj3, and the clamped values size every vertex and place the three drag handles.
 * Handles are created once and only moved afterwards, and the single path group replaces the
 * geometry's groups.
 */
using System.Windows.Media;
using NorvoZo.Drawing;

namespace App.Drawing.Presets
{
    internal class ThreeAdjustmentShape : PresetShapeBase
    {
        private double adjValue2;
        private double maxAdjust1;
        private double adjValue1;
        private double remainder;
        private double maxAdjust3;
        private double adjValue3;
        private double headLength;
        private double headHalfWidth;
        private double headLeft;
        private double headRight;
        private double stemHalfWidth;
        private double stemLeft;
        private double stemRight;
        private double arrowRight;
        private double headTop;
        private double headBottom;
        private double stemTop;
        private double stemBottom;
        private double arrowBottom;
        private double insetLength;
        private double insetRight;

        public ThreeAdjustmentShape(NorvoZo.Drawing.Shape shape)
        {
            ownerShape = shape;

            ownerShape.GetPresetGeometry().GetAdjustments().Clear();

            this.adj1 = GeometryMath.Value(22500);
            this.adj2 = GeometryMath.Value(22500);
            this.adj3 = GeometryMath.Value(22500);

            base.ApplyAdjustValues(ownerShape);
        }

        internal override void BuildGeometry()
        {
            base.CalculateBaseGuides(ownerShape);

            adjValue2 = GeometryMath.Pin(0, this.adj2, 50000);
            // adj1 may be at most twice adj2. This keeps the stem, whose full width comes from
            // adj1, no wider than the head, whose half-width comes from adj2.
            this.maxAdjust1 = GeometryMath.MultiplyDivide(adjValue2, 2, 1);
            this.adjValue1 = GeometryMath.Pin(0, this.adj1, this.maxAdjust1);
            this.remainder = GeometryMath.AddSubtract(100000, 0, this.maxAdjust1);
            // maxAdjust3 = (100000 − 2 × adj2) / 2 = 50000 − adj2, so headLength plus
            // headHalfWidth never exceeds half the short side. Example: adj2 40000 leaves adj3 at
            // most 10000.
            this.maxAdjust3 = GeometryMath.MultiplyDivide(this.remainder, 1, 2);
            this.adjValue3 = GeometryMath.Pin(0, this.adj3, this.maxAdjust3);
            // Example, 1000 × 1000 with every adjustment 22500: headLength and headHalfWidth are
            // both 225, and stemHalfWidth is 1000 × 22500 / 200000 = 112.5. headLeft/headRight
            // become 275/725, stemLeft/stemRight 387.5/612.5, and arrowRight and arrowBottom 775.
            this.headLength = GeometryMath.MultiplyDivide(shortSide, this.adjValue3, 100000);
            this.headHalfWidth = GeometryMath.MultiplyDivide(shortSide, adjValue2, 100000);

            this.headLeft = GeometryMath.AddSubtract(centerX, 0, this.headHalfWidth);
            this.headRight = GeometryMath.AddSubtract(centerX, this.headHalfWidth, 0);
            // Divided by 200000 so that stemLeft to stemRight spans shortSide × adj1 / 100000, the
            // whole stem width.
            this.stemHalfWidth = GeometryMath.MultiplyDivide(shortSide, this.adjValue1, 200000);
            this.stemLeft = GeometryMath.AddSubtract(centerX, 0, this.stemHalfWidth);
            this.stemRight = GeometryMath.AddSubtract(centerX, this.stemHalfWidth, 0);
            this.arrowRight = GeometryMath.AddSubtract(right, 0, this.headLength);
            this.headTop = GeometryMath.AddSubtract(centerY, 0, this.headHalfWidth);
            this.headBottom = GeometryMath.AddSubtract(centerY, this.headHalfWidth, 0);
            this.stemTop = GeometryMath.AddSubtract(centerY, 0, this.stemHalfWidth);
            this.stemBottom = GeometryMath.AddSubtract(centerY, this.stemHalfWidth, 0);
            arrowBottom = GeometryMath.AddSubtract(bottom, 0, this.headLength);
            // Scales stemHalfWidth by headLength / headHalfWidth; insetRight is right minus that
            // length.
            insetLength = GeometryMath.MultiplyDivide(this.stemHalfWidth, this.headLength, this.headHalfWidth);
            insetRight = GeometryMath.AddSubtract(right, 0, insetLength);

            // Created only when the list is empty. The else branch moves markers by index 0, 1 and
            // 2 for adj1, adj2 and adj3, so that order must hold. The ranges passed here come from
            // this call's clamped adj2, and the else branch updates positions only.
            if (ownerShape.GetPresetGeometry().GetAdjustments().Count == 0)
            {
                // Each start value is the loaded adjustment when its key exists in the stored
                // values, else the default 22500. Positions are EMUs divided by 12700 to give
                // points.
                var oldValue = (ownerShape.GetPresetGeometry().GetAdjustValues() != null && ownerShape.GetPresetGeometry().GetAdjustValues().ContainsKey("adj1")) ? this.adj1 : 22500;
                ShapeAdjustment adjustmentValue1 = new AdjustHandle2(new ShapePoint(this.stemLeft / 12700f, this.headLength / 12700f), "Adj1", 0, this.maxAdjust1, oldValue, ownerShape, true);
                adjustmentValue1.SetDefaultValue(22500);

                ownerShape.GetPresetGeometry().GetAdjustments().Add(adjustmentValue1);

                oldValue = (ownerShape.GetPresetGeometry().GetAdjustValues() != null && ownerShape.GetPresetGeometry().GetAdjustValues().ContainsKey("adj2")) ? this.adj2 : 22500;
                ShapeAdjustment adjustmentValue2 = new AdjustHandle2(new ShapePoint(this.headLeft / 12700f, top / 12700f), "Adj2", 0, 50000, oldValue, ownerShape, true);
                adjustmentValue2.SetDefaultValue(22500);

                ownerShape.GetPresetGeometry().GetAdjustments().Add(adjustmentValue2);

                oldValue = (ownerShape.GetPresetGeometry().GetAdjustValues() != null && ownerShape.GetPresetGeometry().GetAdjustValues().ContainsKey("adj3")) ? this.adj3 : 22500;
                ShapeAdjustment adjustmentValue3 = new AngleAdjustHandle(new ShapePoint(right / 12700f, this.headLength / 12700f), "Adj3", 0, this.maxAdjust3, oldValue, ownerShape);
                adjustmentValue3.SetDefaultValue(22500);

                ownerShape.GetPresetGeometry().GetAdjustments().Add(adjustmentValue3);
            }
            else
            {
                ownerShape.GetPresetGeometry().GetAdjustments().GetAt(0).GetHandle().GetMarker().SetLocation(new ShapePoint(this.stemLeft / 12700f, this.headLength / 12700f));
                ownerShape.GetPresetGeometry().GetAdjustments().GetAt(1).GetHandle().GetMarker().SetLocation(new ShapePoint(this.headLeft / 12700f, top / 12700f));
                ownerShape.GetPresetGeometry().GetAdjustments().GetAt(2).GetHandle().GetMarker().SetLocation(new ShapePoint(right / 12700f, this.headLength / 12700f));
            }

            // Cleared only after all three ContainsKey checks have read it.
            ownerShape.GetPresetGeometry().SetHandleData(null);

            System.Windows.Media.PathFigure pathFigure;
            PathSegmentGroup arc;
            PathSegmentGroup[] arcs = new PathSegmentGroup[1];
            System.Windows.Media.PathGeometry path = new System.Windows.Media.PathGeometry();

            pathFigure = PathBuilder.CreateFigure();

            pathFigure = PathBuilder.CreateFigure();

            arc = new PathSegmentGroup(true, SegmentKind.Path);
            // The walk starts at the left tip and goes round the top, right and bottom arrows back
            // to the left one, 24 points in all. headLength doubles as an x and a y coordinate,
            // which takes left and top as 0.
            PathBuilder.MoveTo(pathFigure, left, centerY, path, out pathFigure);
            PathBuilder.LineTo(pathFigure, this.headLength, this.headTop);
            PathBuilder.LineTo(pathFigure, this.headLength, this.stemTop);
            PathBuilder.LineTo(pathFigure, this.stemLeft, this.stemTop);
            PathBuilder.LineTo(pathFigure, this.stemLeft, this.headLength);
            PathBuilder.LineTo(pathFigure, this.headLeft, this.headLength);
            // Top tip. The right tip follows at (right, centerY) and the bottom tip at (centerX,
            // bottom).
            PathBuilder.LineTo(pathFigure, centerX, top);
            PathBuilder.LineTo(pathFigure, this.headRight, this.headLength);
            PathBuilder.LineTo(pathFigure, this.stemRight, this.headLength);
            PathBuilder.LineTo(pathFigure, this.stemRight, this.stemTop);
            PathBuilder.LineTo(pathFigure, this.arrowRight, this.stemTop);
            PathBuilder.LineTo(pathFigure, this.arrowRight, this.headTop);
            PathBuilder.LineTo(pathFigure, right, centerY);
            PathBuilder.LineTo(pathFigure, this.arrowRight, this.headBottom);
            PathBuilder.LineTo(pathFigure, this.arrowRight, this.stemBottom);
            PathBuilder.LineTo(pathFigure, this.stemRight, this.stemBottom);
            PathBuilder.LineTo(pathFigure, this.stemRight, arrowBottom);
            PathBuilder.LineTo(pathFigure, this.headRight, arrowBottom);
            PathBuilder.LineTo(pathFigure, centerX, bottom);
            PathBuilder.LineTo(pathFigure, this.headLeft, arrowBottom);
            PathBuilder.LineTo(pathFigure, this.stemLeft, arrowBottom);
            PathBuilder.LineTo(pathFigure, this.stemLeft, this.stemBottom);
            PathBuilder.LineTo(pathFigure, this.headLength, this.stemBottom);
            PathBuilder.LineTo(pathFigure, this.headLength, this.headBottom);
            PathBuilder.Close(pathFigure);

            path.Figures.Add(pathFigure);
            arc.GetGeometries().Add(path);
            arcs[0] = arc;

            path = new PathGeometry();

            ownerShape.GetPresetGeometry().SetPathGroups(arcs);
        }
    }
}
