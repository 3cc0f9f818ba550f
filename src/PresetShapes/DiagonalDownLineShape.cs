/*
 * Builds a single straight line from the corner at (l, t) to the corner at (r, b) and stores it as
 * the shape's only path. The constructor removes all adjust handles. CreateGraphicsPaths refreshes
 * the base coordinates before it reads them.
 */
using NorvoZo.Drawing;
using System.Windows.Media;
using NorvoZo.WPF.Drawing;
using ShapePath = global::ShapeGeometry.ShapePath;
using PathSegmentKind = global::ShapeGeometry.PathSegmentKind;

namespace PresetShapes
{
    internal class DiagonalDownLineShape : NorvoZo.Drawing.ShapeObject
    {
        public DiagonalDownLineShape(NorvoZo.Drawing.Shape shape)
        {
            m_shShape = shape;
            // The line has no adjustable values, so any handles already on the shape are removed.
            m_shShape.GetGeometry().GetAdjustHandles().Clear();
        }

        internal override void CreateGraphicsPaths()
        {
            // Loads l, t, r and b from the shape so the line's endpoints match its current bounds.
            base.CreateBaseVariables(this.m_shShape);

            PathFigure pthTemp;

            ShapePath cacheAdjustment;

            ShapePath[] aGraphicsPath = new ShapePath[1];
            PathGeometry pthGeoGraphic = new PathGeometry();

            pthTemp = DrawHelper.PathBegin();
            pthTemp = DrawHelper.PathBegin();

            cacheAdjustment = new ShapePath(true, PathSegmentKind.None);            
            DrawHelper.MoveTo(pthTemp, this.l, this.t, pthGeoGraphic, out pthTemp);
            DrawHelper.LnTo(pthTemp, this.r, this.b);
            pthGeoGraphic.Figures.Add(pthTemp);
            cacheAdjustment.PathManager.Add(pthGeoGraphic);
            aGraphicsPath[0] = cacheAdjustment;

            m_shShape.GetGeometry().SetPaths(aGraphicsPath);
        }
    }

}
