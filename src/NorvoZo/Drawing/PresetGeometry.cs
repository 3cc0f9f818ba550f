using System;
using System.Collections.Generic;
using ShapeGeometry;

namespace NorvoZo.Drawing
{
	/// <summary>
	/// What a shape's preset class reads and writes: the adjust handles, the avLst loaded with
	/// the shape, and the path groups of the outline.
	/// </summary>
	public class PresetGeometry
	{
		private readonly AdjustObjectCollection m_adjustHandles = new AdjustObjectCollection();
		private Dictionary<string, string> m_adjustValues;
		private ShapePath[] m_paths = new ShapePath[0];

		public AdjustObjectCollection GetAdjustHandles()
		{
			return m_adjustHandles;
		}

		/// <summary>The loaded avLst, or null once the first build has made the handles from it.</summary>
		public Dictionary<string, string> GetAdjustValues()
		{
			return m_adjustValues;
		}

		public void SetAdjustValues(Dictionary<string, string> adjustValues)
		{
			m_adjustValues = adjustValues;
		}

		internal ShapePath[] GetPaths()
		{
			return m_paths;
		}

		public void SetPaths(ShapePath[] paths)
		{
			m_paths = paths;
		}
	}

	/// <summary>The adjust handles of a shape, in the order the preset adds them.</summary>
	public class AdjustObjectCollection : System.Collections.CollectionBase
	{
		public int Add(AdjustObject handle)
		{
			return List.Add(handle);
		}

		public AdjustObject this[int index]
		{
			get { return (AdjustObject)List[index]; }
		}
	}

	/// <summary>
	/// An adjust handle: it holds the value of the shape's adjust value of the same name ("Adj1"
	/// is adj1), kept within its minimum and maximum.
	/// </summary>
	public abstract class AdjustObject
	{
		private readonly Shape m_shape;
		private double m_value;

		protected AdjustObject(AdjustPoint position, string name, double minValue, double maxValue, double value, Shape shape, bool flipVertical)
		{
			Name = name;
			MinValue = minValue;
			MaxValue = maxValue;
			m_shape = shape;
			FlipVertical = flipVertical;
			m_value = HeldInRange(value);
			AdjustRectangle = new AdjustRectangle(position);
		}

		public string Name { get; }

		public double MinValue { get; }

		public double MaxValue { get; }

		/// <summary>True when the handle moves toward -x or -y as its value grows.</summary>
		public bool FlipVertical { get; }

		/// <summary>The value the handle resets to.</summary>
		public double DefaultValue { get; set; }

		/// <summary>
		/// The handle's value. A value beyond the range is held at the bound, and it becomes the
		/// shape's adjust value, so the next build draws the outline with it.
		/// </summary>
		public double Value
		{
			get { return m_value; }
			set
			{
				m_value = HeldInRange(value);
				m_shape.SetAdjustValue(Name, m_value);
			}
		}

		public AdjustRectangle AdjustRectangle { get; }

		private double HeldInRange(double value)
		{
			return Math.Max(MinValue, Math.Min(MaxValue, value));
		}
	}

	/// <summary>The on-screen area of a handle.</summary>
	public class AdjustRectangle
	{
		internal AdjustRectangle(AdjustPoint position)
		{
			Handle = new AdjustMarker(position);
		}

		public AdjustMarker Handle { get; }
	}

	/// <summary>The marker a user drags; its position is in points (EMU / 12700).</summary>
	public class AdjustMarker
	{
		internal AdjustMarker(AdjustPoint position)
		{
			Position = position;
		}

		public AdjustPoint Position { get; private set; }

		public void SetPosition(AdjustPoint position)
		{
			Position = position;
		}
	}
}
