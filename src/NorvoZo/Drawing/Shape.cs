using System;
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

		/// <summary>The shape's position on its canvas, in EMU.</summary>
		public double Left { get; set; }

		public double Top { get; set; }

		/// <summary>The size of the canvas the shape lies on, in EMU, set by the host.</summary>
		public double CanvasWidth { get; set; }

		public double CanvasHeight { get; set; }

		public Flip Flip { get; private set; }

		public void SetFlipped(Flip flip)
		{
			Flip = flip;
		}

		/// <summary>The rotation in degrees, clockwise.</summary>
		public double Angle { get; private set; }

		public void SetAngle(double angle)
		{
			Angle = angle;
		}

		public bool Movable { get; private set; } = true;

		/// <summary>Sets whether the shape can be moved; true when that changed it.</summary>
		public bool SetMovable(bool movable)
		{
			bool changed = Movable != movable;
			Movable = movable;
			return changed;
		}

		public bool Sizable { get; private set; } = true;

		/// <summary>Sets whether the shape can be resized; true when that changed it.</summary>
		public bool SetSizable(bool sizable)
		{
			bool changed = Sizable != sizable;
			Sizable = sizable;
			return changed;
		}

		/// <summary>Whether the host sizes the shape to its content.</summary>
		public bool AutoSize { get; private set; }

		public void SetAutoSize(bool autoSize)
		{
			AutoSize = autoSize;
		}

		/// <summary>True when the shape lies partly outside its canvas.</summary>
		public bool CanFitToCanvas
		{
			get
			{
				return CanvasWidth > 0 && CanvasHeight > 0
					&& (Left < 0 || Top < 0 || Left + Width > CanvasWidth || Top + Height > CanvasHeight);
			}
		}

		/// <summary>
		/// Brings the shape onto its canvas: a shape larger than the canvas is scaled down, keeping
		/// its proportions, then the shape is moved inside.
		/// </summary>
		public void FitOnCanvas()
		{
			double scale = Math.Min(1, Math.Min(CanvasWidth / Width, CanvasHeight / Height));
			Width *= scale;
			Height *= scale;
			Left = Math.Max(0, Math.Min(Left, CanvasWidth - Width));
			Top = Math.Max(0, Math.Min(Top, CanvasHeight - Height));
		}
	}

	/// <summary>How a shape is mirrored.</summary>
	[Flags]
	public enum Flip
	{
		None = 0,
		Horizontal = 1,
		Vertical = 2
	}

	/// <summary>The fill of a shape.</summary>
	public class ShapeFill
	{
		public System.Drawing.Color Color { get; set; } = System.Drawing.Color.LightSteelBlue;
	}
}
