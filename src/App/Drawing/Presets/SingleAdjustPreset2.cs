/*
 * Builds a framed rectangle as six path groups: an inner face inset by X1 on each side, four
 * trapezoids joining the outer edges to the inner ones, and a final outline group. One adjust
 * value, pinned to 0..50000, sets the inset as a fraction of ShortSide. The constructor seeds it
 * with 12500 before base.Initialize. ComputeGeometry refreshes the base guides, derives X1, X2 and
 * Y2, creates or moves a single handle, and passes the groups to TargetShape in a fixed order.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Media;

using Shape = NorvoZo.Drawing.Shape;

namespace App.Drawing.Presets
{
    internal partial class SingleAdjustPreset2 : PresetShapeBase
    {
        public SingleAdjustPreset2(Shape e)
        {
            TargetShape = e;
            ((CollectionBase)TargetShape.ᜀ().ᜀ()).Clear();
            this.AdjustValue = GeometryMath.Value(12500d);
            base.Initialize(TargetShape);
        }

        internal override void ComputeGeometry()
        {
            base.UpdateBaseGuides(TargetShape);
            // The inset X1 is ShortSide × A / 100000. For a 1000 × 800 shape with the default
            // 12500 that is 100, so X2 = 900 and Y2 = 700. X1 serves as both the inner left x and
            // the inner top y. At the limit of 50000 the inset is 400, and the inner face
            // collapses to the line from (400,400) to (600,400).
            A = GeometryMath.Pin(0d, this.AdjustValue, 50000d);
            this.X1 = GeometryMath.MultiplyDivide(ShortSide, A, 100000d);
            this.X2 = GeometryMath.AddSubtract(Right, 0d, this.X1);
            this.Y2 = GeometryMath.AddSubtract(this.Bottom, 0d, this.X1);

            ShapeAdjustment adjustment;
            double value;
            // There is a single handle at (X1, Top). It is created while the collection is empty,
            // taking its start value under the key "adj" when present and 12500 otherwise. After
            // that it is moved at index 0.
            if (((CollectionBase)TargetShape.ᜀ().ᜀ()).Count == 0)
            {
                value = TargetShape.ᜀ().ᜀ() != null && TargetShape.ᜀ().ᜀ().ContainsKey("adj") ? this.AdjustValue : 12500d;
                adjustment = new AdjustHandle2(new ShapePoint(this.X1 / 12700d, Top / 12700d, false), "Adj", 0d, 50000d, value, TargetShape, false);
                adjustment.SetDefaultValue(12500d);
                TargetShape.ᜀ().ᜀ().ᜀ(adjustment);
            }
            else
            {
                TargetShape.ᜀ().ᜀ().ᜀ(0).ᜀ().ᜀ().ᜁ(new ShapePoint(this.X1 / 12700d, Top / 12700d, false));
            }
            TargetShape.ᜀ().ᜀ((Dictionary<string, string>)null);

            PathFigure figure;
            PathSegmentGroup group;
            // The slots are filled in this order: inner face (Normal), top (LightenLess), bottom
            // (DarkenLess), left (Lighten), right (Darken), and outline (None). Only the outline
            // group passes true as its first argument. A new PathGeometry follows each group so
            // every group holds its own.
            PathSegmentGroup[] groups = new PathSegmentGroup[6];
            PathGeometry geometry = new PathGeometry();

            figure = PathBuilder.CreateFigure();
            group = new PathSegmentGroup(false, SegmentKind.Normal);
            PathBuilder.MoveTo(figure, this.X1, this.X1, geometry, out figure);
            PathBuilder.LineTo(figure, this.X2, this.X1);
            PathBuilder.LineTo(figure, this.X2, this.Y2);
            PathBuilder.LineTo(figure, this.X1, this.Y2);
            PathBuilder.Close(figure);
            geometry.Figures.Add(figure);
            ((List<object>)group.GetPaths()).Add(geometry);
            groups[0] = group;
            geometry = new PathGeometry();

            // The top trapezoid, with the example numbers, is (0,0) → (1000,0) → (900,100) →
            // (100,100). The bottom one is (0,800) → (100,700) → (900,700) → (1000,800).
            figure = PathBuilder.CreateFigure();
            group = new PathSegmentGroup(false, SegmentKind.LightenLess);
            PathBuilder.MoveTo(figure, Left, Top, geometry, out figure);
            PathBuilder.LineTo(figure, Right, Top);
            PathBuilder.LineTo(figure, this.X2, this.X1);
            PathBuilder.LineTo(figure, this.X1, this.X1);
            PathBuilder.Close(figure);
            geometry.Figures.Add(figure);
            ((List<object>)group.GetPaths()).Add(geometry);
            groups[1] = group;
            geometry = new PathGeometry();

            figure = PathBuilder.CreateFigure();
            group = new PathSegmentGroup(false, SegmentKind.DarkenLess);
            PathBuilder.MoveTo(figure, Left, this.Bottom, geometry, out figure);
            PathBuilder.LineTo(figure, this.X1, this.Y2);
            PathBuilder.LineTo(figure, this.X2, this.Y2);
            PathBuilder.LineTo(figure, Right, this.Bottom);
            PathBuilder.Close(figure);
            geometry.Figures.Add(figure);
            ((List<object>)group.GetPaths()).Add(geometry);
            groups[2] = group;
            geometry = new PathGeometry();

            figure = PathBuilder.CreateFigure();
            group = new PathSegmentGroup(false, SegmentKind.Lighten);
            PathBuilder.MoveTo(figure, Left, Top, geometry, out figure);
            PathBuilder.LineTo(figure, this.X1, this.X1);
            PathBuilder.LineTo(figure, this.X1, this.Y2);
            PathBuilder.LineTo(figure, Left, this.Bottom);
            PathBuilder.Close(figure);
            geometry.Figures.Add(figure);
            ((List<object>)group.GetPaths()).Add(geometry);
            groups[3] = group;
            geometry = new PathGeometry();

            figure = PathBuilder.CreateFigure();
            group = new PathSegmentGroup(false, SegmentKind.Darken);
            PathBuilder.MoveTo(figure, Right, Top, geometry, out figure);
            PathBuilder.LineTo(figure, Right, this.Bottom);
            PathBuilder.LineTo(figure, this.X2, this.Y2);
            PathBuilder.LineTo(figure, this.X2, this.X1);
            PathBuilder.Close(figure);
            geometry.Figures.Add(figure);
            ((List<object>)group.GetPaths()).Add(geometry);
            groups[4] = group;
            geometry = new PathGeometry();

            figure = PathBuilder.CreateFigure();
            // The outline draws the outer and inner rectangles, both closed, plus four open
            // segments from each outer corner to its inner corner. Each MoveTo reassigns figure
            // through out, so the next segments continue on the figure it returns.
            group = new PathSegmentGroup(true, SegmentKind.None);
            PathBuilder.MoveTo(figure, Left, Top, geometry, out figure);
            PathBuilder.LineTo(figure, Right, Top);
            PathBuilder.LineTo(figure, Right, this.Bottom);
            PathBuilder.LineTo(figure, Left, this.Bottom);
            PathBuilder.Close(figure);
            PathBuilder.MoveTo(figure, this.X1, this.X1, geometry, out figure);
            PathBuilder.LineTo(figure, this.X2, this.X1);
            PathBuilder.LineTo(figure, this.X2, this.Y2);
            PathBuilder.LineTo(figure, this.X1, this.Y2);
            PathBuilder.Close(figure);
            PathBuilder.MoveTo(figure, Left, Top, geometry, out figure);
            PathBuilder.LineTo(figure, this.X1, this.X1);
            PathBuilder.MoveTo(figure, Left, this.Bottom, geometry, out figure);
            PathBuilder.LineTo(figure, this.X1, this.Y2);
            PathBuilder.MoveTo(figure, Right, Top, geometry, out figure);
            PathBuilder.LineTo(figure, this.X2, this.X1);
            PathBuilder.MoveTo(figure, Right, this.Bottom, geometry, out figure);
            PathBuilder.LineTo(figure, this.X2, this.Y2);
            geometry.Figures.Add(figure);
            ((List<object>)group.GetPaths()).Add(geometry);
            groups[5] = group;
            TargetShape.ᜀ().ᜀ(groups);
        }
    }
}
