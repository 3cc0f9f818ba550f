/*
 * Builds the outline of a band that lies between two concentric elliptical arcs. Three adjust
 * values drive it: the outer arc's start angle, the angle where the inner arc begins, and the band
 * thickness as a fraction of the short side. The constructor clears a handle collection, seeds the
 * three values and calls base.Initialize. ComputeGeometry then refreshes the base guides, derives
 * every guide from the adjust values, creates or moves three handles, and passes a single path
 * group to TargetShape. Each call rebuilds everything, so it can be re-run after the shape or its
 * adjust values change.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Media;

using Shape = NorvoZo.Drawing.Shape;

namespace App.Drawing.Presets
{
    internal partial class ComplexShapePreset : PresetShapeBase
    {
        /// <summary>
        /// TargetShape must be set before the ᜀ chain, which starts from it. The collection cleared
        /// here is the one ComputeGeometry counts, so the first computation creates fresh handles.
        /// </summary>
        public ComplexShapePreset(Shape e)
        {
            TargetShape = e;
            ((CollectionBase)TargetShape.ᜀ().ᜀ()).Clear();
            base.Adjust1 = GeometryMath.Value(10800000d);
            base.Adjust2 = GeometryMath.Value(0d);
            base.Adjust3 = GeometryMath.Value(25000d);
            base.Initialize(TargetShape);
        }

        internal override void ComputeGeometry()
        {
            // Base guides come first because every guide below reads the half sizes, centre, edges
            // or ShortSide.
            base.UpdateBaseGuides(TargetShape);
            // Angles are pinned just under one full turn of 21600000. The thickness ratio is
            // pinned to 0..50000, so Dr never exceeds half of ShortSide.
            StAng = GeometryMath.Pin(0d, base.Adjust1, 21599999d);
            this.IstAng = GeometryMath.Pin(0d, base.Adjust2, 21599999d);
            this.A3 = GeometryMath.Pin(0d, base.Adjust3, 50000d);
            // SwAng is the sweep from StAng to IstAng. When the plain difference Sw11 is not
            // positive, IfElse takes Sw12, which is one full turn later. With the defaults, Sw11 =
            // 0 − 10800000, so SwAng = 10800000, half a turn. Equal angles give a full-turn ring.
            // ISwAng negates SwAng so the inner arc can be traced back.
            this.Sw11 = GeometryMath.AddSubtract(this.IstAng, 0d, StAng);
            this.Sw12 = GeometryMath.AddSubtract(this.Sw11, 21600000d, 0d);
            this.SwAng = GeometryMath.IfElse(this.Sw11, this.Sw11, this.Sw12);
            this.ISwAng = GeometryMath.AddSubtract(0d, 0d, this.SwAng);
            // The Sin/Cos then Cat2/Sat2 chain gives the offset from the centre of the point on an
            // ellipse with radii HalfWidth and HalfHeight at the given angle. (X1,Y1) is the outer
            // start at StAng, and (X3,Y3) is the outer end at IstAng.
            this.Wt1 = GeometryMath.Sin(this.HalfWidth, StAng);
            this.Ht1 = GeometryMath.Cos(base.HalfHeight, StAng);
            this.Wt3 = GeometryMath.Sin(this.HalfWidth, this.IstAng);
            this.Ht3 = GeometryMath.Cos(base.HalfHeight, this.IstAng);
            this.Dx1 = GeometryMath.Cat2(this.HalfWidth, this.Ht1, this.Wt1);
            this.Dy1 = GeometryMath.Sat2(base.HalfHeight, this.Ht1, this.Wt1);
            this.Dx3 = GeometryMath.Cat2(this.HalfWidth, this.Ht3, this.Wt3);
            this.Dy3 = GeometryMath.Sat2(base.HalfHeight, this.Ht3, this.Wt3);
            this.X1 = GeometryMath.AddSubtract(base.HorizontalCenter, this.Dx1, 0d);
            this.Y1 = GeometryMath.AddSubtract(VerticalCenter, this.Dy1, 0d);
            this.X3 = GeometryMath.AddSubtract(base.HorizontalCenter, this.Dx3, 0d);
            Y3 = GeometryMath.AddSubtract(VerticalCenter, this.Dy3, 0d);
            // Dr is the band thickness, for example 1000 × 25000 / 100000 = 250. Subtracting it
            // from both half sizes gives the inner radii, and the same chain then finds (X2,Y2) at
            // IstAng and (X4,Y4) at StAng.
            Dr = GeometryMath.MultiplyDivide(ShortSide, this.A3, 100000d);
            Iwd2 = GeometryMath.AddSubtract(this.HalfWidth, 0d, Dr);
            Ihd2 = GeometryMath.AddSubtract(base.HalfHeight, 0d, Dr);
            Wt2 = GeometryMath.Sin(Iwd2, this.IstAng);
            Ht2 = GeometryMath.Cos(Ihd2, this.IstAng);
            Wt4 = GeometryMath.Sin(Iwd2, StAng);
            Ht4 = GeometryMath.Cos(Ihd2, StAng);
            Dx2 = GeometryMath.Cat2(Iwd2, Ht2, Wt2);
            Dy2 = GeometryMath.Sat2(Ihd2, Ht2, Wt2);
            Dx4 = GeometryMath.Cat2(Iwd2, Ht4, Wt4);
            Dy4 = GeometryMath.Sat2(Ihd2, Ht4, Wt4);
            X2 = GeometryMath.AddSubtract(base.HorizontalCenter, Dx2, 0d);
            this.Y2 = GeometryMath.AddSubtract(VerticalCenter, Dy2, 0d);
            X4 = GeometryMath.AddSubtract(base.HorizontalCenter, Dx4, 0d);
            this.Y4 = GeometryMath.AddSubtract(VerticalCenter, Dy4, 0d);
            // The next four blocks find the band's bounding box. Sw* is the sweep from StAng to 0,
            // a quarter, a half or three quarters of a turn, wrapped when not positive. A positive
            // Da* means the arc passes that direction, so the box edge is the shape edge.
            // Otherwise it is the extreme of the four arc end points.
            this.Sw0 = GeometryMath.AddSubtract(21600000d, 0d, StAng);
            this.Da1 = GeometryMath.AddSubtract(this.SwAng, 0d, this.Sw0);
            this.G1 = GeometryMath.Max(this.X1, X2);
            this.G2 = GeometryMath.Max(this.X3, X4);
            this.G3 = GeometryMath.Max(this.G1, this.G2);
            this.Ir = GeometryMath.IfElse(this.Da1, Right, this.G3);
            this.Sw1 = GeometryMath.AddSubtract(base.QuarterCircle, 0d, StAng);
            this.Sw2 = GeometryMath.AddSubtract(27000000d, 0d, StAng);
            this.Sw3 = GeometryMath.IfElse(this.Sw1, this.Sw1, this.Sw2);
            this.Da2 = GeometryMath.AddSubtract(this.SwAng, 0d, this.Sw3);
            this.G5 = GeometryMath.Max(this.Y1, this.Y2);
            this.G6 = GeometryMath.Max(Y3, this.Y4);
            this.G7 = GeometryMath.Max(this.G5, this.G6);
            this.Ib = GeometryMath.IfElse(this.Da2, base.Bottom, this.G7);
            this.Sw4 = GeometryMath.AddSubtract(base.HalfCircle, 0d, StAng);
            this.Sw5 = GeometryMath.AddSubtract(32400000d, 0d, StAng);
            Sw6 = GeometryMath.IfElse(this.Sw4, this.Sw4, this.Sw5);
            Da3 = GeometryMath.AddSubtract(this.SwAng, 0d, Sw6);
            G9 = GeometryMath.Min(this.X1, X2);
            G10 = GeometryMath.Min(this.X3, X4);
            G11 = GeometryMath.Min(G9, G10);
            Il = GeometryMath.IfElse(Da3, Left, G11);
            Sw7 = GeometryMath.AddSubtract(base.ThreeQuarterCircle, 0d, StAng);
            Sw8 = GeometryMath.AddSubtract(37800000d, 0d, StAng);
            Sw9 = GeometryMath.IfElse(Sw7, Sw7, Sw8);
            Da4 = GeometryMath.AddSubtract(this.SwAng, 0d, Sw9);
            G13 = GeometryMath.Min(this.Y1, this.Y2);
            G14 = GeometryMath.Min(Y3, this.Y4);
            G15 = GeometryMath.Min(G13, G14);
            It = GeometryMath.IfElse(Da4, Top, G15);
            this.X5 = GeometryMath.AddDivide(this.X1, X4, 2d);
            this.Y5 = GeometryMath.AddDivide(this.Y1, this.Y4, 2d);
            this.X6 = GeometryMath.AddDivide(this.X3, X2, 2d);
            this.Y6 = GeometryMath.AddDivide(Y3, this.Y2, 2d);
            this.CAng = GeometryMath.AddSubtract(StAng, 0d, base.QuarterCircle);
            this.IAng = GeometryMath.AddSubtract(this.IstAng, base.QuarterCircle, 0d);
            this.MAng = GeometryMath.AddDivide(this.CAng, this.IAng, 2d);

            ShapeAdjustment adjustment;
            double value;
            // Handles are built only while the collection is empty; later calls move them by
            // index. That makes the creation order Adj1, Adj3, Adj2 the meaning of indices 0, 1, 2
            // below.
            if (((CollectionBase)TargetShape.ᜀ().ᜀ()).Count == 0)
            {
                // The start value is Adjust1, unpinned, only when the lookup holds "adj1";
                // otherwise it is the 10800000 literal. Handle positions are guide coordinates
                // divided by 12700.
                value = TargetShape.ᜀ().ᜀ() != null && TargetShape.ᜀ().ᜀ().ContainsKey("adj1") ? base.Adjust1 : 10800000d;
                adjustment = new AdjustHandle(new ShapePoint(this.X1 / 12700d, this.Y1 / 12700d, false), "Adj1", 0d, 21599999d, value, TargetShape, false);
                adjustment.SetDefaultValue(10800000d);
                TargetShape.ᜀ().ᜀ().ᜀ(adjustment);
                value = TargetShape.ᜀ().ᜀ() != null && TargetShape.ᜀ().ᜀ().ContainsKey("adj3") ? base.Adjust3 : 25000d;
                adjustment = new AdjustHandleGuide(new ShapePoint(X2 / 12700d, this.Y2 / 12700d, false), "Adj3", 0d, 50000d, value, TargetShape, true);
                adjustment.SetDefaultValue(25000d);
                TargetShape.ᜀ().ᜀ().ᜀ(adjustment);
                value = TargetShape.ᜀ().ᜀ() != null && TargetShape.ᜀ().ᜀ().ContainsKey("adj2") ? base.Adjust2 : 0d;
                adjustment = new AdjustHandle(new ShapePoint(X2 / 12700d, this.Y2 / 12700d, false), "Adj2", 0d, 21599999d, value, TargetShape, false);
                adjustment.SetDefaultValue(0d);
                TargetShape.ᜀ().ᜀ().ᜀ(adjustment);
            }
            else
            {
                TargetShape.ᜀ().ᜀ().ᜀ(0).ᜀ().ᜀ().ᜁ(new ShapePoint(this.X1 / 12700d, this.Y1 / 12700d, false));
                TargetShape.ᜀ().ᜀ().ᜀ(1).ᜀ().ᜀ().ᜁ(new ShapePoint(X2 / 12700d, this.Y2 / 12700d, false));
                TargetShape.ᜀ().ᜀ().ᜀ(2).ᜀ().ᜀ().ᜁ(new ShapePoint(X2 / 12700d, this.Y2 / 12700d, false));
            }
            TargetShape.ᜀ().ᜀ((Dictionary<string, string>)null);

            ShapePoint point;
            PathFigure figure;
            PathSegmentGroup group;
            PathSegmentGroup[] groups = new PathSegmentGroup[1];
            PathGeometry geometry = new PathGeometry();

            // The figure moves to the outer start, arcs SwAng around the outer ellipse, and draws
            // a line in to (X2,Y2). It then arcs ISwAng back around the inner ellipse, ending at
            // (X4,Y4), and Close joins that point to (X1,Y1). Each ArcTo needs the current point
            // returned by the previous call.
            figure = PathBuilder.CreateFigure();
            group = new PathSegmentGroup(true, SegmentKind.Normal);
            point = PathBuilder.MoveTo(figure, this.X1, this.Y1, geometry, out figure);
            point = PathBuilder.ArcTo(figure, this.HalfWidth, base.HalfHeight, StAng, this.SwAng, point);
            point = PathBuilder.LineTo(figure, X2, this.Y2);
            PathBuilder.ArcTo(figure, Iwd2, Ihd2, this.IstAng, this.ISwAng, point);
            PathBuilder.Close(figure);
            geometry.Figures.Add(figure);
            ((List<object>)group.GetPaths()).Add(geometry);
            groups[0] = group;
            TargetShape.ᜀ().ᜀ(groups);
        }
    }
}
