/*
 * Draws an eleven-point star-like polygon. Its corners are given as fixed coordinates on a 21600
 * by 21600 grid. A ScaleTransform then stretches that grid to the shape's w and h. The fields are
 * computed in CreateGraphicsPaths as w or h times a fixed numerator over 21600. The result is
 * stored as the shape's only path, and the constructor removes all adjust handles.
 */
using NorvoZo.Drawing;
using System.Windows.Media;
using NorvoZo.WPF.Drawing;
using ShapePath = global::ShapeGeometry.ShapePath;
using PathSegmentKind = global::ShapeGeometry.PathSegmentKind;

namespace PresetShapes
{
    internal class StarShape2 : NorvoZo.Drawing.ShapeObject
    {
        private double il;
        private double ir;
        private double it;
        private double ib;
        private double x1;
        private double x2;
        private double x3;
        private double idy;
        private double y1;
        private double y2;
        private double y3;
        private double y4;
        private double y5;
        private double y6;

        public StarShape2(NorvoZo.Drawing.Shape shape)
        {
            m_shShape = shape;
            // The shape has no adjustable values, so all existing handles are removed.
            m_shShape.GetGeometry().GetAdjustHandles().Clear();
        }

        internal override void CreateGraphicsPaths()
        {
            base.CreateBaseVariables(this.m_shShape);
            // Each value is w or h times numerator/21600. For example, with w = 43200, x1 is
            // 43200*12860/21600 = 25720. With h = 10800, y1 is 3040.
            this.il = Helper.FmlaMultiplyDivide(this.w, (double)5022, (double)21600);
            this.ir = Helper.FmlaMultiplyDivide(this.w, (double)8472, (double)21600);
            this.it = Helper.FmlaMultiplyDivide(this.w, (double)8757, (double)21600);
            this.ib = Helper.FmlaMultiplyDivide(this.w, (double)10012, (double)21600);
            this.x1 = Helper.FmlaMultiplyDivide(this.w, (double)12860, (double)21600);
            this.x2 = Helper.FmlaMultiplyDivide(this.w, (double)13917, (double)21600);
            this.x3 = Helper.FmlaMultiplyDivide(this.w, (double)16577, (double)21600);
            this.idy = Helper.FmlaMultiplyDivide(this.h, (double)3890, (double)21600);
            this.y1 = Helper.FmlaMultiplyDivide(this.h, (double)6080, (double)21600);
            this.y2 = Helper.FmlaMultiplyDivide(this.h, (double)7437, (double)21600);
            this.y3 = Helper.FmlaMultiplyDivide(this.h, (double)9705, (double)21600);
            this.y4 = Helper.FmlaMultiplyDivide(this.h, (double)12007, (double)21600);
            this.y5 = Helper.FmlaMultiplyDivide(this.h, (double)14277, (double)21600);
            this.y6 = Helper.FmlaMultiplyDivide(this.h, (double)14915, (double)21600);
            PathFigure pathFigure;
            ShapePath adjustment;

            ShapePath[] graphics = new ShapePath[1];
            PathGeometry pathGeometry = new PathGeometry();
            pathFigure = DrawHelper.PathBegin();
            pathFigure = DrawHelper.PathBegin();

            adjustment = new ShapePath(true, PathSegmentKind.Normal);
            // The vertices are grid coordinates from 0 to 21600 on both axes. They are not yet in
            // shape units, and the transform set below maps them.
            DrawHelper.MoveTo(pathFigure, (double)8472, (double)0, pathGeometry, out pathFigure);
            DrawHelper.LnTo(pathFigure, (double)12860, (double)6080);
            DrawHelper.LnTo(pathFigure, (double)11050, (double)6797);
            DrawHelper.LnTo(pathFigure, (double)16577, (double)12007);
            DrawHelper.LnTo(pathFigure, (double)14767, (double)12877);
            // (21600, 21600) is the grid's far corner, which the transform maps to (w, h).
            DrawHelper.LnTo(pathFigure, (double)21600, (double)21600);
            DrawHelper.LnTo(pathFigure, (double)10012, (double)14915);
            DrawHelper.LnTo(pathFigure, (double)12222, (double)13987);
            DrawHelper.LnTo(pathFigure, (double)5022, (double)9705);
            DrawHelper.LnTo(pathFigure, (double)7602, (double)8382);
            DrawHelper.LnTo(pathFigure, (double)0, (double)3890);
            // Close joins the last vertex (0, 3890) back to the start at (8472, 0), giving a
            // closed outline.
            DrawHelper.Close(pathFigure);
            pathGeometry.Figures.Add(pathFigure);
            // Scales x by w/21600 and y by h/21600. For example, with w = 43200 and h = 10800, the
            // vertex (12860, 6080) becomes (25720, 3040).
            pathGeometry.Transform = new ScaleTransform(w / 21600, h / 21600);
            adjustment.PathManager.Add(pathGeometry);
            graphics[0] = adjustment;

            m_shShape.GetGeometry().SetPaths(graphics);
        }
    }

}
