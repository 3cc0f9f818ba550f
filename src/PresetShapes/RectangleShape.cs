/*
 * Builds the plain rectangle preset: one ShapePath layer, made with true and the Normal kind,
 * tracing l,t to r,t to r,b to l,b over the full bounds, which is then passed to the shape's
 * geometry.
 */
using System.Windows.Media;
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;

namespace PresetShapes
{
	class RectangleShape : ShapeObject
	{
		public RectangleShape(Shape shape)
		{
			this.m_shShape = shape;
			this.m_shShape.GetGeometry().GetAdjustHandles().Clear();
		}

		internal override void CreateGraphicsPaths()
		{
			// Sets l, t, r and b, which the outline reads next.
			base.CreateBaseVariables(this.m_shShape);

			System.Windows.Media.PathGeometry pg = new System.Windows.Media.PathGeometry();
			PathFigure pf = DrawHelper.PathBegin();
			ShapeGeometry.ShapePath pfe;
			ShapeGeometry.ShapePath[] pfea = new ShapeGeometry.ShapePath[1];

			pf = DrawHelper.PathBegin();
			pfe = new ShapeGeometry.ShapePath(true, ShapeGeometry.PathSegmentKind.Normal);
			DrawHelper.MoveTo(pf, l, t, pg, out pf);
			DrawHelper.LnTo(pf, r, t);
			DrawHelper.LnTo(pf, r, b);
			DrawHelper.LnTo(pf, l, b);
			DrawHelper.Close(pf);
			pg.Figures.Add(pf);

			pfe.PathManager.Add(pg);

			pfea[0] = pfe;

			pg = new System.Windows.Media.PathGeometry();

			this.m_shShape.GetGeometry().SetPaths(pfea);
		}
	}
}
