/*
 * Builds a single straight line from the corner at (l, b) to the corner at (r, t), the mirror of
 * the down diagonal, and stores it as the shape's only path. The constructor removes all adjust
 * handles, and CreateGraphicsPaths refreshes the base coordinates first.
 */
using NorvoZo.Drawing;
using System.Windows.Media;
using NorvoZo.WPF.Drawing;
using ShapePath = global::ShapeGeometry.ShapePath;
using PathSegmentKind = global::ShapeGeometry.PathSegmentKind;

namespace PresetShapes
{
    internal class DiagonalUpLineShape : NorvoZo.Drawing.ShapeObject
    {
        public DiagonalUpLineShape(NorvoZo.Drawing.Shape shape)
        {
            m_shShape = shape;
            // The line has no adjustable values, so any handles already on the shape are removed.
            m_shShape.GetGeometry().GetAdjustHandles().Clear();
        }

        internal override void CreateGraphicsPaths()
        {
            // Loads l, t, r and b from the shape so the line's endpoints follow its current
            // bounds.
            base.CreateBaseVariables(this.m_shShape);

            PathFigure pthTemp;

            ShapePath cacheAdjustment;

            ShapePath[] aGraphicsPath = new ShapePath[1];
            PathGeometry pthGeoGraphic = new PathGeometry();

            pthTemp = DrawHelper.PathBegin();
            pthTemp = DrawHelper.PathBegin();

            cacheAdjustment = new ShapePath(true, PathSegmentKind.Normal);
            
            DrawHelper.MoveTo(pthTemp, this.l, this.b, pthGeoGraphic, out pthTemp);
            DrawHelper.LnTo(pthTemp, this.r, this.t);
            pthGeoGraphic.Figures.Add(pthTemp);
            cacheAdjustment.PathManager.Add(pthGeoGraphic);
            aGraphicsPath[0] = cacheAdjustment;

            m_shShape.GetGeometry().SetPaths(aGraphicsPath);
        }
    }

}
