// STAND-IN: ZalsaRiaControl is the host of this library, a whole text-editing control, and is not
// rebuilt here. This is a plain WPF stand-in with only what the shapes context menu calls: it
// keeps a list of shapes (z-order is the list's order, the clipboard holds copies), draws them
// with DrawHelper after the model rebuilds them, and opens the menu on a right click.
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using NorvoZo.Drawing;
using Attribute = NorvoZo.Drawing.Selection.Attribute;

namespace NorvoZo.WPF.Drawing
{
	public class ZalsaRiaControl : FrameworkElement, INotifyPropertyChanged
	{
		private const double EmuPerPixel = 9525;
		private readonly List<Shape> _clipboard = new List<Shape>();
		private readonly ShapesContextMenu _menu = new ShapesContextMenu();

		public ZalsaRiaControl()
		{
			Shapes = new ShapeCollection(this);
			Selection = new Selection(this);
			_menu.Initialize(this);
			ContextMenu = _menu;
		}

		public event PropertyChangedEventHandler PropertyChanged;

		public ShapeCollection Shapes { get; }

		public Selection Selection { get; }

		public bool CanCopy => Selection.Shapes.Length > 0;

		public bool CanPaste => _clipboard.Count > 0;

		public void Copy()
		{
			_clipboard.Clear();
			_clipboard.AddRange(Selection.Shapes.Select(CopyOf));
			Refresh();
		}

		/// <summary>The host's shape format dialog is not part of the stand-in.</summary>
		public void ExecuteShapesEditor(bool selectedShapes, int page)
		{
		}

		internal void Refresh()
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(null));
			Selection.Refresh();
			InvalidateVisual();
		}

		internal static Shape CopyOf(Shape shape)
		{
			var values = new Dictionary<string, string>();
			foreach (AdjustObject handle in shape.GetGeometry().GetAdjustHandles())
			{
				values[handle.Name.ToLowerInvariant()] = shape.GetAdjustValue(handle.Name).ToString(CultureInfo.InvariantCulture);
			}

			var copy = new Shape(shape.Preset, shape.Width, shape.Height, values)
			{
				Left = shape.Left, Top = shape.Top, CanvasWidth = shape.CanvasWidth, CanvasHeight = shape.CanvasHeight
			};
			copy.ShapeFill.Color = shape.ShapeFill.Color;
			copy.SetFlipped(shape.Flip);
			copy.SetAngle(shape.Angle);
			copy.SetMovable(shape.Movable);
			copy.SetSizable(shape.Sizable);
			copy.SetAutoSize(shape.AutoSize);
			return copy;
		}

		/// <summary>The shape's bounds in device-independent pixels.</summary>
		internal static Rect PixelBounds(Shape shape)
		{
			return new Rect(shape.Left / EmuPerPixel, shape.Top / EmuPerPixel, shape.Width / EmuPerPixel, shape.Height / EmuPerPixel);
		}

		protected override void OnRender(DrawingContext dc)
		{
			var pen = new Pen(Brushes.Black, 1);
			foreach (Shape shape in Shapes.List)
			{
				shape.CanvasWidth = ActualWidth * EmuPerPixel;
				shape.CanvasHeight = ActualHeight * EmuPerPixel;
				var matrix = new Matrix();
				matrix.Scale(1 / EmuPerPixel, 1 / EmuPerPixel);
				double cx = shape.Width / EmuPerPixel / 2, cy = shape.Height / EmuPerPixel / 2;
				matrix.ScaleAt((shape.Flip & Flip.Horizontal) != 0 ? -1 : 1, (shape.Flip & Flip.Vertical) != 0 ? -1 : 1, cx, cy);
				matrix.RotateAt(shape.Angle, cx, cy);
				matrix.Translate(shape.Left / EmuPerPixel, shape.Top / EmuPerPixel);

				foreach (ShapeGeometry.ShapePath path in shape.GetPaths())
				{
					DrawHelper.FillPathes(dc, shape, path, matrix);
					DrawHelper.DrawPathes(dc, shape, path, matrix, pen);
				}

				if (Selection.Shapes.Contains(shape))
				{
					dc.DrawRectangle(null, new Pen(Brushes.DodgerBlue, 1) { DashStyle = DashStyles.Dash },
						PixelBounds(shape));
				}
			}
		}

		protected override HitTestResult HitTestCore(PointHitTestParameters hitTestParameters)
		{
			return new PointHitTestResult(this, hitTestParameters.HitPoint);
		}

		protected override void OnMouseDown(MouseButtonEventArgs e)
		{
			Point p = e.GetPosition(this);
			Shape hit = Shapes.List.LastOrDefault(s => PixelBounds(s).Contains(p));
			if (hit == null || !Selection.Shapes.Contains(hit))
			{
				Selection.Select(hit == null ? new Shape[0] : new[] { hit });
			}

			_menu.ApplyMenuItems(Selection.Shapes.Length > 0);
			base.OnMouseDown(e);
		}

		/// <summary>The control's shapes, back to front.</summary>
		public class ShapeCollection
		{
			private readonly ZalsaRiaControl _control;

			internal ShapeCollection(ZalsaRiaControl control)
			{
				_control = control;
			}

			internal List<Shape> List { get; } = new List<Shape>();

			public void Add(Shape shape)
			{
				List.Add(shape);
				_control.Refresh();
			}

			public void Cut()
			{
				_control.Copy();
				List.RemoveAll(_control.Selection.Shapes.Contains);
				_control.Selection.Select(new Shape[0]);
			}

			public Shape[] GetClipboardShapes()
			{
				return _control._clipboard.Select(CopyOf).ToArray();
			}

			public void Paste(Shape[] shapes)
			{
				List.AddRange(shapes);
				_control.Selection.Select(shapes);
			}

			public void SelectAll()
			{
				_control.Selection.Select(List.ToArray());
			}

			public void DoLayoutRefresh(bool layout, bool size, bool selection, bool render)
			{
				_control.Refresh();
			}
		}
	}
}

namespace NorvoZo.Drawing
{
	/// <summary>The selected shapes of the stand-in control (see ZalsaRiaControl.cs).</summary>
	public partial class Selection : INotifyPropertyChanged
	{
		private readonly NorvoZo.WPF.Drawing.ZalsaRiaControl _control;

		internal Selection(NorvoZo.WPF.Drawing.ZalsaRiaControl control)
		{
			_control = control;
		}

		public event PropertyChangedEventHandler PropertyChanged;

		public Shape[] Shapes { get; private set; } = new Shape[0];

		private List<Shape> Order => _control.Shapes.List;

		public bool CanBringForward => Shapes.Any(s => Order.Skip(Order.IndexOf(s) + 1).Any(o => !Shapes.Contains(o)));

		public bool CanBringToFront => CanBringForward;

		public bool CanSendBackward => Shapes.Any(s => Order.Take(Order.IndexOf(s)).Any(o => !Shapes.Contains(o)));

		public bool CanSendToBack => CanSendBackward;

		internal void Select(Shape[] shapes)
		{
			Shapes = shapes;
			_control.Refresh();
		}

		internal void Refresh()
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(null));
		}

		public bool BringToFront()
		{
			return Reorder(Order.Where(s => !Shapes.Contains(s)).Concat(Order.Where(Shapes.Contains)).ToList());
		}

		public bool SendToBack()
		{
			return Reorder(Order.Where(Shapes.Contains).Concat(Order.Where(s => !Shapes.Contains(s))).ToList());
		}

		public bool BringForward()
		{
			var order = new List<Shape>(Order);
			for (int i = order.Count - 2; i >= 0; i--)
			{
				if (Shapes.Contains(order[i]) && !Shapes.Contains(order[i + 1]))
				{
					(order[i], order[i + 1]) = (order[i + 1], order[i]);
				}
			}

			return Reorder(order);
		}

		public bool SendBackward()
		{
			var order = new List<Shape>(Order);
			for (int i = 1; i < order.Count; i++)
			{
				if (Shapes.Contains(order[i]) && !Shapes.Contains(order[i - 1]))
				{
					(order[i], order[i - 1]) = (order[i - 1], order[i]);
				}
			}

			return Reorder(order);
		}

		private bool Reorder(List<Shape> order)
		{
			if (order.SequenceEqual(Order))
			{
				return false;
			}

			Order.Clear();
			Order.AddRange(order);
			return true;
		}

		public void GoToShapeLocation()
		{
			if (Shapes.Length > 0)
			{
				_control.BringIntoView(NorvoZo.WPF.Drawing.ZalsaRiaControl.PixelBounds(Shapes[0]));
			}
		}

		/// <summary>
		/// A copy of the first selected shape as it is now; the host's undo, which would keep it, is
		/// not part of the stand-in.
		/// </summary>
		public Shape CreateUndoState()
		{
			return NorvoZo.WPF.Drawing.ZalsaRiaControl.CopyOf(Shapes[0]);
		}

		public bool IsCommonValueSelected(Attribute attribute)
		{
			return Shapes.Select(s => ValueOf(s, attribute)).Distinct().Count() <= 1;
		}

		private static bool ValueOf(Shape shape, Attribute attribute)
		{
			switch (attribute)
			{
				case Attribute.resizable: return shape.Sizable && !shape.AutoSize;
				case Attribute.flippedhorizontally: return (shape.Flip & Flip.Horizontal) != 0;
				case Attribute.flippedvertically: return (shape.Flip & Flip.Vertical) != 0;
				case Attribute.movable: return shape.Movable;
				case Attribute.sizable: return shape.Sizable;
				default: return shape.AutoSize;
			}
		}
	}
}
