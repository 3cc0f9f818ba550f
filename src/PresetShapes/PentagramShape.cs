/*
 * Builds one closed ten-vertex polygon centred on (hc, vc), spanning the full width and symmetric
 * about both centre lines, with no drag handles; its only adjust input, vf, stretches the vertices
 * vertically.
 */
namespace PresetShapes {
    
    internal class PentagramShape : NorvoZo.Drawing.ShapeObject {
        
        private double radiusY;

        private double offsetX1;

        private double offsetX2;

        private double x1;

        private double x2;

        private double x3;

        private double x4;

        private double offsetY1;

        private double offsetY2;

        private double y1;

        private double y2;

        private double y3;

        private double y4;

        /// <summary>
        /// The handle list is emptied and never refilled, because CreateGraphicsPaths adds no
        /// handles; vf gets its default and SaveVF is set before SetLoadedAvLstValues runs.
        /// </summary>
        public PentagramShape(NorvoZo.Drawing.Shape sh) {
            this.m_shShape = sh;
            this.m_shShape.GetGeometry().GetAdjustHandles().Clear();
            this.vf = NorvoZo.Drawing.Helper.FmlaLiteralValue(105146);
            base.SaveVF = true;
            base.SetLoadedAvLstValues(this.m_shShape);
        }
        
        internal override void CreateGraphicsPaths() {
            base.CreateBaseVariables(this.m_shShape);
            // radiusY = hd2*vf/100000: with hd2 = 50000 and the default vf, radiusY = 52573, a
            // little over half the height.
            this.radiusY = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.hd2, this.vf, 100000);
            // Each vertex takes the cosine and sine of one angle constant: the first constant
            // gives offsetX1 and offsetY2, the second gives offsetX2 and offsetY1, with wd2 as
            // horizontal and radiusY as vertical radius.
            this.offsetX1 = NorvoZo.Drawing.Helper.FmlaCosine(this.wd2, 2160000);
            this.offsetX2 = NorvoZo.Drawing.Helper.FmlaCosine(this.wd2, 4320000);
            // Offsets are added to and subtracted from hc and vc, so x1/x4, x2/x3, y1/y4 and y2/y3
            // are mirror pairs.
            this.x1 = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.hc, 0, this.offsetX1);
            this.x2 = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.hc, 0, this.offsetX2);
            this.x3 = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.hc, this.offsetX2, 0);
            this.x4 = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.hc, this.offsetX1, 0);
            this.offsetY1 = NorvoZo.Drawing.Helper.FmlaSine(this.radiusY, 4320000);
            this.offsetY2 = NorvoZo.Drawing.Helper.FmlaSine(this.radiusY, 2160000);
            this.y1 = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.vc, 0, this.offsetY1);
            this.y2 = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.vc, 0, this.offsetY2);
            this.y3 = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.vc, this.offsetY2, 0);
            this.y4 = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.vc, this.offsetY1, 0);
            ShapeGeometry.ShapePath p = default(ShapeGeometry.ShapePath);
            System.Windows.Media.PathFigure path = default(System.Windows.Media.PathFigure);
            ShapeGeometry.ShapePath[] graphicsPathObject = default(ShapeGeometry.ShapePath[]);
            System.Windows.Media.PathGeometry myPathGeometry = default(System.Windows.Media.PathGeometry);
            graphicsPathObject = new ShapeGeometry.ShapePath[1];
            myPathGeometry = new System.Windows.Media.PathGeometry();
            path = NorvoZo.WPF.Drawing.DrawHelper.PathBegin();
            path = NorvoZo.WPF.Drawing.DrawHelper.PathBegin();
            p = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.Normal);
            // Vertices run from (l, vc) through the four y1/y2 points to (r, vc) and back through
            // the y3/y4 points; Close adds the edge back to the start.
            NorvoZo.WPF.Drawing.DrawHelper.MoveTo(path, this.l, this.vc, myPathGeometry, out path);
            NorvoZo.WPF.Drawing.DrawHelper.LnTo(path, this.x1, this.y2);
            NorvoZo.WPF.Drawing.DrawHelper.LnTo(path, this.x2, this.y1);
            NorvoZo.WPF.Drawing.DrawHelper.LnTo(path, this.x3, this.y1);
            NorvoZo.WPF.Drawing.DrawHelper.LnTo(path, this.x4, this.y2);
            NorvoZo.WPF.Drawing.DrawHelper.LnTo(path, this.r, this.vc);
            NorvoZo.WPF.Drawing.DrawHelper.LnTo(path, this.x4, this.y3);
            NorvoZo.WPF.Drawing.DrawHelper.LnTo(path, this.x3, this.y4);
            NorvoZo.WPF.Drawing.DrawHelper.LnTo(path, this.x2, this.y4);
            NorvoZo.WPF.Drawing.DrawHelper.LnTo(path, this.x1, this.y3);
            NorvoZo.WPF.Drawing.DrawHelper.Close(path);
            myPathGeometry.Figures.Add(path);
            p.PathManager.Add(myPathGeometry);
            graphicsPathObject[0] = p;
            myPathGeometry = new System.Windows.Media.PathGeometry();
            this.m_shShape.GetGeometry().SetPaths(graphicsPathObject);
        }
    }
}
