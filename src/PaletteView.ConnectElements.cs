/*
 * Connects the palette view's code-behind to its layout and lets the view tell its bindings that
 * everything changed. ConnectElements looks up each named control by string with FindName, casts
 * it to the expected control type, stores it in a field, and attaches Loaded, TextChanged and
 * Click handlers to some of them. InvokeSetter and InvokeGetter both go through m_Handler, which
 * returns the view itself, to ExecutePropertyChangedEvent, which passes an empty property name to
 * NotifyPropertyChanged. Every field and handler assigned here depends on the string given to
 * FindName matching a name in the layout exactly, and on the cast matching that element's declared
 * type.
 */
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;

using AllplanWpfControls;

#region Property Change

namespace SpatialDimWpfDlg
{
	/// <summary>
	/// This class implements the notification of property change events
	/// </summary>
	public partial class PaletteView : WpfGuiHelpers.AllplanPaletteContentBase, INotifyPropertyChanged
	{   
		/// <summary>
		/// The suppression attribute affects only code-analysis output, not behaviour; the method
		/// itself just triggers one all-properties refresh through m_Handler.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		private void InvokeSetter()
		{
			// Going through m_Handler rather than calling NotifyPropertyChanged directly changes
			// nothing in effect, because m_Handler returns this, so the notification starts from
			// this same view instance.
			m_Handler.ExecutePropertyChangedEvent();
		}

		/// <summary>
		/// Does exactly what InvokeSetter does despite the name: it reads nothing and raises the
		/// same refresh, so calling either after changing view state has the same effect.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		private void InvokeGetter()
		{
			m_Handler.ExecutePropertyChangedEvent();
		}

		/// <summary>
		/// The view raises its own property-changed event; an empty name means every property.
		/// </summary>
		private PaletteView m_Handler { get { return this; } }

		/// <summary>
		/// The empty name is handed to NotifyPropertyChanged; under the WPF binding convention a
		/// single such call makes every binding on the source re-read its value, so one call covers
		/// several changed values, at the cost of refreshing all of them.
		/// </summary>
		private void ExecutePropertyChangedEvent() { NotifyPropertyChanged(""); }

		/// <summary>
		/// Looks up the named elements of the palette layout and attaches their event handlers
		/// </summary>
		private void ConnectElements()
		{
			// FindName searches this view's name scope, so it finds the layout's controls only
			// after the layout has been loaded into the view. A null result passes through the
			// explicit cast and is stored in the field, while an element of another type makes the
			// cast throw InvalidCastException at that line; any exception stops the method and
			// leaves every later field and handler unassigned.
			m_Grid = (Grid)FindName("m_Grid");
			m_Client = (DockPanel)FindName("m_Client");
			m_Dialogbar = (AllplanStandardDialogBar)FindName("m_Dialogbar");
			m_TabSetting = (TabControl)FindName("m_TabSetting");
			// Each of the three preview expanders holds one Image (m_Preview0, m_Preview1,
			// m_Preview2); this method attaches no handler to the expanders or the images.
			m_ExpanderPreview0 = (Expander)FindName("m_ExpanderPreview0");
			m_Preview0 = (Image)FindName("m_Preview0");

			// Rows in the position section follow one pattern: a check box whose name ends in
			// Mask, a label, then the value control, wrapped in a Grid where the row holds more
			// than one element, as in the flip and offset rows.
			m_ExpanderPosition = (Expander)FindName("m_ExpanderPosition");
			m_CheckDistanceMask = (AllplanCheckBox)FindName("m_CheckDistanceMask");
			m_LabelDistance = (AllplanLabel)FindName("m_LabelDistance");
			m_EditDistance = (AllplanEditBox)FindName("m_EditDistance");
			// Each numeric edit box gets two handlers, one on Loaded and one on TextChanged. The
			// Loaded subscription only fires if it is made before the box enters the loaded tree;
			// a box that is already loaded raises Loaded again only after being removed and added
			// back.
			m_EditDistance.Loaded += OnLoaded_EditDistance;
			// Subscribing with += adds one more delegate on each call, so running ConnectElements
			// a second time on the same view would make every handler attached in this method run
			// twice per event.
			m_EditDistance.TextChanged += OnChanged_EditDistance;
			m_CheckRotationMask = (AllplanCheckBox)FindName("m_CheckRotationMask");
			m_LabelRotation = (AllplanLabel)FindName("m_LabelRotation");
			m_EditRotation = (AllplanEditBox)FindName("m_EditRotation");
			m_EditRotation.Loaded += OnLoaded_EditRotation;
			m_EditRotation.TextChanged += OnChanged_EditRotation;
			m_CheckFlipHorizontalMask = (AllplanCheckBox)FindName("m_CheckFlipHorizontalMask");
			m_LabelFlipHorizontal = (AllplanLabel)FindName("m_LabelFlipHorizontal");
			m_GridFlipHorizontal = (Grid)FindName("m_GridFlipHorizontal");
			// The flip values use AllplanToggleButton rather than a check box, paired with their
			// own label inside m_GridFlipHorizontal; neither flip toggle gets a handler in this
			// method.
			m_CheckFlipHorizontal = (AllplanToggleButton)FindName("m_CheckFlipHorizontal");
			m_CheckLabelFlipHorizontal = (AllplanLabel)FindName("m_CheckLabelFlipHorizontal");
			m_CheckFlipVerticalMask = (AllplanCheckBox)FindName("m_CheckFlipVerticalMask");
			m_LabelFlipVertical = (AllplanLabel)FindName("m_LabelFlipVertical");
			m_GridFlipVertical = (Grid)FindName("m_GridFlipVertical");
			m_CheckFlipVertical = (AllplanToggleButton)FindName("m_CheckFlipVertical");
			m_CheckLabelFlipVertical = (AllplanLabel)FindName("m_CheckLabelFlipVertical");
			m_CheckOffsetXMask = (AllplanCheckBox)FindName("m_CheckOffsetXMask");
			m_LabelOffsetX = (AllplanLabel)FindName("m_LabelOffsetX");
			m_GridOffsetX = (Grid)FindName("m_GridOffsetX");
			m_CheckOffsetX = (AllplanCheckBox)FindName("m_CheckOffsetX");
			// Of all the check boxes assigned in this method, only m_CheckOffsetX, m_CheckOffsetY
			// and m_CheckOffsetZ get a Click handler; each offset row puts that check box next to
			// an edit box in its own grid.
			m_CheckOffsetX.Click += OnClicked_CheckOffsetX;
			m_EditOffsetX = (AllplanEditBox)FindName("m_EditOffsetX");
			m_EditOffsetX.Loaded += OnLoaded_EditOffsetX;
			m_EditOffsetX.TextChanged += OnChanged_EditOffsetX;
			m_CheckOffsetYMask = (AllplanCheckBox)FindName("m_CheckOffsetYMask");
			m_LabelOffsetY = (AllplanLabel)FindName("m_LabelOffsetY");
			m_GridOffsetY = (Grid)FindName("m_GridOffsetY");
			m_CheckOffsetY = (AllplanCheckBox)FindName("m_CheckOffsetY");
			m_CheckOffsetY.Click += OnClicked_CheckOffsetY;
			m_EditOffsetY = (AllplanEditBox)FindName("m_EditOffsetY");
			m_EditOffsetY.Loaded += OnLoaded_EditOffsetY;
			m_EditOffsetY.TextChanged += OnChanged_EditOffsetY;
			m_CheckOffsetZMask = (AllplanCheckBox)FindName("m_CheckOffsetZMask");
			m_LabelOffsetZ = (AllplanLabel)FindName("m_LabelOffsetZ");
			m_GridOffsetZ = (Grid)FindName("m_GridOffsetZ");
			m_CheckOffsetZ = (AllplanCheckBox)FindName("m_CheckOffsetZ");
			m_CheckOffsetZ.Click += OnClicked_CheckOffsetZ;
			m_EditOffsetZ = (AllplanEditBox)FindName("m_EditOffsetZ");
			m_EditOffsetZ.Loaded += OnLoaded_EditOffsetZ;
			m_EditOffsetZ.TextChanged += OnChanged_EditOffsetZ;

			// This section has a single combo row; like every combo box assigned in this method,
			// m_ComboRepDimType gets no event handler here.
			m_ExpanderRepDimTypes = (Expander)FindName("m_ExpanderRepDimTypes");
			m_CheckRepDimTypeMask = (AllplanCheckBox)FindName("m_CheckRepDimTypeMask");
			m_LabelRepDimType = (AllplanLabel)FindName("m_LabelRepDimType");
			m_ComboRepDimType = (AllplanComboBox)FindName("m_ComboRepDimType");

			// The dimension-line and extension-line sections have the same two rows: a line-type
			// combo with no handler and an offset edit box wired with both Loaded and TextChanged
			// handlers.
			m_ExpanderDimLine = (Expander)FindName("m_ExpanderDimLine");
			m_CheckDimLineTypeMask = (AllplanCheckBox)FindName("m_CheckDimLineTypeMask");
			m_LabelDimLineType = (AllplanLabel)FindName("m_LabelDimLineType");
			m_ComboDimLineType = (AllplanComboBox)FindName("m_ComboDimLineType");
			m_CheckDimLineOffsetMask = (AllplanCheckBox)FindName("m_CheckDimLineOffsetMask");
			m_LabelDimLineOffset = (AllplanLabel)FindName("m_LabelDimLineOffset");
			m_EditDimLineOffset = (AllplanEditBox)FindName("m_EditDimLineOffset");
			m_EditDimLineOffset.Loaded += OnLoaded_EditDimLineOffset;
			m_EditDimLineOffset.TextChanged += OnChanged_EditDimLineOffset;

			m_ExpanderExtLine = (Expander)FindName("m_ExpanderExtLine");
			m_CheckExtLineTypeMask = (AllplanCheckBox)FindName("m_CheckExtLineTypeMask");
			m_LabelExtLineType = (AllplanLabel)FindName("m_LabelExtLineType");
			m_ComboExtLineType = (AllplanComboBox)FindName("m_ComboExtLineType");
			m_CheckExtLineOffsetMask = (AllplanCheckBox)FindName("m_CheckExtLineOffsetMask");
			m_LabelExtLineOffset = (AllplanLabel)FindName("m_LabelExtLineOffset");
			m_EditExtLineOffset = (AllplanEditBox)FindName("m_EditExtLineOffset");
			m_EditExtLineOffset.Loaded += OnLoaded_EditExtLineOffset;
			m_EditExtLineOffset.TextChanged += OnChanged_EditExtLineOffset;

			// The symbol section mixes three control kinds: a plain check box with no handler, a
			// type combo, and a size edit box wired like the other numeric edits.
			m_ExpanderSymbol = (Expander)FindName("m_ExpanderSymbol");
			m_CheckUniformSymbolMask = (AllplanCheckBox)FindName("m_CheckUniformSymbolMask");
			m_LabelUniformSymbol = (AllplanLabel)FindName("m_LabelUniformSymbol");
			m_CheckUniformSymbol = (AllplanCheckBox)FindName("m_CheckUniformSymbol");
			m_CheckSymbolTypeMask = (AllplanCheckBox)FindName("m_CheckSymbolTypeMask");
			m_LabelSymbolType = (AllplanLabel)FindName("m_LabelSymbolType");
			m_ComboSymbolType = (AllplanComboBox)FindName("m_ComboSymbolType");
			m_CheckSymbolSizeMask = (AllplanCheckBox)FindName("m_CheckSymbolSizeMask");
			m_LabelSymbolSize = (AllplanLabel)FindName("m_LabelSymbolSize");
			m_EditSymbolSize = (AllplanEditBox)FindName("m_EditSymbolSize");
			m_EditSymbolSize.Loaded += OnLoaded_EditSymbolSize;
			m_EditSymbolSize.TextChanged += OnChanged_EditSymbolSize;

			m_ExpanderPreview1 = (Expander)FindName("m_ExpanderPreview1");
			m_Preview1 = (Image)FindName("m_Preview1");

			// In the text section only the height and offset edit boxes get Loaded handlers; the
			// additional-text edit and the three leading-text edits get a TextChanged handler
			// alone.
			m_ExpanderText = (Expander)FindName("m_ExpanderText");
			m_CheckTextFontMask = (AllplanCheckBox)FindName("m_CheckTextFontMask");
			m_LabelTextFont = (AllplanLabel)FindName("m_LabelTextFont");
			m_ComboTextFont = (AllplanComboBox)FindName("m_ComboTextFont");
			m_CheckTextHeightMask = (AllplanCheckBox)FindName("m_CheckTextHeightMask");
			m_LabelTextHeight = (AllplanLabel)FindName("m_LabelTextHeight");
			m_EditTextHeight = (AllplanEditBox)FindName("m_EditTextHeight");
			m_EditTextHeight.Loaded += OnLoaded_EditTextHeight;
			m_EditTextHeight.TextChanged += OnChanged_EditTextHeight;
			m_CheckTextOffsetMask = (AllplanCheckBox)FindName("m_CheckTextOffsetMask");
			m_LabelTextOffset = (AllplanLabel)FindName("m_LabelTextOffset");
			m_EditTextOffset = (AllplanEditBox)FindName("m_EditTextOffset");
			m_EditTextOffset.Loaded += OnLoaded_EditTextOffset;
			m_EditTextOffset.TextChanged += OnChanged_EditTextOffset;
			m_CheckAdditionalTextMask = (AllplanCheckBox)FindName("m_CheckAdditionalTextMask");
			m_LabelAdditionalText = (AllplanLabel)FindName("m_LabelAdditionalText");
			m_EditAdditionalText = (AllplanEditBox)FindName("m_EditAdditionalText");
			// No Loaded handler is attached to this free-text edit box, unlike the numeric edits
			// above; only its text changes are observed.
			m_EditAdditionalText.TextChanged += OnChanged_EditAdditionalText;
			// The X, Y and plain dimension-text rows each put a check box and a leading-text edit
			// in one grid; the check boxes get no handler here, only the edit boxes do.
			m_CheckDimXTextMask = (AllplanCheckBox)FindName("m_CheckDimXTextMask");
			m_LabelDimXText = (AllplanLabel)FindName("m_LabelDimXText");
			m_GridDimXText = (Grid)FindName("m_GridDimXText");
			m_CheckDimXText = (AllplanCheckBox)FindName("m_CheckDimXText");
			m_EditLeadingXText = (AllplanEditBox)FindName("m_EditLeadingXText");
			m_EditLeadingXText.TextChanged += OnChanged_EditLeadingXText;
			m_CheckDimYTextMask = (AllplanCheckBox)FindName("m_CheckDimYTextMask");
			m_LabelDimYText = (AllplanLabel)FindName("m_LabelDimYText");
			m_GridDimYText = (Grid)FindName("m_GridDimYText");
			m_CheckDimYText = (AllplanCheckBox)FindName("m_CheckDimYText");
			m_EditLeadingYText = (AllplanEditBox)FindName("m_EditLeadingYText");
			m_EditLeadingYText.TextChanged += OnChanged_EditLeadingYText;
			m_CheckDimTextMask = (AllplanCheckBox)FindName("m_CheckDimTextMask");
			m_LabelDimText = (AllplanLabel)FindName("m_LabelDimText");
			m_GridDimText = (Grid)FindName("m_GridDimText");
			m_CheckDimText = (AllplanCheckBox)FindName("m_CheckDimText");
			m_EditLeadingText = (AllplanEditBox)FindName("m_EditLeadingText");
			m_EditLeadingText.TextChanged += OnChanged_EditLeadingText;

			// The dimension-text section covers the unit combo, the round-off grid, fractions,
			// decimals, three plain check-box rows and the trailing text.
			m_ExpanderDimText = (Expander)FindName("m_ExpanderDimText");
			m_CheckUnitTypeMask = (AllplanCheckBox)FindName("m_CheckUnitTypeMask");
			m_LabelDimTextUnit = (AllplanLabel)FindName("m_LabelDimTextUnit");
			m_ComboUnitType = (AllplanComboBox)FindName("m_ComboUnitType");
			m_CheckRoundOffMask = (AllplanCheckBox)FindName("m_CheckRoundOffMask");
			m_LabelRoundOff = (AllplanLabel)FindName("m_LabelRoundOff");
			// m_GridRoundOff holds four edit boxes, the Lin, Deg and Gon ones and an unsuffixed
			// one, in a single row behind one Mask check box and one label; each of the four gets
			// its own Loaded handler.
			m_GridRoundOff = (Grid)FindName("m_GridRoundOff");
			m_EditRoundOffLin = (AllplanEditBox)FindName("m_EditRoundOffLin");
			m_EditRoundOffLin.Loaded += OnLoaded_EditRoundOffLin;
			m_EditRoundOffLin.TextChanged += OnChanged_EditRoundOff;
			m_EditRoundOffDeg = (AllplanEditBox)FindName("m_EditRoundOffDeg");
			m_EditRoundOffDeg.Loaded += OnLoaded_EditRoundOffDeg;
			m_EditRoundOffDeg.TextChanged += OnChanged_EditRoundOffDeg;
			m_EditRoundOffGon = (AllplanEditBox)FindName("m_EditRoundOffGon");
			m_EditRoundOffGon.Loaded += OnLoaded_EditRoundOffGon;
			m_EditRoundOffGon.TextChanged += OnChanged_EditRoundOffGon;
			m_EditRoundOff = (AllplanEditBox)FindName("m_EditRoundOff");
			m_EditRoundOff.Loaded += OnLoaded_EditRoundOff;
			m_EditRoundOff.TextChanged += OnChanged_EditRoundOff;
			m_CheckFractionsMask = (AllplanCheckBox)FindName("m_CheckFractionsMask");
			m_LabelFractions = (AllplanLabel)FindName("m_LabelFractions");
			// Fractions and decimals follow the numeric edit pattern, with both a Loaded and a
			// TextChanged handler each.
			m_EditFractions = (AllplanEditBox)FindName("m_EditFractions");
			m_EditFractions.Loaded += OnLoaded_EditFractions;
			m_EditFractions.TextChanged += OnChanged_EditFractions;
			m_CheckDecimalsMask = (AllplanCheckBox)FindName("m_CheckDecimalsMask");
			m_LabelDecimals = (AllplanLabel)FindName("m_LabelDecimals");
			m_EditDecimals = (AllplanEditBox)FindName("m_EditDecimals");
			m_EditDecimals.Loaded += OnLoaded_EditDecimals;
			m_EditDecimals.TextChanged += OnChanged_EditDecimals;
			// Exponent, positive sign and extend-null are plain check-box rows; neither the Mask
			// check box nor the value check box of these rows gets a handler in this method.
			m_CheckExponentMask = (AllplanCheckBox)FindName("m_CheckExponentMask");
			m_LabelExponent = (AllplanLabel)FindName("m_LabelExponent");
			m_CheckExponent = (AllplanCheckBox)FindName("m_CheckExponent");
			m_CheckPositiveSignMask = (AllplanCheckBox)FindName("m_CheckPositiveSignMask");
			m_LabelPositiveSign = (AllplanLabel)FindName("m_LabelPositiveSign");
			m_CheckPositiveSign = (AllplanCheckBox)FindName("m_CheckPositiveSign");
			m_CheckExtendNullMask = (AllplanCheckBox)FindName("m_CheckExtendNullMask");
			m_LabelExtendNull = (AllplanLabel)FindName("m_LabelExtendNull");
			m_CheckExtendNull = (AllplanCheckBox)FindName("m_CheckExtendNull");
			m_CheckTrailingTextMask = (AllplanCheckBox)FindName("m_CheckTrailingTextMask");
			m_LabelTrailingText = (AllplanLabel)FindName("m_LabelTrailingText");
			m_EditTrailingText = (AllplanEditBox)FindName("m_EditTrailingText");
			// The trailing-text edit, like the other free-text edits in this method, gets only a
			// TextChanged handler and no Loaded handler.
			m_EditTrailingText.TextChanged += OnChanged_EditTrailingText;

			m_ExpanderPreview2 = (Expander)FindName("m_ExpanderPreview2");
			m_Preview2 = (Image)FindName("m_Preview2");

			// The uniform-representation section is one check-box row; neither of its check boxes
			// gets a handler here.
			m_ExpanderUniRep = (Expander)FindName("m_ExpanderUniRep");
			m_CheckUniformRepMask = (AllplanCheckBox)FindName("m_CheckUniformRepMask");
			m_LabelUniformRep = (AllplanLabel)FindName("m_LabelUniformRep");
			m_CheckUniformRep = (AllplanCheckBox)FindName("m_CheckUniformRep");

			// Each of the five representation sections from here to the end (standard, text,
			// symbol, dimension line, extension line) has the same rows in the same order: a layer
			// combo; colour, pen and stroke rows, each with a ByLayer check box next to a colour,
			// line-thickness or line-type combo inside a grid; and a surface row with two buttons.
			m_ExpanderStdRep = (Expander)FindName("m_ExpanderStdRep");
			m_CheckStdLayerMask = (AllplanCheckBox)FindName("m_CheckStdLayerMask");
			m_LabelStdLayer = (AllplanLabel)FindName("m_LabelStdLayer");
			m_ComboStdLayer = (AllplanComboBox)FindName("m_ComboStdLayer");
			m_CheckStdColorMask = (AllplanCheckBox)FindName("m_CheckStdColorMask");
			m_LabelStdColor = (AllplanLabel)FindName("m_LabelStdColor");
			m_GridStdColor = (Grid)FindName("m_GridStdColor");
			// The ByLayer check boxes get no handler here, so nothing in this method links them to
			// the combo box beside them.
			m_CheckStdColorByLayer = (AllplanCheckBox)FindName("m_CheckStdColorByLayer");
			m_ComboStdColor = (AllplanColorComboBox)FindName("m_ComboStdColor");
			m_CheckStdPenMask = (AllplanCheckBox)FindName("m_CheckStdPenMask");
			m_LabelStdPen = (AllplanLabel)FindName("m_LabelStdPen");
			m_GridStdPen = (Grid)FindName("m_GridStdPen");
			m_CheckStdPenByLayer = (AllplanCheckBox)FindName("m_CheckStdPenByLayer");
			m_ComboStdPen = (AllplanLineThicknessComboBox)FindName("m_ComboStdPen");
			m_CheckStdStrokeMask = (AllplanCheckBox)FindName("m_CheckStdStrokeMask");
			m_LabelStdStroke = (AllplanLabel)FindName("m_LabelStdStroke");
			m_GridStdStroke = (Grid)FindName("m_GridStdStroke");
			m_CheckStdStrokeByLayer = (AllplanCheckBox)FindName("m_CheckStdStrokeByLayer");
			m_ComboStdStroke = (AllplanLineTypeComboBox)FindName("m_ComboStdStroke");
			m_CheckStdSurfaceMask = (AllplanCheckBox)FindName("m_CheckStdSurfaceMask");
			m_LabelStdSurface = (AllplanLabel)FindName("m_LabelStdSurface");
			m_GridStdSurface = (Grid)FindName("m_GridStdSurface");
			// The surface row has no combo; its two buttons are the only controls in the five
			// representation sections that get handlers, one surface and one surface-off Click
			// handler per section, five pairs in all.
			m_ButtonStdSurface = (AllplanButton)FindName("m_ButtonStdSurface");
			m_ButtonStdSurface.Click += OnClicked_ButtonStdSurface;
			m_ButtonStdSurfaceOff = (AllplanButton)FindName("m_ButtonStdSurfaceOff");
			m_ButtonStdSurfaceOff.Click += OnClicked_ButtonStdSurfaceOff;

			// Same rows as the standard section, with Text-prefixed names and the text surface
			// handlers.
			m_ExpanderTextRep = (Expander)FindName("m_ExpanderTextRep");
			m_CheckTextLayerMask = (AllplanCheckBox)FindName("m_CheckTextLayerMask");
			m_LabelTextLayer = (AllplanLabel)FindName("m_LabelTextLayer");
			m_ComboTextLayer = (AllplanComboBox)FindName("m_ComboTextLayer");
			m_CheckTextColorMask = (AllplanCheckBox)FindName("m_CheckTextColorMask");
			m_LabelTextColor = (AllplanLabel)FindName("m_LabelTextColor");
			m_GridTextColor = (Grid)FindName("m_GridTextColor");
			m_CheckTextColorByLayer = (AllplanCheckBox)FindName("m_CheckTextColorByLayer");
			m_ComboTextColor = (AllplanColorComboBox)FindName("m_ComboTextColor");
			m_CheckTextPenMask = (AllplanCheckBox)FindName("m_CheckTextPenMask");
			m_LabelTextPen = (AllplanLabel)FindName("m_LabelTextPen");
			m_GridTextPen = (Grid)FindName("m_GridTextPen");
			m_CheckTextPenByLayer = (AllplanCheckBox)FindName("m_CheckTextPenByLayer");
			m_ComboTextPen = (AllplanLineThicknessComboBox)FindName("m_ComboTextPen");
			m_CheckTextStrokeMask = (AllplanCheckBox)FindName("m_CheckTextStrokeMask");
			m_LabelTextStroke = (AllplanLabel)FindName("m_LabelTextStroke");
			m_GridTextStroke = (Grid)FindName("m_GridTextStroke");
			m_CheckTextStrokeByLayer = (AllplanCheckBox)FindName("m_CheckTextStrokeByLayer");
			m_ComboTextStroke = (AllplanLineTypeComboBox)FindName("m_ComboTextStroke");
			m_CheckTextSurfaceMask = (AllplanCheckBox)FindName("m_CheckTextSurfaceMask");
			m_LabelTextSurface = (AllplanLabel)FindName("m_LabelTextSurface");
			m_GridTextSurface = (Grid)FindName("m_GridTextSurface");
			m_ButtonTextSurface = (AllplanButton)FindName("m_ButtonTextSurface");
			m_ButtonTextSurface.Click += OnClicked_ButtonTextSurface;
			m_ButtonTextSurfaceOff = (AllplanButton)FindName("m_ButtonTextSurfaceOff");
			m_ButtonTextSurfaceOff.Click += OnClicked_ButtonTextSurfaceOff;

			// Same rows as the standard section, with Symbol-prefixed names and the symbol surface
			// handlers.
			m_ExpanderSymbolRep = (Expander)FindName("m_ExpanderSymbolRep");
			m_CheckSymbolLayerMask = (AllplanCheckBox)FindName("m_CheckSymbolLayerMask");
			m_LabelSymbolLayer = (AllplanLabel)FindName("m_LabelSymbolLayer");
			m_ComboSymbolLayer = (AllplanComboBox)FindName("m_ComboSymbolLayer");
			m_CheckSymbolColorMask = (AllplanCheckBox)FindName("m_CheckSymbolColorMask");
			m_LabelSymbolColor = (AllplanLabel)FindName("m_LabelSymbolColor");
			m_GridSymbolColor = (Grid)FindName("m_GridSymbolColor");
			m_CheckSymbolColorByLayer = (AllplanCheckBox)FindName("m_CheckSymbolColorByLayer");
			m_ComboSymbolColor = (AllplanColorComboBox)FindName("m_ComboSymbolColor");
			m_CheckSymbolPenMask = (AllplanCheckBox)FindName("m_CheckSymbolPenMask");
			m_LabelSymbolPen = (AllplanLabel)FindName("m_LabelSymbolPen");
			m_GridSymbolPen = (Grid)FindName("m_GridSymbolPen");
			m_CheckSymbolPenByLayer = (AllplanCheckBox)FindName("m_CheckSymbolPenByLayer");
			m_ComboSymbolPen = (AllplanLineThicknessComboBox)FindName("m_ComboSymbolPen");
			m_CheckSymbolStrokeMask = (AllplanCheckBox)FindName("m_CheckSymbolStrokeMask");
			m_LabelSymbolStroke = (AllplanLabel)FindName("m_LabelSymbolStroke");
			m_GridSymbolStroke = (Grid)FindName("m_GridSymbolStroke");
			m_CheckSymbolStrokeByLayer = (AllplanCheckBox)FindName("m_CheckSymbolStrokeByLayer");
			m_ComboSymbolStroke = (AllplanLineTypeComboBox)FindName("m_ComboSymbolStroke");
			m_CheckSymbolSurfaceMask = (AllplanCheckBox)FindName("m_CheckSymbolSurfaceMask");
			m_LabelSymbolSurface = (AllplanLabel)FindName("m_LabelSymbolSurface");
			m_GridSymbolSurface = (Grid)FindName("m_GridSymbolSurface");
			m_ButtonSymbolSurface = (AllplanButton)FindName("m_ButtonSymbolSurface");
			m_ButtonSymbolSurface.Click += OnClicked_ButtonSymbolSurface;
			m_ButtonSymbolSurfaceOff = (AllplanButton)FindName("m_ButtonSymbolSurfaceOff");
			m_ButtonSymbolSurfaceOff.Click += OnClicked_ButtonSymbolSurfaceOff;

			// Same rows as the standard section, with DimLine-prefixed names; these are distinct
			// from the DimLine controls of the earlier dimension-line section, which hold the line
			// type and offset.
			m_ExpanderDimLineRep = (Expander)FindName("m_ExpanderDimLineRep");
			m_CheckDimLineLayerMask = (AllplanCheckBox)FindName("m_CheckDimLineLayerMask");
			m_LabelDimLineLayer = (AllplanLabel)FindName("m_LabelDimLineLayer");
			m_ComboDimLineLayer = (AllplanComboBox)FindName("m_ComboDimLineLayer");
			m_CheckDimLineColorMask = (AllplanCheckBox)FindName("m_CheckDimLineColorMask");
			m_LabelDimLineColor = (AllplanLabel)FindName("m_LabelDimLineColor");
			m_GridDimLineColor = (Grid)FindName("m_GridDimLineColor");
			m_CheckDimLineColorByLayer = (AllplanCheckBox)FindName("m_CheckDimLineColorByLayer");
			m_ComboDimLineColor = (AllplanColorComboBox)FindName("m_ComboDimLineColor");
			m_CheckDimLinePenMask = (AllplanCheckBox)FindName("m_CheckDimLinePenMask");
			m_LabelDimLinePen = (AllplanLabel)FindName("m_LabelDimLinePen");
			m_GridDimLinePen = (Grid)FindName("m_GridDimLinePen");
			m_CheckDimLinePenByLayer = (AllplanCheckBox)FindName("m_CheckDimLinePenByLayer");
			m_ComboDimLinePen = (AllplanLineThicknessComboBox)FindName("m_ComboDimLinePen");
			m_CheckDimLineStrokeMask = (AllplanCheckBox)FindName("m_CheckDimLineStrokeMask");
			m_LabelDimLineStroke = (AllplanLabel)FindName("m_LabelDimLineStroke");
			m_GridDimLineStroke = (Grid)FindName("m_GridDimLineStroke");
			m_CheckDimLineStrokeByLayer = (AllplanCheckBox)FindName("m_CheckDimLineStrokeByLayer");
			m_ComboDimLineStroke = (AllplanLineTypeComboBox)FindName("m_ComboDimLineStroke");
			m_CheckDimLineSurfaceMask = (AllplanCheckBox)FindName("m_CheckDimLineSurfaceMask");
			m_LabelDimLineSurface = (AllplanLabel)FindName("m_LabelDimLineSurface");
			m_GridDimLineSurface = (Grid)FindName("m_GridDimLineSurface");
			m_ButtonDimLineSurface = (AllplanButton)FindName("m_ButtonDimLineSurface");
			m_ButtonDimLineSurface.Click += OnClicked_ButtonDimLineSurface;
			m_ButtonDimLineSurfaceOff = (AllplanButton)FindName("m_ButtonDimLineSurfaceOff");
			m_ButtonDimLineSurfaceOff.Click += OnClicked_ButtonDimLineSurfaceOff;

			// Same rows as the standard section, with ExtLine-prefixed names, again separate from
			// the extension-line type and offset controls assigned earlier.
			m_ExpanderExtLineRep = (Expander)FindName("m_ExpanderExtLineRep");
			m_CheckExtLineLayerMask = (AllplanCheckBox)FindName("m_CheckExtLineLayerMask");
			m_LabelExtLineLayer = (AllplanLabel)FindName("m_LabelExtLineLayer");
			m_ComboExtLineLayer = (AllplanComboBox)FindName("m_ComboExtLineLayer");
			m_CheckExtLineColorMask = (AllplanCheckBox)FindName("m_CheckExtLineColorMask");
			m_LabelExtLineColor = (AllplanLabel)FindName("m_LabelExtLineColor");
			m_GridExtLineColor = (Grid)FindName("m_GridExtLineColor");
			m_CheckExtLineColorByLayer = (AllplanCheckBox)FindName("m_CheckExtLineColorByLayer");
			m_ComboExtLineColor = (AllplanColorComboBox)FindName("m_ComboExtLineColor");
			m_CheckExtLinePenMask = (AllplanCheckBox)FindName("m_CheckExtLinePenMask");
			m_LabelExtLinePen = (AllplanLabel)FindName("m_LabelExtLinePen");
			m_GridExtLinePen = (Grid)FindName("m_GridExtLinePen");
			m_CheckExtLinePenByLayer = (AllplanCheckBox)FindName("m_CheckExtLinePenByLayer");
			m_ComboExtLinePen = (AllplanLineThicknessComboBox)FindName("m_ComboExtLinePen");
			m_CheckExtLineStrokeMask = (AllplanCheckBox)FindName("m_CheckExtLineStrokeMask");
			m_LabelExtLineStroke = (AllplanLabel)FindName("m_LabelExtLineStroke");
			m_GridExtLineStroke = (Grid)FindName("m_GridExtLineStroke");
			m_CheckExtLineStrokeByLayer = (AllplanCheckBox)FindName("m_CheckExtLineStrokeByLayer");
			m_ComboExtLineStroke = (AllplanLineTypeComboBox)FindName("m_ComboExtLineStroke");
			m_CheckExtLineSurfaceMask = (AllplanCheckBox)FindName("m_CheckExtLineSurfaceMask");
			m_LabelExtLineSurface = (AllplanLabel)FindName("m_LabelExtLineSurface");
			m_GridExtLineSurface = (Grid)FindName("m_GridExtLineSurface");
			m_ButtonExtLineSurface = (AllplanButton)FindName("m_ButtonExtLineSurface");
			m_ButtonExtLineSurface.Click += OnClicked_ButtonExtLineSurface;
			m_ButtonExtLineSurfaceOff = (AllplanButton)FindName("m_ButtonExtLineSurfaceOff");
			// Last subscription in the method; if FindName returned null for any control that gets
			// a handler, the += on that null field throws NullReferenceException and the method
			// never reaches this line.
			m_ButtonExtLineSurfaceOff.Click += OnClicked_ButtonExtLineSurfaceOff;
		}
	}
}
#endregion
