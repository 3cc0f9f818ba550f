/*
 * Checks ShapeObject through shapes built from presets. A probe subclass exposes the built-in
 * guides that CreateBaseVariables sets. Two theories check how a loaded avLst replaces the adjust
 * values that a preset sets in its constructor.
 */
using System.Collections.Generic;
using NorvoZo.Drawing;
using Xunit;

namespace NorvoZo.Drawing.Tests
{
	public class ShapeObjectTests
	{
		/// <summary>
		/// CreateGraphicsPaths is left empty so the probe can be made. Guides returns the fields in
		/// the same order as the expected array below.
		/// </summary>
		private class GuideProbe : ShapeObject
		{
			internal override void CreateGraphicsPaths()
			{
			}

			internal double[] Guides(Shape shape)
			{
				CreateBaseVariables(shape);
				return new[] { l, t, r, b, w, h, ss, hc, vc, wd2, hd2, wd4, hd4, wd8, wd32, ssd8, cd2, cd4, _3cd4 };
			}
		}

		[Fact]
		public void BaseVariablesAreTheBuiltInGuidesOfTheShapeSize()
		{
			var shape = new Shape("gear9", 3200, 1600);

			// For 3200 × 1600: ss = min = 1600, hc = 1600, vc = 800, wd32 = 100 and ssd8 = 1600 /
			// 8 = 200.
			Assert.Equal(new double[] { 0, 0, 3200, 1600, 3200, 1600, 1600, 1600, 800, 1600, 800, 800, 400, 400, 100, 200, 10800000, 5400000, 16200000 },
				new GuideProbe().Guides(shape));
		}

		[Theory]
		[InlineData("gear9", 15000, 1763)]
		[InlineData("chord", 3000000, 16200000)]
		public void PresetTakesALoadedAdjustValueAndKeepsTheDefaultOfAMissingKey(string preset, double loadedAdj1, double defaultAdj2)
		{
			// Only adj1 is loaded, so adj2 keeps the value the preset's constructor gave it.
			var shape = new Shape(preset, 3200, 1600, new Dictionary<string, string> { ["adj1"] = loadedAdj1.ToString() });

			Assert.Equal(loadedAdj1, shape.GetAdjustValue("adj1"));
			Assert.Equal(defaultAdj2, shape.GetAdjustValue("adj2"));
		}

		[Theory]
		[InlineData("star10", 100000, 0)]
		[InlineData("decagon", 0, 90000)]
		public void LoadedHfAndVfAreTakenOnlyWhereThePresetKeepsThem(string preset, double hf, double vf)
		{
			// Both hf and vf are loaded. Whether each is taken depends on the preset's SaveHF and
			// SaveVF, and a skipped one keeps the preset's own value.
			var shape = new Shape(preset, 3200, 1600, new Dictionary<string, string> { ["hf"] = "100000", ["vf"] = "90000" });

			Assert.Equal(hf, shape.GetAdjustValue("hf"));
			Assert.Equal(vf, shape.GetAdjustValue("vf"));
		}
	}
}
