using System.Windows;
using System.Windows.Media;
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;

namespace PresetShapes
{
    /// <summary>
    /// Fixed jagged star outline with no adjust values; every vertex is a literal point in a 21600
    /// by 21600 coordinate space.
    /// </summary>
    internal class Star32 : ShapeObject
    {
        #region Constructor
        
        public Star32(Shape shape)
        {
            // The shape must be stored before the clear below, which reaches the handle list
            // through it.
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

        #endregion
        #region Create Graphics Paths
            
        internal override void CreateGraphicsPaths()
        {
            // Sets w and h used by the guides below, so it must run before them.
            CreateBaseVariables(m_shShape);

            // ========== guides ==========
            this.x1 = Helper.FmlaMultiplyDivide(w, 4627, 21600);
            // Guides scale a 21600 unit coordinate to the shape width; with w = 43200, 8485
            // becomes 16970.
            this.x2 = Helper.FmlaMultiplyDivide(w, 8485, 21600);
            this.x3 = Helper.FmlaMultiplyDivide(w, 16702, 21600);
            this.x4 = Helper.FmlaMultiplyDivide(w, 14522, 21600);
            // Vertical guides scale by h the same way; h = 0 gives 0 for every guide.
            this.y1 = Helper.FmlaMultiplyDivide(h, 6320, 21600);
            this.y2 = Helper.FmlaMultiplyDivide(h, 8615, 21600);
            this.y3 = Helper.FmlaMultiplyDivide(h, 13937, 21600);
            this.y4 = Helper.FmlaMultiplyDivide(h, 13290, 21600);

            // ========== path ==========
            ShapeGeometry.ShapePath[] paths = new ShapeGeometry.ShapePath[1];
            // The outline below uses literal coordinates rather than these guides, so resizing
            // relies on how DrawHelper maps the 21600 space.
            PathGeometry path = new PathGeometry();
            
            // <path>
            PathFigure pfg = DrawHelper.PathBegin();
            
            // fill: "norm"
            // stroke: 1
            ShapeGeometry.ShapePath shapePath = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.Normal);
            
            // <moveTo>
            // <pt x="10800" y="5800" />
            // <lnTo>
            // <pt x="14522" y="0" />
            // <pt x="14155" y="5325" />
            // <pt x="18380" y="4457" />
            // <pt x="16702" y="7315" />
            // <pt x="21097" y="8137" />
            // <pt x="17607" y="10475" />
            // <pt x="21600" y="13290" />
            // <pt x="16837" y="12942" />
            // <pt x="18145" y="18095" />
            // <pt x="14020" y="14457" />
            // <pt x="13247" y="19737" />
            // <pt x="10532" y="14935" />
            // <pt x="8485" y="21600" />
            // <pt x="7715" y="15627" />
            // <pt x="4762" y="17617" />
            // <pt x="5667" y="13937" />
            // <pt x="135" y="14587" />
            // <pt x="3722" y="11775" />
            // <pt x="0" y="8615" />
            // <pt x="4627" y="7617" />
            // <pt x="370" y="2295" />
            // <pt x="7312" y="6320" />
            // <pt x="8352" y="2295" />
            DrawHelper.MoveTo(pfg, 10800, 5800, path, out pfg);
            // Vertex order alternates outer tip and inner notch; reordering crosses edges and
            // changes the filled area.
            DrawHelper.LnTo(pfg, 14522, 0);
            DrawHelper.LnTo(pfg, 14155, 5325);
            DrawHelper.LnTo(pfg, 18380, 4457);
            DrawHelper.LnTo(pfg, 16702, 7315);
            DrawHelper.LnTo(pfg, 21097, 8137);
            DrawHelper.LnTo(pfg, 17607, 10475);
            DrawHelper.LnTo(pfg, 21600, 13290);
            DrawHelper.LnTo(pfg, 16837, 12942);
            DrawHelper.LnTo(pfg, 18145, 18095);
            DrawHelper.LnTo(pfg, 14020, 14457);
            DrawHelper.LnTo(pfg, 13247, 19737);
            DrawHelper.LnTo(pfg, 10532, 14935);
            DrawHelper.LnTo(pfg, 8485, 21600);
            DrawHelper.LnTo(pfg, 7715, 15627);
            DrawHelper.LnTo(pfg, 4762, 17617);
            DrawHelper.LnTo(pfg, 5667, 13937);
            DrawHelper.LnTo(pfg, 135, 14587);
            DrawHelper.LnTo(pfg, 3722, 11775);
            // Points at 0 and 21600 touch the bounds, so the outline fills the full 21600 square
            // on each axis.
            DrawHelper.LnTo(pfg, 0, 8615);
            DrawHelper.LnTo(pfg, 4627, 7617);
            DrawHelper.LnTo(pfg, 370, 2295);
            DrawHelper.LnTo(pfg, 7312, 6320);
            DrawHelper.LnTo(pfg, 8352, 2295);
            
            // <close />
            DrawHelper.Close(pfg);
            // The figure is added only after Close so the last vertex joins back to the start
            // point.
            path.Figures.Add(pfg);
            path.Transform = new ScaleTransform(w / 21600, h / 21600);
            shapePath.PathManager.Add(path);
            // One stroked path with normal fill; the array length must match the number of slots
            // filled.
            paths[0] = shapePath;
            // </pathLst>
            m_shShape.GetGeometry().SetPaths(paths);
        }
        #endregion
    }
}
