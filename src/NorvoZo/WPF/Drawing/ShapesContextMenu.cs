/*
 * Builds and runs a WPF context menu for the drawing shapes of a ZalsaRiaControl. Initialize
 * stores the control, fills two item arrays and sets up each item's header, icon, click or check
 * handler and IsEnabled/IsChecked bindings. ApplyMenuItems then loads one of the two arrays into
 * Items, depending on whether shapes are selected. OnOpened recomputes the fit-to-canvas item each
 * time the menu opens. Command handlers act on the control's Selection and Shapes and mostly end
 * with DoLayoutRefresh. Nested converters map the Selection.Shapes array to check states and, as a
 * side effect, set IsEnabled on their own item and on fit-to-canvas.
 */
#region NamespaceDeclarations

using System.IO;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media.Imaging;

using Attribute = NorvoZo.Drawing.Selection.Attribute;
using Shape = NorvoZo.Drawing.Shape;

#endregion

namespace NorvoZo.WPF.Drawing
{

/// <summary>
/// ShapesContextMenu displays a context menu for shapes.
/// </summary>
public class ShapesContextMenu : ContextMenu
{

	#region Fields

	/// <summary>
	/// Headers are looked up by key, such as "ITM_CUT", from the resources tied to the ZalsaRia
	/// type.
	/// </summary>
	private ResourceManager _resources = new ResourceManager(
		typeof(NorvoZo.Drawing.ZalsaRia));

	/// <summary>
	/// Set by Initialize. Bindings, handlers, converters and OnOpened all dereference it, so
	/// Initialize must run before the menu is opened.
	/// </summary>
	private ZalsaRiaControl _textControl;

	/// <summary>
	/// When true, the flip, sizable and auto-size Checked/Unchecked handlers do nothing, so
	/// IsChecked can change without the new state being written back to the shapes.
	/// </summary>
	internal bool SuppressEvents;

	// --------------------------------------------------
	// Menu Items
	// --------------------------------------------------
	private MenuItem _miShapesCut = new MenuItem();
	private MenuItem _miShapesCopy = new MenuItem();
	private MenuItem _miShapesPaste = new MenuItem();
	
	/// <summary>
	/// These two are drop-down parents whose IsEnabled is bound; the click handlers sit on child
	/// items created in their Configure methods.
	/// </summary>
	private MenuItem _miShapesBringToFront = new MenuItem();
	private MenuItem _miShapesSendToBack = new MenuItem();
	/// <summary>
	/// Parent items whose submenus hold the flip and rotation items declared below.
	/// </summary>
	private MenuItem _miShapesFlipped = new MenuItem();
	private MenuItem _miShapesRotation = new MenuItem();

	private Separator _seShapesFormattingSeparator01 = new Separator();
	
	/// <summary>
	/// Checkable children of _miShapesFlipped; they appear only in that submenu, not in either item
	/// array.
	/// </summary>
	private MenuItem _miShapesFlippedHorizontal = new MenuItem();
	private MenuItem _miShapesFlippedVertical = new MenuItem();

	/// <summary>
	/// Children of _miShapesRotation, each with its own click handler.
	/// </summary>
	private MenuItem _miShapesRotation90Right = new MenuItem();
	private MenuItem _miShapesRotation90Left = new MenuItem();
	private MenuItem _miShapesRotation180 = new MenuItem();

	/// <summary>
	/// Checkable items whose IsChecked is bound to Selection.Shapes through a converter.
	/// </summary>
	private MenuItem _miShapesMovable = new MenuItem();
	private MenuItem _miShapesSizable = new MenuItem();
	private MenuItem _miShapesAutoSize = new MenuItem();

	/// <summary>
	/// Its enabled state is not bound; OnOpened, three converters and its own click handler set it
	/// directly.
	/// </summary>
	private MenuItem _miShapesFitToCanvas = new MenuItem();

	private Separator _seShapesFormattingSeparator02 = new Separator();

	private MenuItem _miShapesFormat = new MenuItem();
	
	private Separator _seShapesFormattingSeparator = new Separator();
	
	// --------------------------------------------------
	// "Standard" Menu Items
	// --------------------------------------------------
	private MenuItem _miSelectAll = new MenuItem();
	
	// --------------------------------------------------
	// Structures
	// --------------------------------------------------		
	private System.Windows.Controls.Control[] _arItemsSelectedShapes;	
	/// <summary>
	/// Items shown when no shapes are selected. _miShapesPaste is also in the selected-shapes
	/// array, which works because ApplyMenuItems clears Items before adding either set.
	/// </summary>
	private System.Windows.Controls.Control[] _arItemsStandard;

	#endregion
	
	#region Constructors
	
	/// <summary>
	/// Does no setup; Initialize must be called afterwards with the owning control.
	/// </summary>
	public ShapesContextMenu()
	{

	}

	// --------------------------------------------------
	[DllImport("user32.dll")]   
	static internal extern int GetSystemMetrics(int smIndex);

	/// <summary>
	/// Sets mi.Icon to an embedded PNG whose size suffix comes from the metric returned by
	/// GetSystemMetrics(72). Below 24 gives 16, below 32 gives 24, otherwise 32, so a metric of 20
	/// turns "copy" into "copy_16".
	/// </summary>
	private void AddImage(string name, MenuItem mi)
	{
		int iDPI = GetSystemMetrics(72);

		name += "_" + ((iDPI < 24) ? 16 : 
			(iDPI < 32) ? 24 : 32).ToString();

		// Icons are read from the manifest resources of the assembly that defines ZalsaRia.
		Assembly assembly = Assembly.GetAssembly(typeof(NorvoZo.Drawing.ZalsaRia));

		// The resource name must match an embedded PNG exactly, such as
		// "NorvoZo.Drawing.Items.small.copy_24.png". If no such resource exists, the stream is
		// null and BitmapFrame.Create throws.
		using(Stream st = assembly.GetManifestResourceStream(
			"NorvoZo.Drawing.Items.small." + name + ".png"))
		{
			Image img = new Image();

			// OnLoad decodes the whole image during Create, so the frame stays usable after the
			// using block disposes the stream.
			BitmapFrame frame = BitmapFrame.Create(st,
				BitmapCreateOptions.None, BitmapCacheOption.OnLoad);
			img.Source = frame;

			mi.Icon = img;
		}	
	}
	
	// --------------------------------------------------
	// METHODS
	// --------------------------------------------------
	internal void Initialize(ZalsaRiaControl textControl)
	{
		// Must be stored first, because every Configure call below binds to or reads _textControl.
		_textControl = textControl;

		// Array order is the display order. Each element is a single control instance, so it can
		// sit in Items only once at a time.
		_arItemsSelectedShapes = new System.Windows.Controls.Control[]{
			_miShapesCut,
			_miShapesCopy, _miShapesPaste,

			_seShapesFormattingSeparator01,
			
			_miShapesBringToFront,
			_miShapesSendToBack,
			_miShapesFlipped,
			_miShapesRotation,

			_seShapesFormattingSeparator02,

			_miShapesMovable,
			_miShapesSizable,
			_miShapesAutoSize,
			_miShapesFitToCanvas,

			_seShapesFormattingSeparator,

			_miShapesFormat};

		_arItemsStandard = new System.Windows.Controls.Control[]{
			_miShapesPaste, 
			_miSelectAll};

		// Each Configure call sets up one item; Flipped and Rotation also add and configure their
		// submenu children.
		ConfigureShapesCut();
		ConfigureShapesCopy();
		ConfigureShapesPaste();

		ConfigureShapesBringToFront();
		ConfigureShapesSendToBack();
		ConfigureShapesFlipped();
		ConfigureShapesRotation();
			
		ConfigureShapesMovable();		
		ConfigureShapesSizable();
		ConfigureShapesAutoSize();
		ConfigureShapesFitToCanvas();

		ConfigureShapesFormat();		

		ConfigureShapesSelectAll();
	}
	
	// --------------------------------------------------
	private void ConfigureShapesCut()
	{
		_miShapesCut.Click += new RoutedEventHandler(MenuItem_Shapes_Cut_Click);
			
		System.Windows.Data.Binding binding = new System.Windows.Data.Binding();
		binding.Source = _textControl;
		// Cut's IsEnabled follows the control's CanCopy property, the same source the Copy item
		// binds to.
		binding.Path = new PropertyPath("CanCopy");
			
		_miShapesCut.SetBinding(
			System.Windows.UIElement.IsEnabledProperty, binding);
				
		_miShapesCut.Header = _resources.GetString(
			"ITM_CUT");

		AddImage("cut", _miShapesCut);
	}
		
	// --------------------------------------------------
	void MenuItem_Shapes_Cut_Click(object sender, System.EventArgs e)
	{
		// Cut goes through the Shapes collection, while the Copy handler below calls the control's
		// own Copy.
		_textControl.Shapes.Cut();
	}
	
	// --------------------------------------------------
	private void ConfigureShapesCopy()
	{
		_miShapesCopy.Click += new RoutedEventHandler(MenuItem_Shapes_Copy_Click);
			
		System.Windows.Data.Binding binding = new System.Windows.Data.Binding();
		binding.Source = _textControl;
		binding.Path = new PropertyPath("CanCopy");
			
		_miShapesCopy.SetBinding(
			System.Windows.UIElement.IsEnabledProperty, binding);
				
		_miShapesCopy.Header = _resources.GetString(
			"ITM_COPY");
		
		AddImage("copy", _miShapesCopy);
	}
		
	// --------------------------------------------------
	void MenuItem_Shapes_Copy_Click(object sender, System.EventArgs e)
	{
		_textControl.Copy();
	}
	
	// --------------------------------------------------
	private void ConfigureShapesPaste()
	{
		_miShapesPaste.Click += new RoutedEventHandler(MenuItem_Shapes_Paste_Click);
			
		System.Windows.Data.Binding binding = new System.Windows.Data.Binding();
		binding.Source = _textControl;
		// The same Paste instance is used in both menus, so this CanPaste binding governs it with
		// or without a selection.
		binding.Path = new PropertyPath("CanPaste");
			
		_miShapesPaste.SetBinding(
			System.Windows.UIElement.IsEnabledProperty, binding);
				
		_miShapesPaste.Header = _resources.GetString(
			"ITM_PASTE");

		AddImage("paste", _miShapesPaste);
	}
		
	// --------------------------------------------------
	void MenuItem_Shapes_Paste_Click(object sender, System.EventArgs e)
	{
		// Pastes the shapes read from the clipboard, then refreshes layout with all four flags
		// true.
		_textControl.Shapes.Paste(_textControl.Shapes.GetClipboardShapes());
		_textControl.Shapes.DoLayoutRefresh(true, true, true, true);
	}
	
	// --------------------------------------------------
	private void ConfigureShapesBringToFront()
	{
		System.Windows.Data.Binding binding = new System.Windows.Data.Binding();
		// The drop-down parent shares the CanBringForward source with its Bring Forward child,
		// while the Bring To Front child binds to CanBringToFront.
		binding.Source = _textControl.Selection;
		binding.Path = new PropertyPath("CanBringForward");
			
		_miShapesBringToFront.SetBinding(
			System.Windows.UIElement.IsEnabledProperty, binding);
				
		_miShapesBringToFront.Header = _resources.GetString(
			"ITM_BRING_TO_FRONT_DROP_DOWN");

		AddImage("zordertop", _miShapesBringToFront);
		
		// The parent has no click handler and only hosts these two children.
		MenuItem miBringToFront = new MenuItem();
		miBringToFront.Click += new RoutedEventHandler(
			MenuItem_Shapes_BringToFront_Click);

		binding = new System.Windows.Data.Binding();
		binding.Source = _textControl.Selection;
		binding.Path = new PropertyPath("CanBringToFront");
			
		miBringToFront.SetBinding(
			System.Windows.UIElement.IsEnabledProperty, binding);
				
		miBringToFront.Header = _resources.GetString(
			"ITM_BRING_TO_FRONT");

		AddImage("zordertop", miBringToFront);

		MenuItem miBringForward = new MenuItem();
		miBringForward.Click += new RoutedEventHandler(
			MenuItem_Shapes_BringForward_Click);
			
		binding = new System.Windows.Data.Binding();
		binding.Source = _textControl.Selection;
		binding.Path = new PropertyPath("CanBringForward");
			
		miBringForward.SetBinding(
			System.Windows.UIElement.IsEnabledProperty, binding);
				
		miBringForward.Header = _resources.GetString(
			"ITM_BRING_FORWARD");

		AddImage("zorderup", miBringForward);
			
		_miShapesBringToFront.Items.Add(miBringToFront);
		_miShapesBringToFront.Items.Add(miBringForward);
	}

	// --------------------------------------------------
	void MenuItem_Shapes_BringToFront_Click(object sender, System.EventArgs e)
	{
		// Layout is refreshed only when the z-order call returns true; the three other z-order
		// handlers follow the same rule.
		if(_textControl.Selection.BringToFront())
		{	                                   
			_textControl.Shapes.DoLayoutRefresh(
				false, true, true, true);
		}
	}
	
	// --------------------------------------------------
	void MenuItem_Shapes_BringForward_Click(object sender, System.EventArgs e)
	{
		if(_textControl.Selection.BringForward())
		{				                          
			_textControl.Shapes.DoLayoutRefresh(
				false, true, true, true);
		}
	}
	
	// --------------------------------------------------
	private void ConfigureShapesSendToBack()
	{
		System.Windows.Data.Binding binding = new System.Windows.Data.Binding();
		// The parent shares the CanSendBackward source with its Send Backward child; Send To Back
		// binds to CanSendToBack.
		binding.Source = _textControl.Selection;
		binding.Path = new PropertyPath("CanSendBackward");
			
		_miShapesSendToBack.SetBinding(
			System.Windows.UIElement.IsEnabledProperty, binding);
				
		_miShapesSendToBack.Header = _resources.GetString(
			"ITM_SEND_TO_BACK_DROP_DOWN");

		AddImage("zorderbottom", _miShapesSendToBack);
			
		MenuItem miSendToBack = new MenuItem();
		miSendToBack.Click += new RoutedEventHandler(
			MenuItem_Shapes_SendToBack_Click);
			
		binding = new System.Windows.Data.Binding();
		binding.Source = _textControl.Selection;
		binding.Path = new PropertyPath("CanSendToBack");
			
		miSendToBack.SetBinding(
			System.Windows.UIElement.IsEnabledProperty, binding);
				
		miSendToBack.Header = _resources.GetString(
			"ITM_SEND_TO_BACK");

		AddImage("zorderbottom", miSendToBack);

		MenuItem miSendBackward = new MenuItem();
		miSendBackward.Click += new RoutedEventHandler(
			MenuItem_Shapes_SendBackward_Click);

		binding = new System.Windows.Data.Binding();
		binding.Source = _textControl.Selection;
		binding.Path = new PropertyPath("CanSendBackward");
			
		miSendBackward.SetBinding(
			System.Windows.UIElement.IsEnabledProperty, binding);
				
		miSendBackward.Header = _resources.GetString(
			"ITM_SEND_BACKWARD");
		
		AddImage("zorderdown", miSendBackward);

		_miShapesSendToBack.Items.Add(miSendToBack);
		_miShapesSendToBack.Items.Add(miSendBackward);
	}

	// --------------------------------------------------
	void MenuItem_Shapes_SendBackward_Click(object sender, System.EventArgs e)
	{
		if(_textControl.Selection.SendBackward())
		{				                    
			_textControl.Shapes.DoLayoutRefresh(false, true, true, true);
		}
	}
	
	// --------------------------------------------------
	void MenuItem_Shapes_SendToBack_Click(object sender, System.EventArgs e)
	{
		if(_textControl.Selection.SendToBack())
		{				                    
			_textControl.Shapes.DoLayoutRefresh(false, true, true, true);
		}
	}
		
	// --------------------------------------------------
	private void ConfigureShapesFlipped()
	{
		_miShapesFlipped.Header = _resources.GetString(
			"ITM_FLIP_DROP_DOWN");
			
		AddImage("shapefliphorizontally", _miShapesFlipped);

		_miShapesFlipped.Items.Add(_miShapesFlippedHorizontal);
		_miShapesFlipped.Items.Add(_miShapesFlippedVertical);

		ConfigureShapesFlippedHorizontal();
		ConfigureShapesFlippedVertical();
	}

	// --------------------------------------------------
	private void ConfigureShapesFlippedHorizontal()
	{
		System.Windows.Data.Binding binding = new System.Windows.Data.Binding();

		// This one-way binding reads Selection.Shapes. Each time it is evaluated,
		// FlipHorizontalConverter recomputes IsChecked and also sets this item's IsEnabled.
		binding.Source = _textControl.Selection;
		binding.Path = new PropertyPath("Shapes");
		
		binding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
		binding.Converter = new FlipHorizontalConverter(this);
		binding.Mode = BindingMode.OneWay;

		_miShapesFlippedHorizontal.SetBinding(
			System.Windows.Controls.MenuItem.IsCheckedProperty, binding);

		// Checked and Unchecked share one handler, which reads IsChecked to choose the new value.
		_miShapesFlippedHorizontal.IsCheckable = true;
		_miShapesFlippedHorizontal.Checked += new RoutedEventHandler(
			_miShapesFlippedHorizontal_Checked);
		_miShapesFlippedHorizontal.Unchecked += new RoutedEventHandler(
			_miShapesFlippedHorizontal_Checked);

		_miShapesFlippedHorizontal.Header = _resources.GetString(
			"ITM_FLIP_HORIZONTAL");
	}

	/// <summary>
	/// Applies the check state to every selected shape and keeps each shape's vertical bit. For
	/// example, a shape flipped Vertical becomes Horizontal | Vertical when the item is checked and
	/// Vertical alone when it is unchecked. Skipped while SuppressEvents is set or while the
	/// converter has disabled the item.
	/// </summary>
	void _miShapesFlippedHorizontal_Checked(object sender, System.EventArgs e)
	{
		if(!SuppressEvents && _miShapesFlippedHorizontal.IsEnabled)
		{
			foreach(Shape shape in _textControl.Selection.Shapes)
			{
				NorvoZo.Drawing.Flip newValue = _miShapesFlippedHorizontal.IsChecked ?
					(NorvoZo.Drawing.Flip.Horizontal | 
					(shape.Flip & NorvoZo.Drawing.Flip.Vertical)) :
					(NorvoZo.Drawing.Flip.None | 
					(shape.Flip & NorvoZo.Drawing.Flip.Vertical));

				shape.SetFlipped(newValue);
			}

			// do refresh
			_textControl.Shapes.DoLayoutRefresh(true, true, true, true);
		}
	}

	// --------------------------------------------------
	private void ConfigureShapesFlippedVertical()
	{
		System.Windows.Data.Binding binding = new System.Windows.Data.Binding();

		binding.Source = _textControl.Selection;
		binding.Path = new PropertyPath("Shapes");
		
		binding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
		binding.Converter = new FlipVerticalConverter(this);
		binding.Mode = BindingMode.OneWay;

		_miShapesFlippedVertical.IsCheckable = true;
		_miShapesFlippedVertical.SetBinding(
			System.Windows.Controls.MenuItem.IsCheckedProperty, binding);
		
		_miShapesFlippedVertical.Checked += new RoutedEventHandler(
			_miShapesFlippedVertical_Checked);
		_miShapesFlippedVertical.Unchecked += new RoutedEventHandler(
			_miShapesFlippedVertical_Checked);

		_miShapesFlippedVertical.Header = _resources.GetString(
			"ITM_FLIP_VERTICAL");
	}

	/// <summary>
	/// Mirror of the horizontal handler: the horizontal bit is copied from the shape and only the
	/// vertical bit follows IsChecked. A Horizontal shape with the item checked becomes Horizontal
	/// | Vertical.
	/// </summary>
	void _miShapesFlippedVertical_Checked(object sender, System.EventArgs e)
	{
		if(!SuppressEvents && _miShapesFlippedVertical.IsEnabled)
		{
			foreach(Shape shape in _textControl.Selection.Shapes)
			{
				NorvoZo.Drawing.Flip newValue = ((shape.Flip & NorvoZo.Drawing.Flip.Horizontal) == NorvoZo.Drawing.Flip.Horizontal) ?
					NorvoZo.Drawing.Flip.Horizontal : NorvoZo.Drawing.Flip.None;		

					newValue = 
						newValue | (_miShapesFlippedVertical.IsChecked ? 
						NorvoZo.Drawing.Flip.Vertical : NorvoZo.Drawing.Flip.None);

				shape.SetFlipped(newValue);
			}

			// do refresh
			_textControl.Shapes.DoLayoutRefresh(true, true, true, true);
		}
	}

	// --------------------------------------------------
	private void ConfigureShapesRotation()
	{
		_miShapesRotation.Header = _resources.GetString(
			"ITM_ROTATE_DROP_DOWN");
			
		AddImage("shaperotateright90", _miShapesRotation);

		_miShapesRotation.Items.Add(_miShapesRotation90Right);
		_miShapesRotation.Items.Add(_miShapesRotation90Left);
		_miShapesRotation.Items.Add(_miShapesRotation180);

		ConfigureShapesRotation90Right();
		ConfigureShapesRotation90Left();
		ConfigureShapesRotation180();
	}

	// --------------------------------------------------
	private void ConfigureShapesRotation90Right()
	{
		_miShapesRotation90Right.Click += new RoutedEventHandler(
			_miShapesRotation90Right_Click);

		_miShapesRotation90Right.Header = _resources.GetString(
			"ITM_ROTATE_90_RIGHT");

		AddImage("shaperotateright90", _miShapesRotation90Right);
	}

	// --------------------------------------------------
	void _miShapesRotation90Right_Click(object sender, System.EventArgs e)
	{
		// Adds 90 to each shape's current Angle. No wrapping happens here, so an angle of 300 is
		// passed to SetAngle as 390.
		foreach(Shape shape in _textControl.Selection.Shapes)
		{
			shape.SetAngle(shape.Angle + 90);
		}

		// do refresh
		_textControl.Shapes.DoLayoutRefresh(true, true, true, true);
	}
	
	// --------------------------------------------------
	private void ConfigureShapesRotation90Left()
	{
		_miShapesRotation90Left.Click += new RoutedEventHandler(
			_miShapesRotation90Left_Click);
				
		_miShapesRotation90Left.Header = _resources.GetString(
			"ITM_ROTATE_90_LEFT");

		AddImage("shaperotateleft90", _miShapesRotation90Left);
	}

	// --------------------------------------------------
	void _miShapesRotation90Left_Click(object sender, System.EventArgs e)
	{
		foreach(Shape shape in _textControl.Selection.Shapes)
		{
			// Subtracts 90, so an angle of 0 is passed to SetAngle as -90.
			shape.SetAngle(shape.Angle - 90);
		}

		// do refresh
		_textControl.Shapes.DoLayoutRefresh(true, true, true, true);
	}
	
	// --------------------------------------------------
	private void ConfigureShapesRotation180()
	{
		_miShapesRotation180.Click += new RoutedEventHandler(
			_miShapesRotation180_Click);
				
		_miShapesRotation180.Header = _resources.GetString(
			"ITM_ROTATE_180");

		AddImage("shaperotate180", _miShapesRotation180);
	}

	// --------------------------------------------------
	void _miShapesRotation180_Click(object sender, System.EventArgs e)
	{
		foreach(Shape shape in _textControl.Selection.Shapes)
		{
			// Adds 180, so an angle of 270 is passed to SetAngle as 450.
			shape.SetAngle(shape.Angle + 180);
		}

		// do refresh
		_textControl.Shapes.DoLayoutRefresh(true, true, true, true);
	}
	
	// --------------------------------------------------
	private void ConfigureShapesMovable()
	{
		System.Windows.Data.Binding binding = new System.Windows.Data.Binding();

		// Same pattern as the flip items: MovableConverter derives IsChecked from Selection.Shapes
		// and also sets IsEnabled on this item and on fit-to-canvas.
		binding.Source = _textControl.Selection;
		binding.Path = new PropertyPath("Shapes");
		
		binding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
		binding.Converter = new MovableConverter(this);
		binding.Mode = BindingMode.OneWay;

		_miShapesMovable.SetBinding(
			System.Windows.Controls.MenuItem.IsCheckedProperty, binding);
		
		_miShapesMovable.Checked += new RoutedEventHandler(
			_miShapesMovable_Checked);
		_miShapesMovable.Unchecked += new RoutedEventHandler(
			_miShapesMovable_Checked);
		_miShapesMovable.IsCheckable = true;
		
		_miShapesMovable.Header = _resources.GetString(
			"ITM_MOVABLE");
	}

	// --------------------------------------------------
	void _miShapesMovable_Checked(object sender, System.EventArgs e)
	{
		// This handler tests IsEnabled but not SuppressEvents. SetMovable results are OR-ed, so a
		// true from any one shape triggers GoToShapeLocation. The layout refresh runs whether or
		// not anything moved.
		if(_miShapesMovable.IsEnabled)
		{
			bool bShapesMoved = false;
			foreach(Shape shape in _textControl.Selection.Shapes)
			{
				bShapesMoved |= shape.SetMovable(_miShapesMovable.IsChecked);
			}
				
			if(bShapesMoved)
			{
				_textControl.Selection.GoToShapeLocation();
			}

			_textControl.Shapes.DoLayoutRefresh(false, false, true, true);
		}
	}
		
	// --------------------------------------------------
	private void ConfigureShapesSizable()
	{
		System.Windows.Data.Binding binding = new System.Windows.Data.Binding();

		binding.Source = _textControl.Selection;
		binding.Path = new PropertyPath("Shapes");
		
		binding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
		binding.Converter = new SizableConverter(this);
		binding.Mode = BindingMode.OneWay;

		_miShapesSizable.SetBinding(
			System.Windows.Controls.MenuItem.IsCheckedProperty, binding);
		
		_miShapesSizable.Checked += new RoutedEventHandler(
			_miShapesSizable_Checked);
		_miShapesSizable.Unchecked += new RoutedEventHandler(
			_miShapesSizable_Checked);
		_miShapesSizable.IsCheckable = true;
		
		_miShapesSizable.Header = _resources.GetString(
			"ITM_SIZABLE");
	}

	// --------------------------------------------------
	void _miShapesSizable_Checked(object sender, System.EventArgs e)
	{
		// Sets Sizable on every selected shape, then also on the Shape returned by
		// Selection.CreateUndoState, before refreshing layout.
		if(!SuppressEvents && _miShapesSizable.IsEnabled)
		{
			bool bSelectedRefreshed = false;
			foreach(Shape shape in _textControl.Selection.Shapes)
			{
				bSelectedRefreshed |= shape.SetSizable(_miShapesSizable.IsChecked);
			}			

			Shape shapeObj = _textControl.Selection
				.CreateUndoState();
			shapeObj.SetSizable(_miShapesSizable.IsChecked);

			_textControl.Shapes.DoLayoutRefresh(false, true, true, true);
		}
	}
	
	// --------------------------------------------------
	private void ConfigureShapesAutoSize()
	{
		System.Windows.Data.Binding binding = new System.Windows.Data.Binding();

		binding.Source = _textControl.Selection;
		binding.Path = new PropertyPath("Shapes");
		
		binding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
		binding.Converter = new AutoSizeConverter(this);
		binding.Mode = BindingMode.OneWay;

		_miShapesAutoSize.SetBinding(
			System.Windows.Controls.MenuItem.IsCheckedProperty, binding);
		
		_miShapesAutoSize.Checked += new RoutedEventHandler(
			_miShapesAutoSize_Checked);
		_miShapesAutoSize.Unchecked += new RoutedEventHandler(
			_miShapesAutoSize_Checked);
		_miShapesAutoSize.IsCheckable = true;
				
		_miShapesAutoSize.Header = _resources.GetString(
			"ITM_SIZE_AUTOMATICALLY");
	}

	// --------------------------------------------------
	void _miShapesAutoSize_Checked(object sender, System.EventArgs e)
	{
		// Writes the check state to each selected shape's AutoSize; the setter's result is not
		// used.
		if(!SuppressEvents && _miShapesAutoSize.IsEnabled)
		{
			foreach(Shape shape in _textControl.Selection.Shapes)
			{
				shape.SetAutoSize(_miShapesAutoSize.IsChecked);
			}

			_textControl.Shapes.DoLayoutRefresh(false, true, true, true);
		}
	}

	// --------------------------------------------------
	private void ConfigureShapesFitToCanvas()
	{
		_miShapesFitToCanvas.Click += new RoutedEventHandler(
			_miShapesFitToCanvas_Click);
				
		_miShapesFitToCanvas.Header = _resources.GetString(
			"ITM_FIT_TO_CANVAS");

		AddImage("shape_fittocanvas", _miShapesFitToCanvas);
	}
		
	// --------------------------------------------------
	void _miShapesFitToCanvas_Click(object sender, System.EventArgs e)
	{
		// Fits each selected shape, refreshes, then disables the item. It is enabled again only
		// when OnOpened or a Movable, Sizable or AutoSize conversion finds the selection eligible.
		foreach(Shape shape in _textControl.Selection.Shapes)
		{
			shape.FitOnCanvas();
		}

		_textControl.Shapes.DoLayoutRefresh(false, true, true, true);

		_miShapesFitToCanvas.IsEnabled = false;
	}

	// --------------------------------------------------
	private void ConfigureShapesFormat()
	{
		_miShapesFormat.Click += new RoutedEventHandler(_miShapesFormat_Click);
				
		_miShapesFormat.Header = _resources.GetString(
			"ITM_FORMAT_SHAPES_DIALOG");

		AddImage("shape_format", _miShapesFormat);
	}
		
	// --------------------------------------------------
	void _miShapesFormat_Click(object sender, System.EventArgs e)
	{
		_textControl.ExecuteShapesEditor(true, 0);
	}
	
	// --------------------------------------------------
	private void ConfigureShapesSelectAll()
	{
		_miSelectAll.Click += new RoutedEventHandler(_miSelectAll_Click);
				
		_miSelectAll.Header = _resources.GetString(
			"ITM_SELECT_ALL");
		
		AddImage("shape_selectall", _miSelectAll);
	}

	// --------------------------------------------------
	void _miSelectAll_Click(object sender, System.EventArgs e)
	{
		_textControl.Shapes.SelectAll();
	}

	// --------------------------------------------------
	internal void ApplyMenuItems(bool bSelectedShapes)
	{
		// Clearing first detaches every current item, which lets a shared instance such as the
		// Paste item move between the two sets.
		Items.Clear();

		if(bSelectedShapes)
		{
			AddItems(_arItemsSelectedShapes);
		}
		else
		{
			AddItems(_arItemsStandard);
		}
	}

	// --------------------------------------------------
	private void AddItems(System.Windows.Controls.Control[] items)
	{
		foreach(System.Windows.Controls.Control item in items)
			Items.Add(item);
	}
	
	// --------------------------------------------------
	protected override void OnOpened(RoutedEventArgs e)
	{
		// Fit to canvas is enabled only when shapes are selected, IsCommonValueSelected(resizable)
		// is true and the first selected shape reports CanFitToCanvas; every other case disables
		// it. Because this runs on each opening, it replaces the disabled state left by an earlier
		// click.
		if(_textControl.Selection.Shapes.Length > 0)
		{
			if(_textControl.Selection.IsCommonValueSelected(
				Attribute.resizable))
			{
				_miShapesFitToCanvas.IsEnabled = 
					_textControl.Selection.Shapes[0].CanFitToCanvas;
			}
			else
			{
				_miShapesFitToCanvas.IsEnabled = false;
			}
		}
		else
		{
			_miShapesFitToCanvas.IsEnabled = false;
		}

		// The base call comes last, so handlers of the Opened event see the updated enabled state.
		base.OnOpened(e);
	}
	
	#endregion
	
	#region Accessors

	/// <summary>
	/// Gets or sets an array of menu items with items for selected shapes.
	/// </summary>
	public System.Windows.Controls.Control[] SelectedShapesMenuItems
	{
		// A replacement array takes effect on the next ApplyMenuItems call; Initialize overwrites
		// any array set before it runs.
		get{return _arItemsSelectedShapes;}
		set{_arItemsSelectedShapes = value;}
	}

	/// <summary>
	/// Gets or sets an array of standard menu items.
	/// </summary>
	public System.Windows.Controls.Control[] StandardMenuItems
	{
		get{return _arItemsStandard;}
		set{_arItemsStandard = value;}
	}

	#endregion

	#region Menuitem Set value converters

	/// <summary>
	/// Maps Selection.Shapes to IsChecked for the horizontal flip item. With an empty array it
	/// returns false and leaves IsEnabled unchanged.
	/// </summary>
	internal class FlipHorizontalConverter : System.Windows.Data.IValueConverter
	{
		ShapesContextMenu _menu;
		
		internal FlipHorizontalConverter(ShapesContextMenu menu)
		{
			_menu = menu;
		}

		#region IValueConverter Members

		public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			Shape[] items = (Shape[])value;

			bool isHorizontalFlipped = false;
			if(items.Length > 0)
			{
				// This assignment inside the condition both enables or disables the menu item and
				// decides whether the first shape is read.
				if((_menu._miShapesFlippedHorizontal.IsEnabled = 
					_menu._textControl.Selection.IsCommonValueSelected(
					Attribute.flippedhorizontally)))
				{
					isHorizontalFlipped = 
						((_menu._textControl.Selection.Shapes[0].Flip & 
						NorvoZo.Drawing.Flip.Horizontal) == 
						NorvoZo.Drawing.Flip.Horizontal);
				}
			}

			// This is false when nothing is selected or when
			// IsCommonValueSelected(flippedhorizontally) returned false.
			return isHorizontalFlipped;
		}

		/// <summary>
		/// Returns the value unchanged; the binding is OneWay, so WPF does not call this for it.
		/// </summary>
		public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			return value;
		}

		#endregion
	}

	/// <summary>
	/// Vertical counterpart of FlipHorizontalConverter, testing flippedvertically and the Vertical
	/// bit.
	/// </summary>
	internal class FlipVerticalConverter : System.Windows.Data.IValueConverter
	{
		ShapesContextMenu _menu;
		
		internal FlipVerticalConverter(ShapesContextMenu menu)
		{
			_menu = menu;
		}

		#region IValueConverter Members

		public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			Shape[] items = (Shape[])value;

			bool isVerticalFlipped = false;
			if(items.Length > 0)
			{
				if((_menu._miShapesFlippedVertical.IsEnabled = 
					_menu._textControl.Selection.IsCommonValueSelected(
					Attribute.flippedvertically)))
				{
					isVerticalFlipped = 
						((_menu._textControl.Selection.Shapes[0].Flip & 
						NorvoZo.Drawing.Flip.Vertical) == 
						NorvoZo.Drawing.Flip.Vertical);
				}
			}

			return isVerticalFlipped;
		}

		public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			return value;
		}

		#endregion
	}

	/// <summary>
	/// Works like the flip converters for the Movable item. For a non-empty selection it also sets
	/// fit-to-canvas enabled only if IsCommonValueSelected(resizable) and the first shape's
	/// CanFitToCanvas are both true.
	/// </summary>
	internal class MovableConverter : System.Windows.Data.IValueConverter
	{
		ShapesContextMenu _menu;
		
		internal MovableConverter(ShapesContextMenu menu)
		{
			_menu = menu;
		}

		#region IValueConverter Members

		public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			Shape[] items = (Shape[])value;

			bool ret = false;
			if(items.Length > 0)
			{
				if((_menu._miShapesMovable.IsEnabled = 
					_menu._textControl.Selection.IsCommonValueSelected(
					Attribute.movable)))
				{
					// The first shape's Movable flag stands for the selection, and it is read only
					// after the common-value check passes.
					ret = _menu._textControl.Selection.Shapes[0].Movable;
				}

				_menu._miShapesFitToCanvas.IsEnabled = 
					(_menu._textControl.Selection.IsCommonValueSelected(
					Attribute.resizable) &&
					_menu._textControl.Selection.Shapes[0].CanFitToCanvas);	
			}

			return ret;
		}

		public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			return value;
		}

		#endregion
	}

	/// <summary>
	/// Same structure as MovableConverter, driven by the sizable attribute and the first shape's
	/// Sizable flag, including the fit-to-canvas update.
	/// </summary>
	internal class SizableConverter : System.Windows.Data.IValueConverter
	{
		ShapesContextMenu _menu;
		
		internal SizableConverter(ShapesContextMenu menu)
		{
			_menu = menu;
		}

		#region IValueConverter Members

		public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			Shape[] items = (Shape[])value;

			bool ret = false;
			if(items.Length > 0)
			{
				if((_menu._miShapesSizable.IsEnabled = 
					_menu._textControl.Selection.IsCommonValueSelected(
					Attribute.sizable)))
				{
					ret = _menu._textControl.Selection.Shapes[0].Sizable;
				}

				_menu._miShapesFitToCanvas.IsEnabled = 
					(_menu._textControl.Selection.IsCommonValueSelected(
					Attribute.resizable) &&
					_menu._textControl.Selection.Shapes[0].CanFitToCanvas);	
			}

			return ret;
		}

		public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			return value;
		}

		#endregion
	}

	/// <summary>
	/// Same structure again, for the autosize attribute and the first shape's AutoSize flag, also
	/// updating fit-to-canvas.
	/// </summary>
	internal class AutoSizeConverter : System.Windows.Data.IValueConverter
	{
		ShapesContextMenu _menu;
		
		internal AutoSizeConverter(ShapesContextMenu menu)
		{
			_menu = menu;
		}

		#region IValueConverter Members

		public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			Shape[] items = (Shape[])value;

			bool ret = false;
			if(items.Length > 0)
			{
				if((_menu._miShapesAutoSize.IsEnabled = 
					_menu._textControl.Selection.IsCommonValueSelected(
					Attribute.autosize)))
				{
					ret = _menu._textControl.Selection.Shapes[0].AutoSize;
				}

				_menu._miShapesFitToCanvas.IsEnabled = 
					(_menu._textControl.Selection.IsCommonValueSelected(
					Attribute.resizable) &&
					_menu._textControl.Selection.Shapes[0].CanFitToCanvas);	
			}

			return ret;
		}

		public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			return value;
		}

		#endregion
	}

	#endregion
}

}
