/*
 * Builds the outline of a rectangle with a triangular pointer whose tip follows two adjust values,
 * and stores it as the shape's only path. The constructor clears old handles, seeds adj1 and adj2
 * with defaults, and then lets SetLoadedAvLstValues replace them with saved values.
 * CreateGraphicsPaths must run after that. It reads the base variables (w, h, l, t, r, b, hc, vc)
 * from CreateBaseVariables, derives the tip and the pointer's base points, then creates or moves
 * the two handles. Finally it clears the stored adjust values and hands the finished path to the
 * geometry.
 */
using System.Collections.Generic;
using System.Windows.Media;
using System.Windows;

using NorvoZo;
using NorvoZo.Drawing;
using NorvoZo.WPF.Drawing;
using ShapeGeometry;

namespace PresetShapes
{
	/// <summary>
	/// Every field holds an intermediate of the last CreateGraphicsPaths run and is rewritten in
	/// formula order on each call, so each formula can read the ones computed above it.
	/// </summary>
	internal class CutCornerShape : ShapeObject
	{
		#region Member Variables
		private double dxPos;

        private double dyPos;

        private double xPos;

        private double yPos;

        private double dx;

        private double dy;

        private double dq;

        private double ady;

        private double adq;

        private double dz;

        private double xg1;

        private double xg2;

        private double x1;

        private double x2;

        private double yg1;

        private double yg2;

        private double y1;

        private double y2;

        private double t1;

        private double xl;

        private double t2;

        private double xt;

        private double t3;

        private double xr;

        private double t4;

        private double xb;

        private double t5;

        private double yl;

        private double t6;

        private double yt;

        private double t7;

        private double yr;

        private double t8;

        private double yb;
		#endregion

		#region Construction and Destruction
		public CutCornerShape(Shape shShape)
		{
            this.m_shShape = shShape;

            // remove all existing handles
            this.m_shShape.GetGeometry().GetAdjustHandles().Clear();

            // Both defaults are offsets from the centre in units of 1/100000 of the width (adj1)
            // or height (adj2); 62500 puts the tip 0.625 of the height from centre, which is past
            // the edge at 0.5.
            this.adj1 = Helper.FmlaLiteralValue(-20833);
            this.adj2 = Helper.FmlaLiteralValue(62500);

            // Load saved adjust values
            base.SetLoadedAvLstValues(this.m_shShape);
		}
		#endregion

		#region Public Methods
		internal override void CreateGraphicsPaths()
		{
			#region Base Variable Calculation

			base.CreateBaseVariables(this.m_shShape);
			#endregion
			#region Formula Calculation

			// Worked example: w = 120000 and adj1 = -20833 give w*adj1/100000 ≈ -25000, so xPos
			// sits 25000 left of hc.
			this.dxPos = Helper.FmlaMultiplyDivide(w, adj1, 100000);
			this.dyPos = Helper.FmlaMultiplyDivide(h, adj2, 100000);
			this.xPos = Helper.FmlaAddSubtract(hc, dxPos, 0);
			this.yPos = Helper.FmlaAddSubtract(vc, dyPos, 0);
			this.dx = Helper.FmlaAddSubtract(xPos, 0, hc);
			this.dy = Helper.FmlaAddSubtract(yPos, 0, vc);
			// dq rescales the horizontal offset by h/w so it is comparable with the vertical one,
			// and dz = |dyPos| - |dq| decides whether the tip lies mainly beyond the top or bottom
			// or mainly beyond the left or right, which selects the side that carries the pointer.
			this.dq = Helper.FmlaMultiplyDivide(dxPos, h, w);
			this.ady = Helper.FmlaAbsoluteValue(dyPos);
			this.adq = Helper.FmlaAbsoluteValue(dq);
			this.dz = Helper.FmlaAddSubtract(ady, 0, adq);
			// The pointer base spans either 2/12 to 5/12 or 7/12 to 10/12 of a side, depending on
			// the sign of the offset on that axis.
			this.xg1 = Helper.FmlaIfElse(dxPos, 7, 2);
			this.xg2 = Helper.FmlaIfElse(dxPos, 10, 5);
			this.x1 = Helper.FmlaMultiplyDivide(w, xg1, 12);
			this.x2 = Helper.FmlaMultiplyDivide(w, xg2, 12);
			this.yg1 = Helper.FmlaIfElse(dyPos, 7, 2);
			this.yg2 = Helper.FmlaIfElse(dyPos, 10, 5);
			this.y1 = Helper.FmlaMultiplyDivide(h, yg1, 12);
			this.y2 = Helper.FmlaMultiplyDivide(h, yg2, 12);
			// Each side vertex takes two choices: the inner t-value picks by the sign of the axis
			// offset, and the outer one picks by dz. On a side without the pointer the vertex
			// falls back onto the edge (for example xt, yt become x1, t), so that side stays
			// straight.
			this.t1 = Helper.FmlaIfElse(dxPos, l, xPos);
			this.xl = Helper.FmlaIfElse(dz, l, t1);
			this.t2 = Helper.FmlaIfElse(dyPos, x1, xPos);
			this.xt = Helper.FmlaIfElse(dz, t2, x1);
			this.t3 = Helper.FmlaIfElse(dxPos, xPos, r);
			this.xr = Helper.FmlaIfElse(dz, r, t3);
			this.t4 = Helper.FmlaIfElse(dyPos, xPos, x1);
			this.xb = Helper.FmlaIfElse(dz, t4, x1);
			this.t5 = Helper.FmlaIfElse(dxPos, y1, yPos);
			this.yl = Helper.FmlaIfElse(dz, y1, t5);
			this.t6 = Helper.FmlaIfElse(dyPos, t, yPos);
			this.yt = Helper.FmlaIfElse(dz, t6, t);
			this.t7 = Helper.FmlaIfElse(dxPos, yPos, y1);
			this.yr = Helper.FmlaIfElse(dz, y1, t7);
			this.t8 = Helper.FmlaIfElse(dyPos, yPos, b);
			this.yb = Helper.FmlaIfElse(dz, t8, b);
			#endregion
			#region Adjust Handles

			// Handles are built once, and later calls only move them. Each handle starts from the
			// saved value only when the loaded list held its key, and from the default otherwise.
			if (this.m_shShape.GetGeometry().GetAdjustHandles().Count == 0)
			{
				double dValue;
				dValue = this.m_shShape.GetGeometry().GetAdjustValues() != null && this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj1") ? this.adj1 : -20833;
				// Both handles sit on the tip; dividing by 12700, the EMUs in a point, gives the
				// handle position in points.
				AdjustObject aoAdjust1 = new AdjustHandle2(

					new AdjustPoint(this.xPos / 12700, this.yPos / 12700, false),
					"Adj1",
					-2147483647,
					2147483647,
					dValue,
					this.m_shShape,
					false);

				aoAdjust1.DefaultValue = -20833;
				
				this.m_shShape.GetGeometry().GetAdjustHandles().Add(aoAdjust1);
			
				dValue = this.m_shShape.GetGeometry().GetAdjustValues() != null && this.m_shShape.GetGeometry().GetAdjustValues().ContainsKey("adj2") ? this.adj2 : 62500;
				AdjustObject aoAdjust2 = new AdjustHandle3(
					
					new AdjustPoint(this.xPos / 12700, this.yPos / 12700, false),
					"Adj2",
					-2147483647,
					2147483647,
					dValue,
					this.m_shShape,
					false);

				aoAdjust2.DefaultValue = 62500;

				this.m_shShape.GetGeometry().GetAdjustHandles().Add(aoAdjust2);
			}
			else
			{
				// Indexes 0 and 1 rely on the adj1 and adj2 handles having been added in that
				// order above.
				this.m_shShape.GetGeometry().GetAdjustHandles()[0].AdjustRectangle.Handle.SetPosition(new AdjustPoint(this.xPos / 12700, this.yPos / 12700, false));
				this.m_shShape.GetGeometry().GetAdjustHandles()[1].AdjustRectangle.Handle.SetPosition(new AdjustPoint(this.xPos / 12700, this.yPos / 12700, false));
			}

            // reset AvLst
            this.m_shShape.GetGeometry().SetAdjustValues(null);
            #endregion
			
			#region Path List

			ShapePath ggpGraphicsPath;
			ShapePath[] arrGraphicsPaths = new ShapePath[1];
            PathGeometry pathGeometry = new PathGeometry();
            
            System.Windows.Media.PathFigure figure;
			figure = DrawHelper.PathBegin();
            #endregion
			#region Path
			figure = DrawHelper.PathBegin();
			ggpGraphicsPath = new ShapePath(true, PathSegmentKind.Normal);
			// Traces clockwise from the top-left corner, inserting on each side two edge points
			// with the tip-or-edge vertex between them. The bottom and left sides run x2→x1 and
			// y2→y1 because they are walked backwards.
			DrawHelper.MoveTo(figure, (l), (t), pathGeometry, out figure);
			DrawHelper.LnTo(figure, (x1), (t));
			DrawHelper.LnTo(figure, (xt), (yt));
			DrawHelper.LnTo(figure, (x2), (t));
			DrawHelper.LnTo(figure, (r), (t));
			DrawHelper.LnTo(figure, (r), (y1));
			DrawHelper.LnTo(figure, (xr), (yr));
			DrawHelper.LnTo(figure, (r), (y2));
			DrawHelper.LnTo(figure, (r), (b));
			DrawHelper.LnTo(figure, (x2), (b));
			DrawHelper.LnTo(figure, (xb), (yb));
			DrawHelper.LnTo(figure, (x1), (b));
			DrawHelper.LnTo(figure, (l), (b));
			DrawHelper.LnTo(figure, (l), (y2));
			DrawHelper.LnTo(figure, (xl), (yl));
			DrawHelper.LnTo(figure, (l), (y1));
			// Close joins (l, y1) back to the starting corner (l, t).
			DrawHelper.Close(figure);
            pathGeometry.Figures.Add(figure);
			ggpGraphicsPath.PathManager.Add(pathGeometry);
			arrGraphicsPaths[0] = ggpGraphicsPath;
            pathGeometry = new PathGeometry();
			#endregion
			#region Set Graphics Paths

			// Replaces the geometry's paths with this one-element array.
			this.m_shShape.GetGeometry().SetPaths(arrGraphicsPaths);
			#endregion
		}
		#endregion
	}
}
