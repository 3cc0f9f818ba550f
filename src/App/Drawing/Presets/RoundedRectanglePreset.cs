/*
 * Builds one closed polygon shaped like an L with an arrowhead. A bar runs along the bottom and
 * joins a vertical shaft near the right edge, which ends in an upward triangular head. Three
 * adjust values, each pinned to 0..50000 and scaled by ShortSide, set the bar and shaft thickness,
 * the head width and the head height. ComputeGeometry refreshes the base guides, derives the
 * points, creates or moves three handles, and passes one path group to TargetShape.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Media;

using Shape = NorvoZo.Drawing.Shape;

namespace App.Drawing.Presets
{
    internal partial class RoundedRectanglePreset : PresetShapeBase
    {
        public RoundedRectanglePreset(Shape e)
        {
            TargetShape = e;
            ((CollectionBase)TargetShape.ᜀ().ᜀ()).Clear();
            this.Adjust1 = GeometryMath.Value(25000d);
            this.Adjust2 = GeometryMath.Value(25000d);
            this.Adjust3 = GeometryMath.Value(25000d);
            base.Initialize(TargetShape);
        }

        internal override void ComputeGeometry()
        {
            base.UpdateBaseGuides(TargetShape);
            A1 = GeometryMath.Pin(0d, this.Adjust1, 50000d);
            this.A2 = GeometryMath.Pin(0d, this.Adjust2, 50000d);
            this.A3 = GeometryMath.Pin(0d, this.Adjust3, 50000d);
            // For a 1000 × 800 shape with Left and Top at 0 and every value at 25000, ShortSide is
            // 800. That gives Y1 = 200, X1 = 600, tip X3 = 800, shaft edges X2 = 700 and X4 = 900,
            // and bar top Y2 = 600.
            this.Y1 = GeometryMath.MultiplyDivide(ShortSide, this.A3, 100000d);
            this.Dx1 = GeometryMath.MultiplyDivide(ShortSide, this.A2, 50000d);
            this.X1 = GeometryMath.AddSubtract(Right, 0d, this.Dx1);
            this.Dx3 = GeometryMath.MultiplyDivide(ShortSide, this.A2, 100000d);
            this.X3 = GeometryMath.AddSubtract(Right, 0d, this.Dx3);
            // Dx2 divides by 200000 while Dy2 divides by 100000, so the shaft width X4 − X2 always
            // equals the bar thickness Dy2. Dx3 is half of Dx1, which centres the tip between X1
            // and Right.
            this.Dx2 = GeometryMath.MultiplyDivide(ShortSide, A1, 200000d);
            this.X2 = GeometryMath.AddSubtract(this.X3, 0d, this.Dx2);
            this.X4 = GeometryMath.AddSubtract(this.X3, this.Dx2, 0d);
            this.Dy2 = GeometryMath.MultiplyDivide(ShortSide, A1, 100000d);
            this.Y2 = GeometryMath.AddSubtract(base.Bottom, 0d, this.Dy2);
            this.X0 = GeometryMath.MultiplyDivide(this.X4, 1d, 2d);
            this.Y3 = GeometryMath.AddDivide(this.Y2, base.Bottom, 2d);
            this.Y15 = GeometryMath.AddDivide(this.Y1, base.Bottom, 2d);

            ShapeAdjustment adjustment;
            double value;
            // Handles are created only while the collection is empty; later calls move them by
            // index. Adj1, Adj2 and Adj3 must therefore stay at 0, 1 and 2. Each start value is
            // used only when the lookup holds its lowercase key, with 25000 otherwise.
            if (((CollectionBase)TargetShape.ᜀ().ᜀ()).Count == 0)
            {
                value = TargetShape.ᜀ().ᜀ() != null && TargetShape.ᜀ().ᜀ().ContainsKey("adj1") ? this.Adjust1 : 25000d;
                adjustment = new AngleAdjustHandle(new ShapePoint(Left / 12700d, this.Y2 / 12700d, false), "Adj1", 0d, 50000d, value, TargetShape, true);
                adjustment.SetDefaultValue(25000d);
                TargetShape.ᜀ().ᜀ().ᜀ(adjustment);
                value = TargetShape.ᜀ().ᜀ() != null && TargetShape.ᜀ().ᜀ().ContainsKey("adj2") ? this.Adjust2 : 25000d;
                adjustment = new AdjustHandle2(new ShapePoint(this.X1 / 12700d, Top / 12700d, false), "Adj2", 0d, 50000d, value, TargetShape, true);
                adjustment.SetDefaultValue(25000d);
                TargetShape.ᜀ().ᜀ().ᜀ(adjustment);
                value = TargetShape.ᜀ().ᜀ() != null && TargetShape.ᜀ().ᜀ().ContainsKey("adj3") ? this.Adjust3 : 25000d;
                adjustment = new AngleAdjustHandle(new ShapePoint(this.X2 / 12700d, this.Y1 / 12700d, false), "Adj3", 0d, 50000d, value, TargetShape, false);
                adjustment.SetDefaultValue(25000d);
                TargetShape.ᜀ().ᜀ().ᜀ(adjustment);
            }
            else
            {
                TargetShape.ᜀ().ᜀ().ᜀ(0).ᜀ().ᜀ().ᜁ(new ShapePoint(Left / 12700d, this.Y2 / 12700d, false));
                TargetShape.ᜀ().ᜀ().ᜀ(1).ᜀ().ᜀ().ᜁ(new ShapePoint(this.X1 / 12700d, Top / 12700d, false));
                TargetShape.ᜀ().ᜀ().ᜀ(2).ᜀ().ᜀ().ᜁ(new ShapePoint(this.X2 / 12700d, this.Y1 / 12700d, false));
            }
            TargetShape.ᜀ().ᜀ((Dictionary<string, string>)null);

            PathFigure figure;
            PathSegmentGroup group;
            PathSegmentGroup[] groups = new PathSegmentGroup[1];
            PathGeometry geometry = new PathGeometry();

            figure = PathBuilder.CreateFigure();
            group = new PathSegmentGroup(true, SegmentKind.Normal);
            // Traced with the example numbers: (0,600) → (700,600) → (700,200) → (600,200) →
            // (800,0) → (1000,200) → (900,200) → (900,800) → (0,800), then Close.
            PathBuilder.MoveTo(figure, Left, this.Y2, geometry, out figure);
            PathBuilder.LineTo(figure, this.X2, this.Y2);
            PathBuilder.LineTo(figure, this.X2, this.Y1);
            PathBuilder.LineTo(figure, this.X1, this.Y1);
            PathBuilder.LineTo(figure, this.X3, Top);
            PathBuilder.LineTo(figure, Right, this.Y1);
            PathBuilder.LineTo(figure, this.X4, this.Y1);
            PathBuilder.LineTo(figure, this.X4, base.Bottom);
            PathBuilder.LineTo(figure, Left, base.Bottom);
            PathBuilder.Close(figure);
            geometry.Figures.Add(figure);
            ((List<object>)group.GetPaths()).Add(geometry);
            groups[0] = group;
            TargetShape.ᜀ().ᜀ(groups);
        }
    }
}
