using System.Collections.Generic;
using ShapeGeometry;

namespace NorvoZo.Drawing
{
	/// <summary>
	/// A preset shape: its DrawingML preset name, its size in EMU, its fill, and the geometry that
	/// the preset's class builds from them.
	/// </summary>
	public partial class Shape
	{
		private readonly PresetGeometry m_geometry = new PresetGeometry();
		private readonly ShapeObject m_shapeObject;
		private double m_width;
		private double m_height;
		private bool m_isBuilt;

		/// <summary>
		/// Makes a shape of the given preset. adjustValues is the avLst loaded with the shape
		/// ("adj1" -> "50000"), or null; its values replace the preset's defaults.
		/// </summary>
		public Shape(string preset, double width, double height, Dictionary<string, string> adjustValues = null)
		{
			Preset = preset;
			m_width = width;
			m_height = height;
			m_geometry.SetAdjustValues(adjustValues);
			m_shapeObject = CreateShapeObject(preset, this);
		}

		public string Preset { get; }

		public double Width
		{
			get { return m_width; }
			set { m_width = value; m_isBuilt = false; }
		}

		public double Height
		{
			get { return m_height; }
			set { m_height = value; m_isBuilt = false; }
		}

		public ShapeFill ShapeFill { get; } = new ShapeFill();

		public PresetGeometry GetGeometry()
		{
			return m_geometry;
		}

		/// <summary>The current value of an adjust value ("adj", "adj1" … "adj8", "hf", "vf").</summary>
		public double GetAdjustValue(string name)
		{
			return m_shapeObject.AdjustValue(name);
		}

		/// <summary>Sets an adjust value; the outline follows it on the next build.</summary>
		internal void SetAdjustValue(string name, double value)
		{
			m_shapeObject.AdjustValue(name) = value;
			m_isBuilt = false;
		}

		/// <summary>
		/// The path groups of the current outline. They are rebuilt through the preset's
		/// CreateGraphicsPaths when the size or an adjust value has changed since the last build.
		/// </summary>
		public ShapePath[] GetPaths()
		{
			if (!m_isBuilt)
			{
				m_shapeObject.CreateGraphicsPaths();
				m_isBuilt = true;
			}

			return m_geometry.GetPaths();
		}
	}

	/// <summary>The fill of a shape.</summary>
	public class ShapeFill
	{
		public System.Drawing.Color Color { get; set; } = System.Drawing.Color.LightSteelBlue;
	}
}
