using System;
using System.Globalization;
using ShapeGeometry;

namespace NorvoZo.Drawing
{
	/// <summary>
	/// The base of every preset class. The DrawingML built-in guides and the avLst adjust values
	/// are fields here; a preset sets its adjust defaults in its constructor, then builds its
	/// path groups and handles from them in CreateGraphicsPaths.
	/// </summary>
	public abstract class ShapeObject
	{
		protected Shape m_shShape;

		// built-in guides, set by CreateBaseVariables from the shape's size
		protected double l, t, r, b, w, h, ss, hc, vc;
		protected double wd2, hd2, wd3, hd3, wd4, hd4, wd8, wd32;
		protected double ssd6, ssd8, ssd16, ssd32;
		protected double cd2, cd4, _3cd4;

		// avLst adjust values
		protected double adj, adj1, adj2, adj3, adj4, adj5, adj6, adj7, adj8, hf, vf;

		/// <summary>Whether the hf and vf adjust values are kept with the shape.</summary>
		protected bool SaveHF, SaveVF;

		// scratch points for Bezier segments
		protected AdjustPoint ipt2, ipt3, ipt4;

		/// <summary>Sets the built-in guides from the shape's width and height.</summary>
		internal void CreateBaseVariables(Shape shape)
		{
			w = shape.Width;
			h = shape.Height;
			l = 0;
			t = 0;
			r = w;
			b = h;
			ss = Math.Min(w, h);
			hc = w / 2;
			vc = h / 2;
			wd2 = w / 2;
			hd2 = h / 2;
			wd3 = w / 3;
			hd3 = h / 3;
			wd4 = w / 4;
			hd4 = h / 4;
			wd8 = w / 8;
			wd32 = w / 32;
			ssd6 = ss / 6;
			ssd8 = ss / 8;
			ssd16 = ss / 16;
			ssd32 = ss / 32;
			cd2 = 10800000;
			cd4 = 5400000;
			_3cd4 = 16200000;
		}

		/// <summary>
		/// Replaces the adjust defaults with the values of the avLst loaded with the shape. hf and
		/// vf are taken only where the preset keeps them with the shape (SaveHF, SaveVF).
		/// </summary>
		internal void SetLoadedAvLstValues(Shape shape)
		{
			var loaded = shape.GetGeometry().GetAdjustValues();
			if (loaded == null)
			{
				return;
			}

			foreach (var entry in loaded)
			{
				if ((entry.Key == "hf" && !SaveHF) || (entry.Key == "vf" && !SaveVF))
				{
					continue;
				}

				AdjustValue(entry.Key) = double.Parse(entry.Value, CultureInfo.InvariantCulture);
			}
		}

		/// <summary>The adjust value of that name; handle names ("Adj1") are matched too.</summary>
		internal ref double AdjustValue(string name)
		{
			switch (name.ToLowerInvariant())
			{
				case "adj": return ref adj;
				case "adj1": return ref adj1;
				case "adj2": return ref adj2;
				case "adj3": return ref adj3;
				case "adj4": return ref adj4;
				case "adj5": return ref adj5;
				case "adj6": return ref adj6;
				case "adj7": return ref adj7;
				case "adj8": return ref adj8;
				case "hf": return ref hf;
				case "vf": return ref vf;
				default: throw new ArgumentException("No adjust value named " + name, nameof(name));
			}
		}

		/// <summary>Builds the path groups and the handles from the guides and adjust values.</summary>
		internal abstract void CreateGraphicsPaths();
	}
}
