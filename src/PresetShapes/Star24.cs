using System.Windows;
using System.Windows.Media;
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;

namespace PresetShapes
{
    /// <summary>
    /// Second jagged star preset without adjust values; its vertices are literal points in a 21600
    /// by 21600 space.
    /// </summary>
    internal class Star24 : ShapeObject
    {
        #region Constructor
        
        public Star24(Shape shape)
        {
            // Kept before the clear, which reaches the handle list through this field.
            m_shShape = shape;
            
            // Clear fixed AdjustValues
            m_shShape.GetGeometry().GetAdjustHandles().Clear();
        }
        
        #endregion
        #region Private Variables

        double x1 = 0;
        double x2 = 0;
        double x3 = 0;
        double x4 = 0;
        double y1 = 0;
        double y2 = 0;
        double y3 = 0;
        double y4 = 0;
        double y5 = 0;
        double y6 = 0;
        double y7 = 0;

        #endregion
        #region Create Graphics Paths
            
        internal override void CreateGraphicsPaths()
        {
            // Must run first so w and h hold the current size before any guide is derived.
            CreateBaseVariables(m_shShape);

            // ========== guides ==========
            this.x1 = Helper.FmlaMultiplyDivide(w, 9722, 21600);
            // Guides are out of order on purpose relative to their names; each is a fixed fraction
            // of w, e.g. w = 21600 leaves 5372 unchanged.
            this.x2 = Helper.FmlaMultiplyDivide(w, 5372, 21600);
            this.x3 = Helper.FmlaMultiplyDivide(w, 11612, 21600);
            this.x4 = Helper.FmlaMultiplyDivide(w, 14640, 21600);
            // Vertical guides scale by h; a zero height collapses them all to 0.
            this.y1 = Helper.FmlaMultiplyDivide(h, 1887, 21600);
            this.y2 = Helper.FmlaMultiplyDivide(h, 6382, 21600);
            this.y3 = Helper.FmlaMultiplyDivide(h, 12877, 21600);
            this.y4 = Helper.FmlaMultiplyDivide(h, 19712, 21600);
            this.y5 = Helper.FmlaMultiplyDivide(h, 18842, 21600);
            this.y6 = Helper.FmlaMultiplyDivide(h, 15935, 21600);
            this.y7 = Helper.FmlaMultiplyDivide(h, 6645, 21600);

            // ========== path ==========
            ShapeGeometry.ShapePath[] paths = new ShapeGeometry.ShapePath[1];
            // Drawing uses the raw 21600 unit points, not these guides; the path's ScaleTransform
            // spans them over the shape.
            PathGeometry path = new PathGeometry();
            
            // <path>
            PathFigure pfg = DrawHelper.PathBegin();
            
            // fill: "norm"
            // stroke: 1
            ShapeGeometry.ShapePath shapePath = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.Normal);
            
            // <moveTo>
            // <pt x="11462" y="4342" />
            // <lnTo>
            // <pt x="14790" y="0" />
            // <pt x="14525" y="5777" />
            // <pt x="18007" y="3172" />
            // <pt x="16380" y="6532" />
            // <pt x="21600" y="6645" />
            // <pt x="16985" y="9402" />
            // <pt x="18270" y="11290" />
            // <pt x="16380" y="12310" />
            // <pt x="18877" y="15632" />
            // <pt x="14640" y="14350" />
            // <pt x="14942" y="17370" />
            // <pt x="12180" y="15935" />
            // <pt x="11612" y="18842" />
            // <pt x="9872" y="17370" />
            // <pt x="8700" y="19712" />
            // <pt x="7527" y="18125" />
            // <pt x="4917" y="21600" />
            // <pt x="4805" y="18240" />
            // <pt x="1285" y="17825" />
            // <pt x="3330" y="15370" />
            // <pt x="0" y="12877" />
            // <pt x="3935" y="11592" />
            // <pt x="1172" y="8270" />
            // <pt x="5372" y="7817" />
            // <pt x="4502" y="3625" />
            // <pt x="8550" y="6382" />
            // <pt x="9722" y="1887" />
            DrawHelper.MoveTo(pfg, 11462, 4342, path, out pfg);
            // Points alternate between outer tips and inner corners; one out of order makes edges
            // cross.
            DrawHelper.LnTo(pfg, 14790, 0);
            DrawHelper.LnTo(pfg, 14525, 5777);
            DrawHelper.LnTo(pfg, 18007, 3172);
            DrawHelper.LnTo(pfg, 16380, 6532);
            // The extremes 0 and 21600 on both axes set the bounding box of the star.
            DrawHelper.LnTo(pfg, 21600, 6645);
            DrawHelper.LnTo(pfg, 16985, 9402);
            DrawHelper.LnTo(pfg, 18270, 11290);
            DrawHelper.LnTo(pfg, 16380, 12310);
            DrawHelper.LnTo(pfg, 18877, 15632);
            DrawHelper.LnTo(pfg, 14640, 14350);
            DrawHelper.LnTo(pfg, 14942, 17370);
            DrawHelper.LnTo(pfg, 12180, 15935);
            DrawHelper.LnTo(pfg, 11612, 18842);
            DrawHelper.LnTo(pfg, 9872, 17370);
            DrawHelper.LnTo(pfg, 8700, 19712);
            DrawHelper.LnTo(pfg, 7527, 18125);
            DrawHelper.LnTo(pfg, 4917, 21600);
            DrawHelper.LnTo(pfg, 4805, 18240);
            DrawHelper.LnTo(pfg, 1285, 17825);
            DrawHelper.LnTo(pfg, 3330, 15370);
            DrawHelper.LnTo(pfg, 0, 12877);
            DrawHelper.LnTo(pfg, 3935, 11592);
            DrawHelper.LnTo(pfg, 1172, 8270);
            DrawHelper.LnTo(pfg, 5372, 7817);
            DrawHelper.LnTo(pfg, 4502, 3625);
            DrawHelper.LnTo(pfg, 8550, 6382);
            // Final inner point before Close; Close adds the edge back to the start point.
            DrawHelper.LnTo(pfg, 9722, 1887);
            
            // <close />
            DrawHelper.Close(pfg);
            // Only one figure and one path; paths has length 1 to match.
            path.Figures.Add(pfg);
            path.Transform = new ScaleTransform(w / 21600, h / 21600);
            shapePath.PathManager.Add(path);
            paths[0] = shapePath;
            // </pathLst>
            m_shShape.GetGeometry().SetPaths(paths);
        }
        #endregion
    }
}
