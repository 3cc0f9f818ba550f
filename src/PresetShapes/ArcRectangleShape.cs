/*
 * Builds the drawing paths for a preset shape made of a bounding rectangle and a glyph drawn
 * inside a square centred on hc and vc; the glyph is a hook made of arcs, a short stem and a
 * separate dot. The constructor stores the shape and empties its adjust handles.
 * CreateGraphicsPaths first derives the glyph's coordinates from ss into the fields below. It then
 * traces the glyph three times, in three ShapePath objects that differ in flag or PathSegmentKind,
 * and adds a fourth path holding only the rectangle. All four paths reach the shape's geometry in
 * one SetPaths call at the end.
 */
using System.Collections.Generic;
using System.Windows.Media;

namespace PresetShapes
{
	/// <summary>
	/// Every field below is recomputed at the start of each CreateGraphicsPaths call, and the paths
	/// are traced only after that.
	/// </summary>
	class ArcRectangleShape : NorvoZo.Drawing.ShapeObject
	{
		/// <summary>
		/// Half the side of the glyph square; top and left are vc and hc moved back by this amount,
		/// so the square is centred on them.
		/// </summary>
		private double half;
		private double top;
		private double left;
		private double size;
		/// <summary>
		/// Fractions of size, named by numerator and denominator; reading FmlaMultiplyDivide(a, b,
		/// c) as a·b/c with size = 42 gives 6, 9, 12, 18, 24, 25.5, 31.5 and 33 in field order.
		/// </summary>
		private double size1of7;
		private double size3of14;
		private double size2of7;
		private double size3of7;
		private double size4of7;
		private double size17of28;
		private double size21of28;
		private double size11of14;
		/// <summary>
		/// Absolute y positions of the hook's start, the stem's top and bottom, and the dot's
		/// start, each top plus one of the fractions above.
		/// </summary>
		private double arcY;
		private double stemTopY;
		private double stemBottomY;
		private double dotY;
		/// <summary>
		/// Absolute x positions of the hook's start and the stem's two sides; the stem spans
		/// size3of7 to size4of7 (18 to 24 for size 42), straddling size/2 = 21, which is hc.
		/// </summary>
		private double arcX;
		private double stemLeftX;
		private double stemRightX;
		/// <summary>
		/// Smallest sizes, used only by the ArcTo calls for the tight turns beside the stem and for
		/// the dot.
		/// </summary>
		private double size1of14;
		private double size3of28;

		/// <summary>
		/// Keeps the shape for CreateGraphicsPaths and clears its adjust handles so this preset
		/// exposes none; the cast throws InvalidCastException unless GetAdjustHandles returns a
		/// CollectionBase-derived object.
		/// </summary>
		public ArcRectangleShape(NorvoZo.Drawing.Shape e)
		{
			this.m_shShape = e;
			((System.Collections.CollectionBase)this.m_shShape.GetGeometry().GetAdjustHandles()).Clear();
		}

		internal override void CreateGraphicsPaths()
		{
			// Called before any formula, because everything below reads inherited values such as
			// ss, vc and hc.
			this.CreateBaseVariables(this.m_shShape);
			// half uses 3/8 of ss and size (below) 3/4, so size is exactly twice half; for
			// example, ss = 56 gives half = 21 and size = 42.
			this.half = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(ss, 3, 8);
			
			// No bottom or right is computed because every glyph point is an offset from top or
			// left.
			this.top = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.vc, 0, this.half);
			this.left = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.hc, 0, this.half);
			
			this.size = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(ss, 3, 4);

			this.size1of7 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.size, 1, 7);
			this.size3of14 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.size, 3, 14);
			this.size2of7 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.size, 2, 7);
			this.size3of7 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.size, 3, 7);
			this.size4of7 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.size, 4, 7);
			this.size17of28 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.size, 17, 28);
			this.size21of28 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.size, 21, 28);
			this.size11of14 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.size, 11, 14);

			// With top = 0 and size = 42: arcY = 12, stemTopY = 25.5, stemBottomY = 31.5 and dotY
			// = 33, so the dot starts 1.5 below the stem.
			this.arcY = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.top, this.size2of7, 0);
			this.stemTopY = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.top, this.size17of28, 0);
			this.stemBottomY = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.top, this.size21of28, 0);
			this.dotY = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.top, this.size11of14, 0);
			
			// With size = 42: arcX = left + 9, stemLeftX = left + 18 and stemRightX = left + 24.
			this.arcX = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.left, this.size3of14, 0);
			this.stemLeftX = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.left, this.size3of7, 0);
			this.stemRightX = NorvoZo.Drawing.Helper.FmlaAddSubtract(this.left, this.size4of7, 0);

			// For size 42 these are 3 and 4.5; twice size3of28 added to dotY gives top + 42, the
			// square's lower edge.
			this.size1of14 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.size, 1, 14);
			this.size3of28 = NorvoZo.Drawing.Helper.FmlaMultiplyDivide(this.size, 3, 28);


			global::ShapeGeometry.AdjustPoint ptCurrent;
			System.Windows.Media.PathFigure shpfigFigure;
			System.Windows.Media.PathGeometry pthgeo;

			global::ShapeGeometry.ShapePath frm;
			// One slot per ShapePath. Indices 0 to 3 are all filled before SetPaths, so adding a
			// path means resizing this array.
			global::ShapeGeometry.ShapePath[] afrm = new global::ShapeGeometry.ShapePath[4];

			pthgeo = new System.Windows.Media.PathGeometry();
			shpfigFigure = NorvoZo.WPF.Drawing.DrawHelper.PathBegin();

			shpfigFigure = NorvoZo.WPF.Drawing.DrawHelper.PathBegin();
			// Path 0, flag false and kind Normal: the bounding rectangle from l, t, r and b,
			// followed by the complete glyph in the same geometry.
			frm = new global::ShapeGeometry.ShapePath(false, global::ShapeGeometry.PathSegmentKind.Normal);
			// MoveTo receives pthgeo and hands back the figure to draw into through its out
			// parameter, so each MoveTo begins a fresh figure.
			ptCurrent = NorvoZo.WPF.Drawing.DrawHelper.MoveTo(shpfigFigure, l, t, pthgeo, out shpfigFigure);
			ptCurrent = NorvoZo.WPF.Drawing.DrawHelper.LnTo(shpfigFigure, r, t);
			ptCurrent = NorvoZo.WPF.Drawing.DrawHelper.LnTo(shpfigFigure, r, b);
			ptCurrent = NorvoZo.WPF.Drawing.DrawHelper.LnTo(shpfigFigure, l, b);
			NorvoZo.WPF.Drawing.DrawHelper.Close(shpfigFigure);
			
			// Each ArcTo starts from the point returned by the previous call, which is why
			// ptCurrent is threaded through; reordering these calls shifts every later segment.
			ptCurrent = NorvoZo.WPF.Drawing.DrawHelper.MoveTo(shpfigFigure, this.arcX, this.arcY, pthgeo, out shpfigFigure);
			ptCurrent = NorvoZo.WPF.Drawing.DrawHelper.ArcTo(shpfigFigure, this.size2of7, this.size2of7, this.cd2, this.cd2, ptCurrent);
			ptCurrent = NorvoZo.WPF.Drawing.DrawHelper.ArcTo(shpfigFigure, this.size1of7, this.size3of14, 0, this.cd4, ptCurrent);
			ptCurrent = NorvoZo.WPF.Drawing.DrawHelper.ArcTo(shpfigFigure, this.size1of14, this.size3of28, this._3cd4, -5400000, ptCurrent);
			// Straight edges of the stem: down its right side to stemBottomY, across to stemLeftX,
			// then up to stemTopY, after which three arcs bring the outline back toward the start.
			ptCurrent = NorvoZo.WPF.Drawing.DrawHelper.LnTo(shpfigFigure, this.stemRightX, this.stemBottomY);
			ptCurrent = NorvoZo.WPF.Drawing.DrawHelper.LnTo(shpfigFigure, this.stemLeftX, this.stemBottomY);
			ptCurrent = NorvoZo.WPF.Drawing.DrawHelper.LnTo(shpfigFigure, this.stemLeftX, this.stemTopY);
			ptCurrent = NorvoZo.WPF.Drawing.DrawHelper.ArcTo(shpfigFigure, this.size1of7, this.size3of14, this.cd2, this.cd4, ptCurrent);
			ptCurrent = NorvoZo.WPF.Drawing.DrawHelper.ArcTo(shpfigFigure, this.size1of14, this.size3of28, this.cd4, -5400000, ptCurrent);
			ptCurrent = NorvoZo.WPF.Drawing.DrawHelper.ArcTo(shpfigFigure, this.size1of7, this.size1of7, 0, -10800000, ptCurrent);
			NorvoZo.WPF.Drawing.DrawHelper.Close(shpfigFigure);
			
			// The dot is its own figure, started at (hc, dotY) and formed by a single ArcTo with
			// equal sizes.
			ptCurrent = NorvoZo.WPF.Drawing.DrawHelper.MoveTo(shpfigFigure, hc, this.dotY, pthgeo, out shpfigFigure);
			ptCurrent = NorvoZo.WPF.Drawing.DrawHelper.ArcTo(shpfigFigure, this.size3of28, this.size3of28, this._3cd4, 21600000, ptCurrent);
			NorvoZo.WPF.Drawing.DrawHelper.Close(shpfigFigure);



			// Only the last figure is added here explicitly; the earlier ones were begun by MoveTo
			// calls that were given pthgeo.
			pthgeo.Figures.Add(shpfigFigure);
			frm.PathManager.Add(pthgeo);
			afrm[0] = frm;


			pthgeo = new System.Windows.Media.PathGeometry();
			shpfigFigure = NorvoZo.WPF.Drawing.DrawHelper.PathBegin();

			// Path 1, kind Darken: the same glyph trace without the rectangle. Any change to the
			// glyph must be repeated in paths 0, 1 and 2 to keep them aligned.
			frm = new global::ShapeGeometry.ShapePath(false, global::ShapeGeometry.PathSegmentKind.Darken);
			ptCurrent = NorvoZo.WPF.Drawing.DrawHelper.MoveTo(shpfigFigure, this.arcX, this.arcY, pthgeo, out shpfigFigure);
			ptCurrent = NorvoZo.WPF.Drawing.DrawHelper.ArcTo(shpfigFigure, this.size2of7, this.size2of7, this.cd2, this.cd2, ptCurrent);
			ptCurrent = NorvoZo.WPF.Drawing.DrawHelper.ArcTo(shpfigFigure, this.size1of7, this.size3of14, 0, this.cd4, ptCurrent);
			ptCurrent = NorvoZo.WPF.Drawing.DrawHelper.ArcTo(shpfigFigure, this.size1of14, this.size3of28, this._3cd4, -5400000, ptCurrent);
			ptCurrent = NorvoZo.WPF.Drawing.DrawHelper.LnTo(shpfigFigure, this.stemRightX, this.stemBottomY);
			ptCurrent = NorvoZo.WPF.Drawing.DrawHelper.LnTo(shpfigFigure, this.stemLeftX, this.stemBottomY);
			ptCurrent = NorvoZo.WPF.Drawing.DrawHelper.LnTo(shpfigFigure, this.stemLeftX, this.stemTopY);
			ptCurrent = NorvoZo.WPF.Drawing.DrawHelper.ArcTo(shpfigFigure, this.size1of7, this.size3of14, this.cd2, this.cd4, ptCurrent);
			ptCurrent = NorvoZo.WPF.Drawing.DrawHelper.ArcTo(shpfigFigure, this.size1of14, this.size3of28, this.cd4, -5400000, ptCurrent);
			ptCurrent = NorvoZo.WPF.Drawing.DrawHelper.ArcTo(shpfigFigure, this.size1of7, this.size1of7, 0, -10800000, ptCurrent);
			NorvoZo.WPF.Drawing.DrawHelper.Close(shpfigFigure);
			
			ptCurrent = NorvoZo.WPF.Drawing.DrawHelper.MoveTo(shpfigFigure, hc, this.dotY, pthgeo, out shpfigFigure);
			ptCurrent = NorvoZo.WPF.Drawing.DrawHelper.ArcTo(shpfigFigure, this.size3of28, this.size3of28, this._3cd4, 21600000, ptCurrent);
			NorvoZo.WPF.Drawing.DrawHelper.Close(shpfigFigure);



			pthgeo.Figures.Add(shpfigFigure);
			frm.PathManager.Add(pthgeo);
			afrm[1] = frm;


			pthgeo = new System.Windows.Media.PathGeometry();
			shpfigFigure = NorvoZo.WPF.Drawing.DrawHelper.PathBegin();

			// Path 2: the glyph once more, now with the flag true and kind None.
			frm = new global::ShapeGeometry.ShapePath(true, global::ShapeGeometry.PathSegmentKind.None);
			ptCurrent = NorvoZo.WPF.Drawing.DrawHelper.MoveTo(shpfigFigure, this.arcX, this.arcY, pthgeo, out shpfigFigure);
			ptCurrent = NorvoZo.WPF.Drawing.DrawHelper.ArcTo(shpfigFigure, this.size2of7, this.size2of7, this.cd2, this.cd2, ptCurrent);
			ptCurrent = NorvoZo.WPF.Drawing.DrawHelper.ArcTo(shpfigFigure, this.size1of7, this.size3of14, 0, this.cd4, ptCurrent);
			ptCurrent = NorvoZo.WPF.Drawing.DrawHelper.ArcTo(shpfigFigure, this.size1of14, this.size3of28, this._3cd4, -5400000, ptCurrent);
			ptCurrent = NorvoZo.WPF.Drawing.DrawHelper.LnTo(shpfigFigure, this.stemRightX, this.stemBottomY);
			ptCurrent = NorvoZo.WPF.Drawing.DrawHelper.LnTo(shpfigFigure, this.stemLeftX, this.stemBottomY);
			ptCurrent = NorvoZo.WPF.Drawing.DrawHelper.LnTo(shpfigFigure, this.stemLeftX, this.stemTopY);
			ptCurrent = NorvoZo.WPF.Drawing.DrawHelper.ArcTo(shpfigFigure, this.size1of7, this.size3of14, this.cd2, this.cd4, ptCurrent);
			ptCurrent = NorvoZo.WPF.Drawing.DrawHelper.ArcTo(shpfigFigure, this.size1of14, this.size3of28, this.cd4, -5400000, ptCurrent);
			ptCurrent = NorvoZo.WPF.Drawing.DrawHelper.ArcTo(shpfigFigure, this.size1of7, this.size1of7, 0, -10800000, ptCurrent);
			NorvoZo.WPF.Drawing.DrawHelper.Close(shpfigFigure);
			
			ptCurrent = NorvoZo.WPF.Drawing.DrawHelper.MoveTo(shpfigFigure, hc, this.dotY, pthgeo, out shpfigFigure);
			ptCurrent = NorvoZo.WPF.Drawing.DrawHelper.ArcTo(shpfigFigure, this.size3of28, this.size3of28, this._3cd4, 21600000, ptCurrent);
			NorvoZo.WPF.Drawing.DrawHelper.Close(shpfigFigure);



			pthgeo.Figures.Add(shpfigFigure);
			frm.PathManager.Add(pthgeo);
			afrm[2] = frm;


			pthgeo = new System.Windows.Media.PathGeometry();
			shpfigFigure = NorvoZo.WPF.Drawing.DrawHelper.PathBegin();

			// Path 3: the bounding rectangle alone, flag true and kind None.
			frm = new global::ShapeGeometry.ShapePath(true, global::ShapeGeometry.PathSegmentKind.None);
			ptCurrent = NorvoZo.WPF.Drawing.DrawHelper.MoveTo(shpfigFigure, l, t, pthgeo, out shpfigFigure);
			ptCurrent = NorvoZo.WPF.Drawing.DrawHelper.LnTo(shpfigFigure, r, t);
			ptCurrent = NorvoZo.WPF.Drawing.DrawHelper.LnTo(shpfigFigure, r, b);
			ptCurrent = NorvoZo.WPF.Drawing.DrawHelper.LnTo(shpfigFigure, l, b);
			NorvoZo.WPF.Drawing.DrawHelper.Close(shpfigFigure);



			pthgeo.Figures.Add(shpfigFigure);
			frm.PathManager.Add(pthgeo);
			afrm[3] = frm;


			pthgeo = new System.Windows.Media.PathGeometry();
			// Installs the four paths together, in afrm's index order.
			this.m_shShape.GetGeometry().SetPaths(afrm);
		}
	}
}
