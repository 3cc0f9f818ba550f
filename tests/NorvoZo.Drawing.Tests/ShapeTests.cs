/*
 * Exercises Shape and AdjustHandle3 through xUnit facts: a handle clamps what it is given to its
 * bounds and writes it into the shape's adjust value, the movable and sizable setters report
 * whether the flag changed, fitting shrinks and moves a shape onto its canvas, and every menu
 * string and icon resolves from the assembly's resources.
 */
using System.Linq;
using System.Resources;
using NorvoZo.Drawing;
using ShapeGeometry;
using Xunit;

namespace NorvoZo.Drawing.Tests
{
	public class ShapeTests
	{
		[Fact]
		public void HandleValueIsHeldAtItsBoundsAndBecomesTheShapesAdjustValue()
		{
			var shape = new Shape("gear9", 3200, 1600);
			var handle = new AdjustHandle3(new AdjustPoint(0, 0, false), "Adj1", 0, 20000, 10000, shape, false);

			// With bounds 0 and 20000, 25000 is held at 20000 and -5 at 0, and the test reads each
			// result back from the shape under "adj1".
			handle.Value = 25000;
			Assert.Equal(20000, handle.Value);
			Assert.Equal(20000, shape.GetAdjustValue("adj1"));

			handle.Value = -5;
			Assert.Equal(0, shape.GetAdjustValue("adj1"));
		}

		[Fact]
		public void MovableAndSizableReportWhetherTheyChanged()
		{
			var shape = new Shape("gear9", 3200, 1600);

			// A new shape is already movable and sizable, so setting true reports no change.
			Assert.False(shape.SetMovable(true));
			Assert.True(shape.SetMovable(false));
			Assert.False(shape.Movable);
			Assert.False(shape.SetSizable(true));
			Assert.True(shape.SetSizable(false));
		}

		[Fact]
		public void FitOnCanvasShrinksAndMovesTheShapeInside()
		{
			var shape = new Shape("gear9", 4000, 1000) { Left = 500, Top = -200, CanvasWidth = 2000, CanvasHeight = 2000 };
			Assert.True(shape.CanFitToCanvas);

			shape.FitOnCanvas();

			// The 4000 by 1000 shape is scaled to the canvas width of 2000, so its height becomes
			// 500 at the same aspect ratio, and it moves from 500, -200 to 0, 0.
			Assert.Equal(new double[] { 0, 0, 2000, 500 }, new[] { shape.Left, shape.Top, shape.Width, shape.Height });
			Assert.False(shape.CanFitToCanvas);
		}

		[Fact]
		public void MenuFindsEveryStringAndIconItAsksFor()
		{
			string[] keys = { "CUT", "COPY", "PASTE", "BRING_TO_FRONT_DROP_DOWN", "BRING_TO_FRONT", "BRING_FORWARD",
				"SEND_TO_BACK_DROP_DOWN", "SEND_TO_BACK", "SEND_BACKWARD", "FLIP_DROP_DOWN", "FLIP_HORIZONTAL",
				"FLIP_VERTICAL", "ROTATE_DROP_DOWN", "ROTATE_90_RIGHT", "ROTATE_90_LEFT", "ROTATE_180", "MOVABLE",
				"SIZABLE", "SIZE_AUTOMATICALLY", "FIT_TO_CANVAS", "FORMAT_SHAPES_DIALOG", "SELECT_ALL" };
			string[] icons = { "cut", "copy", "paste", "zordertop", "zorderup", "zorderbottom", "zorderdown",
				"shapefliphorizontally", "shaperotateright90", "shaperotateleft90", "shaperotate180",
				"shape_fittocanvas", "shape_format", "shape_selectall" };
			var resources = new ResourceManager(typeof(ZalsaRia));
			var assembly = typeof(ZalsaRia).Assembly;

			// Each menu key is looked up with the "ITM_" prefix.
			Assert.All(keys, key => Assert.False(string.IsNullOrEmpty(resources.GetString("ITM_" + key))));
			// Each of the 14 icons must exist at sizes 16, 24 and 32, giving 42 embedded PNG
			// streams.
			Assert.All(icons.SelectMany(icon => new[] { 16, 24, 32 }.Select(size => icon + "_" + size)),
				name => Assert.NotNull(assembly.GetManifestResourceStream("NorvoZo.Drawing.Items.small." + name + ".png")));
		}
	}
}
