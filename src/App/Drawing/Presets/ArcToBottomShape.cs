using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace App.Drawing.Presets
{
    using Drawing = NorvoZo.Drawing;

    internal partial class TriangleGroupShape : PresetShapeBase
    {
        public TriangleGroupShape(Drawing.Shape shape)
        {
            // Clearing before Draw means a reused shape never keeps old path groups, since Draw
            // hands over a freshly built array.
            this.TargetShape = shape;
            this.TargetShape.ᜀ().ᜀ().Clear();
        }

        internal override void Draw()
        {
            // Initialize must run first, because Width, Height, the centre and the angle
            // properties read below are taken from the shape here.
            base.Initialize(this.TargetShape);

            this.scaledWidth = GeometryMath.MultiplyDivide(this.Width, 3, 4);

            PathFigure pf;
            PathSegmentGroup geoPath;
            var geoPaths = new PathSegmentGroup[3];

            var pg = new PathGeometry();

            // path 0
            pf = PathBuilder.CreateFigure();
            pf = PathBuilder.CreateFigure();
            // Path 0 is built with false and SegmentKind.Normal, and paths 1 and 2 with true and
            // SegmentKind.None. Shapes with three paths keep this pairing, so the first group
            // differs from the later ones only in these flags and not in its geometry.
            geoPath = new PathSegmentGroup(false, SegmentKind.Normal);
            PathBuilder.MoveTo(pf, 0, 0, pg, out pf);
            // 2 x 31750 = 63500, so the triangle runs from (0,0) to (63500,0), with its apex at
            // (31750, 63500) centred beneath.
            PathBuilder.LineTo(pf, 2 * 31750, 0);
            PathBuilder.LineTo(pf, 31750, 2 * 31750);
            PathBuilder.Close(pf);
            pg.Figures.Add(pf);
            geoPath.GetGeometries().Add(pg);
            geoPaths[0] = geoPath;

            // path 1
            pg = new PathGeometry();
            pf = PathBuilder.CreateFigure();
            geoPath = new PathSegmentGroup(true, SegmentKind.None);
            // A single open stroke from (25400, 50800) to (38100, 50800), with no Close, so it is
            // drawn as a line and never filled.
            PathBuilder.MoveTo(pf, 25400, 50800, pg, out pf);
            PathBuilder.LineTo(pf, 38100, 50800);
            pg.Figures.Add(pf);
            geoPath.GetGeometries().Add(pg);
            geoPaths[1] = geoPath;

            // path 2
            pg = new PathGeometry();
            pf = PathBuilder.CreateFigure();
            geoPath = new PathSegmentGroup(true, SegmentKind.None);
            // Path 2 repeats path 0's triangle point for point. Any change to the outline has to
            // be made in both places, or the two groups will no longer coincide.
            PathBuilder.MoveTo(pf, 0, 0, pg, out pf);
            PathBuilder.LineTo(pf, 2 * 31750, 0);
            PathBuilder.LineTo(pf, 31750, 2 * 31750);
            PathBuilder.Close(pf);
            pg.Figures.Add(pf);
            geoPath.GetGeometries().Add(pg);
            geoPaths[2] = geoPath;

            pg = new PathGeometry();
            // The whole array is handed over at once, so every slot must be filled before this
            // call. An empty slot would be passed along as null.
            this.TargetShape.ᜀ().ᜀ(geoPaths);
        }
    }

    internal partial class HouseShape : PresetShapeBase
    {
        public HouseShape(Drawing.Shape shape)
        {
            this.TargetShape = shape;
            this.TargetShape.ᜀ().ᜀ().Clear();
        }

        internal override void Draw()
        {
            base.Initialize(this.TargetShape);

            this.scaledHeight = GeometryMath.MultiplyDivide(this.Height, 4, 5);

            PathFigure pf;
            PathSegmentGroup geoPath;
            var geoPaths = new PathSegmentGroup[1];

            var pg = new PathGeometry();

            // path 0
            pf = PathBuilder.CreateFigure();
            pf = PathBuilder.CreateFigure();
            geoPath = new PathSegmentGroup(true, SegmentKind.Normal);
            PathBuilder.MoveTo(pf, 0, 0, pg, out pf);
            // Pentagon on a 127000 square: the sides rise to 101600, and the peak is at x = 63500,
            // which is half of 127000.
            PathBuilder.LineTo(pf, 127000, 0);
            PathBuilder.LineTo(pf, 127000, 101600);
            PathBuilder.LineTo(pf, 63500, 127000);
            PathBuilder.LineTo(pf, 0, 101600);
            PathBuilder.Close(pf);
            pg.Figures.Add(pf);
            geoPath.GetGeometries().Add(pg);
            geoPaths[0] = geoPath;

            pg = new PathGeometry();
            this.TargetShape.ᜀ().ᜀ(geoPaths);
        }
    }

    internal partial class ArcShape : PresetShapeBase
    {
        public ArcShape(Drawing.Shape shape)
        {
            this.TargetShape = shape;
            this.TargetShape.ᜀ().ᜀ().Clear();
        }

        internal override void Draw()
        {
            base.Initialize(this.TargetShape);

            this.scaledWidth = GeometryMath.MultiplyDivide(this.Width, 5, 6);

            PathFigure pf;
            ShapePoint ps;
            PathSegmentGroup geoPath;

            var geoPaths = new PathSegmentGroup[1];

            var pg = new PathGeometry();

            // path 0
            pf = PathBuilder.CreateFigure();
            pf = PathBuilder.CreateFigure();
            geoPath = new PathSegmentGroup(true, SegmentKind.Normal);
            // MoveTo returns the start point, and every following call feeds its result into the
            // next ArcTo. Keep ps assigned on each line even where it looks unused.
            ps = PathBuilder.MoveTo(pf, 2 * 6350, 0, pg, out pf);
            ps = PathBuilder.LineTo(pf, 76200, 0);
            // This arc and the one below use the same radii (12700 x 38100). The second LineTo at
            // 76200 lands where the first arc ends, which is 2 x 38100 below the start.
            ps = PathBuilder.ArcTo(pf, 2 * 6350, 38100, this.ThreeQuarterAngle, -10800000, ps);
            ps = PathBuilder.LineTo(pf, 2 * 6350, 76200);
            ps = PathBuilder.ArcTo(pf, 2 * 6350, 38100, this.QuarterAngle, this.HalfAngle, ps);
            PathBuilder.Close(pf);
            pg.Figures.Add(pf);
            geoPath.GetGeometries().Add(pg);
            geoPaths[0] = geoPath;

            pg = new PathGeometry();
            this.TargetShape.ᜀ().ᜀ(geoPaths);
        }
    }

    internal partial class CylinderShape : PresetShapeBase
    {
        public CylinderShape(Drawing.Shape shape)
        {
            this.TargetShape = shape;
            this.TargetShape.ᜀ().ᜀ().Clear();
        }

        internal override void Draw()
        {
            base.Initialize(this.TargetShape);

            // The offsets are derived from the half extents rather than the full size.
            // innerLeft/innerRight and innerTop/innerBottom then sit symmetrically about the
            // centre. For example, with CenterX = 500 and offsetX = 300, they come out as 200 and
            // 800.
            this.offsetX = GeometryMath.Cos(this.HalfWidth, 2700000);
            this.offsetY = GeometryMath.Sin(this.HalfHeight, 2700000);
            // AddSubtract is called with a zero in one operand slot, so each inner edge is simply
            // the centre shifted by the offset. Which slot holds the offset decides the side.
            this.innerLeft = GeometryMath.AddSubtract(this.CenterX, 0, this.offsetX);
            this.innerRight = GeometryMath.AddSubtract(this.CenterX, this.offsetX, 0);
            this.innerTop = GeometryMath.AddSubtract(this.CenterY, 0, this.offsetY);
            this.innerBottom = GeometryMath.AddSubtract(this.CenterY, this.offsetY, 0);

            PathFigure pf;
            ShapePoint ps;
            PathSegmentGroup geoPath;

            // Slots 0 to 2 are filled in order. The array length has to match the number of paths
            // built below.
            var geoPaths = new PathSegmentGroup[3];

            var pg = new PathGeometry();

            // path 0
            pf = PathBuilder.CreateFigure();
            pf = PathBuilder.CreateFigure();
            geoPath = new PathSegmentGroup(false, SegmentKind.Normal);
            ps = PathBuilder.MoveTo(pf, this.Left, this.CenterY, pg, out pf);
            // The four ArcTo calls each sweep QuarterAngle, starting at HalfAngle,
            // ThreeQuarterAngle, 0 and QuarterAngle. Together they trace one full ellipse with
            // radii HalfWidth and HalfHeight, back to the (Left, CenterY) start.
            ps = PathBuilder.ArcTo(pf, this.HalfWidth, this.HalfHeight, this.HalfAngle, this.QuarterAngle, ps);
            ps = PathBuilder.ArcTo(pf, this.HalfWidth, this.HalfHeight, this.ThreeQuarterAngle, this.QuarterAngle, ps);
            ps = PathBuilder.ArcTo(pf, this.HalfWidth, this.HalfHeight, 0, this.QuarterAngle, ps);
            ps = PathBuilder.ArcTo(pf, this.HalfWidth, this.HalfHeight, this.QuarterAngle, this.QuarterAngle, ps);
            PathBuilder.Close(pf);
            pg.Figures.Add(pf);
            geoPath.GetGeometries().Add(pg);
            geoPaths[0] = geoPath;

            // path 1
            pg = new PathGeometry();
            pf = PathBuilder.CreateFigure();
            geoPath = new PathSegmentGroup(true, SegmentKind.None);
            // The vertical and horizontal lines run through CenterX and CenterY across the full
            // bounds, splitting the ellipse into quarters. Both go into one figure through the
            // repeated MoveTo.
            ps = PathBuilder.MoveTo(pf, this.CenterX, this.Top, pg, out pf);
            ps = PathBuilder.LineTo(pf, this.CenterX, this.Bottom);
            ps = PathBuilder.MoveTo(pf, this.Left, this.CenterY, pg, out pf);
            ps = PathBuilder.LineTo(pf, this.Right, this.CenterY);
            pg.Figures.Add(pf);
            geoPath.GetGeometries().Add(pg);
            geoPaths[1] = geoPath;

            // path 2
            pg = new PathGeometry();
            pf = PathBuilder.CreateFigure();
            geoPath = new PathSegmentGroup(true, SegmentKind.None);
            ps = PathBuilder.MoveTo(pf, this.Left, this.CenterY, pg, out pf);
            ps = PathBuilder.ArcTo(pf, this.HalfWidth, this.HalfHeight, this.HalfAngle, this.QuarterAngle, ps);
            ps = PathBuilder.ArcTo(pf, this.HalfWidth, this.HalfHeight, this.ThreeQuarterAngle, this.QuarterAngle, ps);
            ps = PathBuilder.ArcTo(pf, this.HalfWidth, this.HalfHeight, 0, this.QuarterAngle, ps);
            ps = PathBuilder.ArcTo(pf, this.HalfWidth, this.HalfHeight, this.QuarterAngle, this.QuarterAngle, ps);
            PathBuilder.Close(pf);
            pg.Figures.Add(pf);
            geoPath.GetGeometries().Add(pg);
            geoPaths[2] = geoPath;

            pg = new PathGeometry();
            this.TargetShape.ᜀ().ᜀ(geoPaths);
        }
    }

    internal partial class SquareGroupShape : PresetShapeBase
    {
        public SquareGroupShape(Drawing.Shape shape)
        {
            this.TargetShape = shape;
            this.TargetShape.ᜀ().ᜀ().Clear();
        }

        internal override void Draw()
        {
            base.Initialize(this.TargetShape);

            this.scaledWidth = GeometryMath.MultiplyDivide(this.Width, 7, 8);
            PathFigure pf;
            PathSegmentGroup geoPath;
            var geoPaths = new PathSegmentGroup[3];

            var pg = new PathGeometry();

            // path 0
            pf = PathBuilder.CreateFigure();
            pf = PathBuilder.CreateFigure();
            geoPath = new PathSegmentGroup(false, SegmentKind.Normal);
            PathBuilder.MoveTo(pf, 0, 0, pg, out pf);
            // 2 x 50800 = 101600. The square paths 0 and 2 span 0..101600 on both axes.
            PathBuilder.LineTo(pf, 2 * 50800, 0);
            PathBuilder.LineTo(pf, 2 * 50800, 2 * 50800);
            PathBuilder.LineTo(pf, 0, 2 * 50800);
            PathBuilder.Close(pf);
            pg.Figures.Add(pf);
            geoPath.GetGeometries().Add(pg);
            geoPaths[0] = geoPath;

            // path 1
            pg = new PathGeometry();
            pf = PathBuilder.CreateFigure();
            geoPath = new PathSegmentGroup(true, SegmentKind.None);
            PathBuilder.MoveTo(pf, 12700, 0, pg, out pf);
            // 200 x 508 = 101600, so these verticals run the full height of the square. They sit
            // at x = 12700 and x = 88900, which is 101600 - 12700, mirroring each other.
            PathBuilder.LineTo(pf, 12700, 200 * 508);
            PathBuilder.MoveTo(pf, 88900, 0, pg, out pf);
            PathBuilder.LineTo(pf, 88900, 200 * 508);
            pg.Figures.Add(pf);
            geoPath.GetGeometries().Add(pg);
            geoPaths[1] = geoPath;

            // path 2
            pg = new PathGeometry();
            pf = PathBuilder.CreateFigure();
            geoPath = new PathSegmentGroup(true, SegmentKind.None);
            PathBuilder.MoveTo(pf, 0, 0, pg, out pf);
            PathBuilder.LineTo(pf, 2 * 50800, 0);
            PathBuilder.LineTo(pf, 2 * 50800, 2 * 50800);
            PathBuilder.LineTo(pf, 0, 2 * 50800);
            PathBuilder.Close(pf);
            pg.Figures.Add(pf);
            geoPath.GetGeometries().Add(pg);
            geoPaths[2] = geoPath;

            pg = new PathGeometry();
            this.TargetShape.ᜀ().ᜀ(geoPaths);
        }
    }

    internal partial class HexagonShape : PresetShapeBase
    {
        public HexagonShape(Drawing.Shape shape)
        {
            this.TargetShape = shape;
            this.TargetShape.ᜀ().ᜀ().Clear();
        }

        internal override void Draw()
        {
            base.Initialize(this.TargetShape);

            this.scaledWidth = GeometryMath.MultiplyDivide(this.Width, 4, 5);

            PathFigure pf;
            PathSegmentGroup geoPath;
            var geoPaths = new PathSegmentGroup[1];

            var pg = new PathGeometry();

            // path 0
            pf = PathBuilder.CreateFigure();
            pf = PathBuilder.CreateFigure();
            geoPath = new PathSegmentGroup(true, SegmentKind.Normal);
            // Hexagon in a 127000 box: the side points sit at y = 63500, and the top and bottom
            // edges run from x = 25400 to 101600, inset 25400 from each side.
            PathBuilder.MoveTo(pf, 0, 2 * 31750, pg, out pf);
            PathBuilder.LineTo(pf, 2 * 12700, 0);
            PathBuilder.LineTo(pf, 4 * 25400, 0);
            PathBuilder.LineTo(pf, 127000, 2 * 31750);
            PathBuilder.LineTo(pf, 4 * 25400, 127000);
            PathBuilder.LineTo(pf, 2 * 12700, 127000);
            PathBuilder.Close(pf);
            pg.Figures.Add(pf);
            geoPath.GetGeometries().Add(pg);
            geoPaths[0] = geoPath;

            pg = new PathGeometry();
            this.TargetShape.ᜀ().ᜀ(geoPaths);
        }
    }

    internal class SmallSquareShape : PresetShapeBase
    {
        public SmallSquareShape(Drawing.Shape shape)
        {
            this.TargetShape = shape;
            this.TargetShape.ᜀ().ᜀ().Clear();
        }
        internal override void Draw()
        {
            base.Initialize(this.TargetShape);

            PathFigure pf;
            PathSegmentGroup geoPath;
            var geoPaths = new PathSegmentGroup[1];

            var pg = new PathGeometry();

            // path 0
            pf = PathBuilder.CreateFigure();
            pf = PathBuilder.CreateFigure();
            geoPath = new PathSegmentGroup(true, SegmentKind.Normal);
            PathBuilder.MoveTo(pf, 0, 0, pg, out pf);
            // Unit square of 12700 on each side, built without any guide values.
            PathBuilder.LineTo(pf, 12700, 0);
            PathBuilder.LineTo(pf, 12700, 12700);
            PathBuilder.LineTo(pf, 0, 12700);
            PathBuilder.Close(pf);
            pg.Figures.Add(pf);
            geoPath.GetGeometries().Add(pg);
            geoPaths[0] = geoPath;

            pg = new PathGeometry();
            this.TargetShape.ᜀ().ᜀ(geoPaths);
        }
    }

    internal class ChamferedSquareShape : PresetShapeBase
    {
        public ChamferedSquareShape(Drawing.Shape shape)
        {
            this.TargetShape = shape;
            this.TargetShape.ᜀ().ᜀ().Clear();
        }

        internal override void Draw()
        {
            base.Initialize(this.TargetShape);

            PathFigure pf;
            PathSegmentGroup geoPath;
            var geoPaths = new PathSegmentGroup[1];

            var pg = new PathGeometry();

            // path 0
            pf = PathBuilder.CreateFigure();
            pf = PathBuilder.CreateFigure();
            geoPath = new PathSegmentGroup(true, SegmentKind.Normal);
            // The corner cut runs from (0, 12700) to (12700, 0), so only the top-left corner is
            // chamfered. The rest is a 63500 square.
            PathBuilder.MoveTo(pf, 0, 12700, pg, out pf);
            PathBuilder.LineTo(pf, 12700, 0);
            PathBuilder.LineTo(pf, 63500, 0);
            PathBuilder.LineTo(pf, 63500, 63500);
            PathBuilder.LineTo(pf, 0, 63500);
            PathBuilder.Close(pf);
            pg.Figures.Add(pf);
            geoPath.GetGeometries().Add(pg);
            geoPaths[0] = geoPath;

            pg = new PathGeometry();
            this.TargetShape.ᜀ().ᜀ(geoPaths);
        }
    }

    internal partial class CurvedArrowShape : PresetShapeBase
    {
        public CurvedArrowShape(Drawing.Shape shape)
        {
            this.TargetShape = shape;
            this.TargetShape.ᜀ().ᜀ().Clear();
        }

        internal override void Draw()
        {
            base.Initialize(this.TargetShape);

            this.scaledHeight = GeometryMath.MultiplyDivide(this.Height, 9, 10);
            this.innerHeight = GeometryMath.MultiplyDivide(this.Height, 4, 5);
            PathFigure pf;
            ShapePoint ps;
            PathSegmentGroup geoPath;
            var geoPaths = new PathSegmentGroup[1];

            var pg = new PathGeometry();

            // path 0
            pf = PathBuilder.CreateFigure();
            pf = PathBuilder.CreateFigure();
            geoPath = new PathSegmentGroup(true, SegmentKind.Normal);
            ps = PathBuilder.MoveTo(pf, 0, 4 * 6350, pg, out pf);
            // Two arcs from the same start angle, one with -10800000 and one with HalfAngle, form
            // the left end of the outline. The pair on the right starts at angle 0 and mirrors it.
            ps = PathBuilder.ArcTo(pf, 63500, 4 * 6350, this.HalfAngle, -10800000, ps);
            ps = PathBuilder.ArcTo(pf, 63500, 4 * 6350, this.HalfAngle, this.HalfAngle, ps);
            // 50 x 5080 = 254000. This is the far x of the lower edge before the right-hand arcs
            // close the figure.
            ps = PathBuilder.LineTo(pf, 50 * 5080, 228600);
            ps = PathBuilder.ArcTo(pf, 63500, 4 * 6350, 0, -10800000, ps);
            ps = PathBuilder.ArcTo(pf, 63500, 4 * 6350, 0, this.HalfAngle, ps);
            PathBuilder.Close(pf);
            pg.Figures.Add(pf);
            geoPath.GetGeometries().Add(pg);
            geoPaths[0] = geoPath;

            pg = new PathGeometry();
            this.TargetShape.ᜀ().ᜀ(geoPaths);
        }
    }

    internal partial class ArrowGroupShape : PresetShapeBase
    {
        public ArrowGroupShape(Drawing.Shape shape)
        {
            this.TargetShape = shape;
            this.TargetShape.ᜀ().ᜀ().Clear();
        }

        internal override void Draw()
        {
            base.Initialize(this.TargetShape);

            this.scaledWidth = GeometryMath.MultiplyDivide(this.Width, 3, 4);
            this.scaledHeight = GeometryMath.MultiplyDivide(this.Height, 3, 4);

            PathFigure pf;
            PathSegmentGroup geoPath;
            var geoPaths = new PathSegmentGroup[3];

            var pg = new PathGeometry();

            // path 0
            pf = PathBuilder.CreateFigure();
            pf = PathBuilder.CreateFigure();
            geoPath = new PathSegmentGroup(false, SegmentKind.Normal);
            // Diamond with its points at the midpoints of a 25400 square. Path 1 below joins the
            // left and right points at y = 12700 across its middle.
            PathBuilder.MoveTo(pf, 0, 12700, pg, out pf);
            PathBuilder.LineTo(pf, 12700, 0);
            PathBuilder.LineTo(pf, 2 * 12700, 12700);
            PathBuilder.LineTo(pf, 12700, 2 * 12700);
            PathBuilder.Close(pf);
            pg.Figures.Add(pf);
            geoPath.GetGeometries().Add(pg);
            geoPaths[0] = geoPath;

            // path 1
            pg = new PathGeometry();
            pf = PathBuilder.CreateFigure();
            geoPath = new PathSegmentGroup(true, SegmentKind.None);
            PathBuilder.MoveTo(pf, 0, 12700, pg, out pf);
            PathBuilder.LineTo(pf, 2 * 12700, 12700);
            pg.Figures.Add(pf);
            geoPath.GetGeometries().Add(pg);
            geoPaths[1] = geoPath;

            // path 2
            pg = new PathGeometry();
            pf = PathBuilder.CreateFigure();
            geoPath = new PathSegmentGroup(true, SegmentKind.None);
            PathBuilder.MoveTo(pf, 0, 12700, pg, out pf);
            PathBuilder.LineTo(pf, 12700, 0);
            PathBuilder.LineTo(pf, 2 * 12700, 12700);
            PathBuilder.LineTo(pf, 12700, 2 * 12700);
            PathBuilder.Close(pf);
            pg.Figures.Add(pf);
            geoPath.GetGeometries().Add(pg);
            geoPaths[2] = geoPath;

            pg = new PathGeometry();
            this.TargetShape.ᜀ().ᜀ(geoPaths);
        }
    }

    internal partial class TiltedCylinderShape : PresetShapeBase
    {
        public TiltedCylinderShape(Drawing.Shape shape)
        {
            this.TargetShape = shape;
            this.TargetShape.ᜀ().ᜀ().Clear();
        }

        internal override void Draw()
        {
            base.Initialize(this.TargetShape);

            // This repeats the CylinderShape guide maths. Path 1 below reads these four inner
            // edges, so they must be computed before any figure is built.
            this.offsetX = GeometryMath.Cos(this.HalfWidth, 2700000);
            this.offsetY = GeometryMath.Sin(this.HalfHeight, 2700000);
            this.innerLeft = GeometryMath.AddSubtract(this.CenterX, 0, this.offsetX);
            this.innerRight = GeometryMath.AddSubtract(this.CenterX, this.offsetX, 0);
            this.innerTop = GeometryMath.AddSubtract(this.CenterY, 0, this.offsetY);
            this.innerBottom = GeometryMath.AddSubtract(this.CenterY, this.offsetY, 0);

            PathFigure pf;
            ShapePoint ps;
            PathSegmentGroup geoPath;

            var geoPaths = new PathSegmentGroup[3];

            var pg = new PathGeometry();

            // path 0
            pf = PathBuilder.CreateFigure();
            pf = PathBuilder.CreateFigure();
            geoPath = new PathSegmentGroup(false, SegmentKind.Normal);
            ps = PathBuilder.MoveTo(pf, this.Left, this.CenterY, pg, out pf);
            ps = PathBuilder.ArcTo(pf, this.HalfWidth, this.HalfHeight, this.HalfAngle, this.QuarterAngle, ps);
            ps = PathBuilder.ArcTo(pf, this.HalfWidth, this.HalfHeight, this.ThreeQuarterAngle, this.QuarterAngle, ps);
            ps = PathBuilder.ArcTo(pf, this.HalfWidth, this.HalfHeight, 0, this.QuarterAngle, ps);
            ps = PathBuilder.ArcTo(pf, this.HalfWidth, this.HalfHeight, this.QuarterAngle, this.QuarterAngle, ps);
            PathBuilder.Close(pf);
            pg.Figures.Add(pf);
            geoPath.GetGeometries().Add(pg);
            geoPaths[0] = geoPath;

            // path 1
            pg = new PathGeometry();
            pf = PathBuilder.CreateFigure();
            geoPath = new PathSegmentGroup(true, SegmentKind.None);
            // The two strokes join opposite inner corners, (innerLeft, innerTop) to (innerRight,
            // innerBottom) and (innerRight, innerTop) to (innerLeft, innerBottom). They cross at
            // the centre only because the offsets are symmetric about CenterX and CenterY.
            ps = PathBuilder.MoveTo(pf, this.innerLeft, this.innerTop, pg, out pf);
            ps = PathBuilder.LineTo(pf, this.innerRight, this.innerBottom);
            // The second MoveTo passes pg and pf again, so the same out figure receives both
            // strokes. The single Figures.Add below relies on that.
            ps = PathBuilder.MoveTo(pf, this.innerRight, this.innerTop, pg, out pf);
            ps = PathBuilder.LineTo(pf, this.innerLeft, this.innerBottom);
            pg.Figures.Add(pf);
            geoPath.GetGeometries().Add(pg);
            geoPaths[1] = geoPath;

            // path 2
            pg = new PathGeometry();
            pf = PathBuilder.CreateFigure();
            geoPath = new PathSegmentGroup(true, SegmentKind.None);
            ps = PathBuilder.MoveTo(pf, this.Left, this.CenterY, pg, out pf);
            ps = PathBuilder.ArcTo(pf, this.HalfWidth, this.HalfHeight, this.HalfAngle, this.QuarterAngle, ps);
            ps = PathBuilder.ArcTo(pf, this.HalfWidth, this.HalfHeight, this.ThreeQuarterAngle, this.QuarterAngle, ps);
            ps = PathBuilder.ArcTo(pf, this.HalfWidth, this.HalfHeight, 0, this.QuarterAngle, ps);
            ps = PathBuilder.ArcTo(pf, this.HalfWidth, this.HalfHeight, this.QuarterAngle, this.QuarterAngle, ps);
            PathBuilder.Close(pf);
            pg.Figures.Add(pf);
            geoPath.GetGeometries().Add(pg);
            geoPaths[2] = geoPath;

            pg = new PathGeometry();
            this.TargetShape.ᜀ().ᜀ(geoPaths);
        }
    }

    internal partial class ChordShape2 : PresetShapeBase
    {
        public ChordShape2(Drawing.Shape shape)
        {
            this.TargetShape = shape;
            this.TargetShape.ᜀ().ᜀ().Clear();
        }

        internal override void Draw()
        {
            base.Initialize(this.TargetShape);

            // These insets are fractions of a 21600-unit frame. For example, with Width = 21600,
            // leftInset = 1018 and rightInset = 20582, which is 21600 - 1018. The left and right
            // insets therefore mirror each other, and topInset (3163) and bottomInset (18437)
            // likewise sum to 21600.
            this.leftInset = GeometryMath.MultiplyDivide(this.Width, 1018, 21600);
            this.rightInset = GeometryMath.MultiplyDivide(this.Width, 20582, 21600);
            this.topInset = GeometryMath.MultiplyDivide(this.Height, 3163, 21600);

            this.bottomInset = GeometryMath.MultiplyDivide(this.Height, 18437, 21600);

            PathFigure pf;
            ShapePoint ps;
            PathSegmentGroup geoPath;

            var geoPaths = new PathSegmentGroup[1];

            var pg = new PathGeometry();

            // path 0
            pf = PathBuilder.CreateFigure();
            pf = PathBuilder.CreateFigure();
            geoPath = new PathSegmentGroup(true, SegmentKind.Normal);
            // The outline is laid out in the same 21600 frame: it starts 3475 in from the left and
            // runs to 18125, which is 21600 - 3475. Each ArcTo radius of 3475 x 10800 makes the
            // side arcs span the full 21600 height.
            ps = PathBuilder.MoveTo(pf, 3475, 0, pg, out pf);
            ps = PathBuilder.LineTo(pf, 18125, 0);
            // Each ArcTo takes the previous ShapePoint, so the arc begins where the last segment
            // ended. Reordering these calls, or dropping the ps threading, changes where every
            // later segment starts.
            ps = PathBuilder.ArcTo(pf, 3475, 10800, this.ThreeQuarterAngle, this.HalfAngle, ps);
            ps = PathBuilder.LineTo(pf, 3475, 21600);
            ps = PathBuilder.ArcTo(pf, 3475, 10800, this.QuarterAngle, this.HalfAngle, ps);
            PathBuilder.Close(pf);
            pg.Figures.Add(pf);
            geoPath.GetGeometries().Add(pg);
            geoPaths[0] = geoPath;

            pg = new PathGeometry();
            this.TargetShape.ᜀ().ᜀ(geoPaths);
        }
    }
}
