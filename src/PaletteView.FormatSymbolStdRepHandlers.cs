/*
 * Event handlers for the palette's number format, symbol and representation controls write each
 * user change into m_DialogData. The change goes either into the value set m_DimData or into the
 * mask set m_DimDataMask, and is then passed on with UpdateDialogData, which takes a section code.
 * Every handler first checks bHandleEvents, and the checkbox, combo and button handlers clear it
 * while they write data and refresh controls. Control events raised during that work are therefore
 * ignored. Checkbox, combo and button changes are applied at once through Apply with the same
 * section code given to UpdateDialogData. Text edits only set bChanged and enable the Apply
 * button.
 */
using System;
using System.Linq;
using System.ComponentModel;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using AllplanWpfControls;
using WpfGuiHelpers;

namespace SpatialDimWpfDlg
	{
	public partial class PaletteView : AllplanPaletteContentBase, INotifyPropertyChanged
		{
		// constants
		private const int				STD_SURFACE				= 1;
		/// <summary>
		/// Section codes given both to UpdateDialogData and to Apply to name the part of the dialog
		/// data that changed. STD_REP and DIM_LINE_REP share the value 2, so both calls receive the
		/// same number for either representation.
		/// </summary>
		private const int				DIM_DATA				= 32;
		private const int				DIM_DATA_MASK			= 16;
		private const int				STD_REP					= 2;
		private const int				DIM_LINE_REP			= 2;
		private const int				SYMBOL					= 8;
		private const int				SURFACE_REP				= 30;
		/// <summary>
		/// Marker stored in a color, pen or stroke field in place of a real number when its
		/// by-layer checkbox is ticked; the by-layer handlers read their current state by comparing
		/// the field with it.
		/// </summary>
		private const int				ATTRIB_BY_LAYER			= -2;


		#region Round Off

		/// <summary>
		/// Converts the typed angle from degrees to radians before storing, e.g. 90 gives 90 / 180
		/// * π ≈ 1.5708. Unlike the checkbox handlers it does not call Apply; it marks the dialog
		/// changed and enables the Apply button, so the value reaches Apply only when the user
		/// presses it.
		/// </summary>
		private void OnChanged_EditRoundOffDeg(object sender, System.Windows.Controls.TextChangedEventArgs e)
			{
			// bHandleEvents is false while other handlers refresh controls, so a text change
			// raised by such a refresh returns here without touching the data.
			if (bHandleEvents == false)
				return;

			AllplanEditBox edit_box = sender as AllplanEditBox;
			// An empty box stores nothing, so the round-off keeps its last value while the user
			// clears the text to retype it.
			if (edit_box.Text == "")
				return;
			double fDeg = edit_box.GetDoubleValue();
			double fRad = fDeg / 180 * System.Math.PI;
			m_DialogData.m_DimData.m_dRoundOff = fRad;

			UpdateDialogData(DIM_DATA);
			bChanged = true;
			EnableApplyButton(true);
			}

		/// <summary>
		/// Same flow as the degree box but divides by 200, since a full turn is 400 gon: 100 gon
		/// gives 100 / 200 * π = π/2 ≈ 1.5708, the same radians as 90 degrees. Both boxes write the
		/// one field m_dRoundOff.
		/// </summary>
		private void OnChanged_EditRoundOffGon(object sender, System.Windows.Controls.TextChangedEventArgs e)
			{
			if (bHandleEvents == false)
				return;

			AllplanEditBox edit_box = sender as AllplanEditBox;
			if (edit_box.Text == "")
				return;
			double fGon = edit_box.GetDoubleValue();
			double fRad = fGon / 200 * System.Math.PI;
			m_DialogData.m_DimData.m_dRoundOff = fRad;

			UpdateDialogData(DIM_DATA);
			bChanged = true;
			EnableApplyButton(true);
			}

		#endregion


		#region Fractions

		/// <summary>
		/// Pattern shared by the mask checkboxes below: the new tick state is compared with the
		/// stored mask flag and the handler returns when they match, so an event that reports the
		/// stored state again changes nothing. Otherwise the flag is written to m_DimDataMask, the
		/// checkbox is refreshed from it, and the change is sent and applied at once.
		/// </summary>
		private void OnClicked_CheckFractionsMask(object sender, System.Windows.RoutedEventArgs e)
			{
			if (bHandleEvents == false)
				return;

			CheckBox button = sender as CheckBox;
			if (button == null)
				return;

			bool bNewChecked = (bool) button.IsChecked;
			bool bOldChecked = m_DialogData.m_DimDataMask.m_bFractionsMask;
			if (bNewChecked == bOldChecked)
				return;

			// Events stay off from here until Apply has returned, so control events raised by the
			// refresh call or by Apply are ignored instead of re-entering these handlers.
			bHandleEvents = false;

			m_DialogData.m_DimDataMask.m_bFractionsMask = bNewChecked;

			UpdateFractionsMaskCheck();
			UpdateDialogData(DIM_DATA_MASK);
			bChanged = true;

			Apply(DIM_DATA_MASK);
			bHandleEvents = true;
			}

		/// <summary>
		/// Stores the typed fraction count and keeps m_nDecimals no larger than m_nFractions after
		/// the edit. For example, with decimals at 3, typing 2 here lowers decimals to 2 and
		/// refreshes the decimals box.
		/// </summary>
		private void OnChanged_EditFractions(object sender, System.Windows.Controls.TextChangedEventArgs e)
			{
			if (bHandleEvents == false)
				return;

			AllplanEditBox edit_box = sender as AllplanEditBox;
			if (edit_box.Text == "")
				return;
			int n = edit_box.GetIntValue();

			m_DialogData.m_DimData.m_nFractions = n;
			// Only a lowered fraction count can break the rule, so the decimals box is refreshed
			// only in that case.
			if (m_DialogData.m_DimData.m_nFractions < m_DialogData.m_DimData.m_nDecimals)
				{
				m_DialogData.m_DimData.m_nDecimals = m_DialogData.m_DimData.m_nFractions;
				UpdateDecimalsEdit();
				}

			UpdateDialogData(DIM_DATA);
			bChanged = true;
			EnableApplyButton(true);
			}

		#endregion


		#region Decimals

		/// <summary>
		/// Same mask flow as the fractions mask, on the decimals flag.
		/// </summary>
		private void OnClicked_CheckDecimalsMask(object sender, System.Windows.RoutedEventArgs e)
			{
			if (bHandleEvents == false)
				return;

			CheckBox button = sender as CheckBox;
			if (button == null)
				return;

			bool bNewChecked = (bool) button.IsChecked;
			bool bOldChecked = m_DialogData.m_DimDataMask.m_bDecimalsMask;
			if (bNewChecked == bOldChecked)
				return;

			bHandleEvents = false;

			m_DialogData.m_DimDataMask.m_bDecimalsMask = bNewChecked;

			UpdateDecimalsMaskCheck();
			UpdateDialogData(DIM_DATA_MASK);
			bChanged = true;

			Apply(DIM_DATA_MASK);
			bHandleEvents = true;
			}

		/// <summary>
		/// Mirror of the fractions edit: with fractions at 2, typing 4 here raises fractions to 4
		/// and refreshes that box, so the pair still has decimals no larger than fractions.
		/// </summary>
		private void OnChanged_EditDecimals(object sender, System.Windows.Controls.TextChangedEventArgs e)
			{
			if (bHandleEvents == false)
				return;

			AllplanEditBox edit_box = sender as AllplanEditBox;
			if (edit_box.Text == "")
				return;
			int n = edit_box.GetIntValue();

			m_DialogData.m_DimData.m_nDecimals = n;
			if (m_DialogData.m_DimData.m_nDecimals > m_DialogData.m_DimData.m_nFractions)
				{
				m_DialogData.m_DimData.m_nFractions = m_DialogData.m_DimData.m_nDecimals;
				UpdateFractionsEdit();
				}

			UpdateDialogData(DIM_DATA);
			bChanged = true;
			EnableApplyButton(true);
			}

		#endregion


		#region Exponent

		/// <summary>
		/// Same mask flow, on the exponent mask flag, applied with DIM_DATA_MASK.
		/// </summary>
		private void OnClicked_CheckExponentMask(object sender, System.Windows.RoutedEventArgs e)
			{
			if (bHandleEvents == false)
				return;

			CheckBox button = sender as CheckBox;
			if (button == null)
				return;

			bool bNewChecked = (bool) button.IsChecked;
			bool bOldChecked = m_DialogData.m_DimDataMask.m_bExponentMask;
			if (bNewChecked == bOldChecked)
				return;

			bHandleEvents = false;

			m_DialogData.m_DimDataMask.m_bExponentMask = bNewChecked;

			UpdateExponentMaskCheck();
			UpdateDialogData(DIM_DATA_MASK);
			bChanged = true;

			Apply(DIM_DATA_MASK);
			bHandleEvents = true;
			}

		/// <summary>
		/// Value checkboxes like this one write into m_DimData rather than the mask and are sent
		/// and applied with DIM_DATA. Unlike the mask handlers, they call no refresh for the ticked
		/// box afterward.
		/// </summary>
		private void OnClicked_CheckExponent(object sender, System.Windows.RoutedEventArgs e)
			{
			if (bHandleEvents == false)
				return;

			CheckBox button = sender as CheckBox;
			if (button == null)
				return;

			bool bNewChecked = (bool) button.IsChecked;
			bool bOldChecked = m_DialogData.m_DimData.m_bExponent;
			if (bNewChecked == bOldChecked)
				return;

			bHandleEvents = false;

			m_DialogData.m_DimData.m_bExponent = bNewChecked;

			UpdateDialogData(DIM_DATA);
			bChanged = true;

			Apply(DIM_DATA);
			bHandleEvents = true;
			}

		#endregion


		#region Positive Sign

		/// <summary>
		/// Same mask flow, on the positive-sign mask flag.
		/// </summary>
		private void OnClicked_CheckPositiveSignMask(object sender, System.Windows.RoutedEventArgs e)
			{
			if (bHandleEvents == false)
				return;

			CheckBox button = sender as CheckBox;
			if (button == null)
				return;

			bool bNewChecked = (bool) button.IsChecked;
			bool bOldChecked = m_DialogData.m_DimDataMask.m_bPositiveSignMask;
			if (bNewChecked == bOldChecked)
				return;

			bHandleEvents = false;

			m_DialogData.m_DimDataMask.m_bPositiveSignMask = bNewChecked;

			UpdatePositiveSignMaskCheck();
			UpdateDialogData(DIM_DATA_MASK);
			bChanged = true;

			Apply(DIM_DATA_MASK);
			bHandleEvents = true;
			}

		/// <summary>
		/// Same value-checkbox flow as the exponent box, storing the positive-sign setting.
		/// </summary>
		private void OnClicked_CheckPositiveSign(object sender, System.Windows.RoutedEventArgs e)
			{
			if (bHandleEvents == false)
				return;

			CheckBox button = sender as CheckBox;
			if (button == null)
				return;

			bool bNewChecked = (bool) button.IsChecked;
			bool bOldChecked = m_DialogData.m_DimData.m_bPositiveSign;
			if (bNewChecked == bOldChecked)
				return;

			bHandleEvents = false;

			m_DialogData.m_DimData.m_bPositiveSign = bNewChecked;

			UpdateDialogData(DIM_DATA);
			bChanged = true;

			Apply(DIM_DATA);
			bHandleEvents = true;
			}

		#endregion


		#region Extend Null

		/// <summary>
		/// Same mask flow, on the extend-null mask flag.
		/// </summary>
		private void OnClicked_CheckExtendNullMask(object sender, System.Windows.RoutedEventArgs e)
			{
			if (bHandleEvents == false)
				return;

			CheckBox button = sender as CheckBox;
			if (button == null)
				return;

			bool bNewChecked = (bool) button.IsChecked;
			bool bOldChecked = m_DialogData.m_DimDataMask.m_bExtendNullMask;
			if (bNewChecked == bOldChecked)
				return;

			bHandleEvents = false;

			m_DialogData.m_DimDataMask.m_bExtendNullMask = bNewChecked;

			UpdateExtendNullMaskCheck();
			UpdateDialogData(DIM_DATA_MASK);
			bChanged = true;

			Apply(DIM_DATA_MASK);
			bHandleEvents = true;
			}

		/// <summary>
		/// Same value-checkbox flow, storing the extend-null setting in m_DimData.
		/// </summary>
		private void OnClicked_CheckExtendNull(object sender, System.Windows.RoutedEventArgs e)
			{
			if (bHandleEvents == false)
				return;

			CheckBox button = sender as CheckBox;
			if (button == null)
				return;

			bool bNewChecked = (bool) button.IsChecked;
			bool bOldChecked = m_DialogData.m_DimData.m_bExtendNull;
			if (bNewChecked == bOldChecked)
				return;

			bHandleEvents = false;

			m_DialogData.m_DimData.m_bExtendNull = bNewChecked;

			UpdateDialogData(DIM_DATA);
			bChanged = true;

			Apply(DIM_DATA);
			bHandleEvents = true;
			}

		#endregion


		#region Trailing Text

		/// <summary>
		/// Same mask flow, on the trailing-text mask flag.
		/// </summary>
		private void OnClicked_CheckTrailingTextMask(object sender, System.Windows.RoutedEventArgs e)
			{
			if (bHandleEvents == false)
				return;

			CheckBox button = sender as CheckBox;
			if (button == null)
				return;

			bool bNewChecked = (bool) button.IsChecked;
			bool bOldChecked = m_DialogData.m_DimDataMask.m_bTrailingTextMask;
			if (bNewChecked == bOldChecked)
				return;

			bHandleEvents = false;

			m_DialogData.m_DimDataMask.m_bTrailingTextMask = bNewChecked;

			UpdateTrailingTextMaskCheck();
			UpdateDialogData(DIM_DATA_MASK);
			bChanged = true;

			Apply(DIM_DATA_MASK);
			bHandleEvents = true;
			}

		/// <summary>
		/// Unlike the numeric boxes, there is no empty-text guard: an empty string is stored like
		/// any other text. Comparing the text with the stored string skips events whose text
		/// already equals the data; a real change only enables the Apply button.
		/// </summary>
		private void OnChanged_EditTrailingText(object sender, System.Windows.Controls.TextChangedEventArgs e)
			{
			if (bHandleEvents == false)
				return;

			AllplanEditBox edit_box = sender as AllplanEditBox;
			string sNew = edit_box.Text;
			string sOld = m_DialogData.m_DimData.m_sTrailingText;
			if (sNew == sOld)
				return;

			m_DialogData.m_DimData.m_sTrailingText = sNew;

			UpdateDialogData(DIM_DATA);
			bChanged = true;
			EnableApplyButton(true);
			}

		#endregion


		#region Uniform Symbol Mask

		/// <summary>
		/// Symbol-related masks are sent and applied with SYMBOL instead of DIM_DATA_MASK, so the
		/// receiving code is told the symbol section changed.
		/// </summary>
		private void OnClicked_CheckUniformSymbolMask(object sender, System.Windows.RoutedEventArgs e)
			{
			if (bHandleEvents == false)
				return;

			CheckBox button = sender as CheckBox;
			if (button == null)
				return;

			bool bNewChecked = (bool) button.IsChecked;
			bool bOldChecked = m_DialogData.m_DimDataMask.m_bUniformSymbolMask;
			if (bNewChecked == bOldChecked)
				return;

			bHandleEvents = false;

			m_DialogData.m_DimDataMask.m_bUniformSymbolMask = bNewChecked;

			UpdateUniformSymbolMaskCheck();
			UpdateDialogData(SYMBOL);
			bChanged = true;

			Apply(SYMBOL);
			bHandleEvents = true;
			}

		#endregion


		#region Uniform Symbol

		/// <summary>
		/// EnableSymbolTypeCombo runs after the new flag is stored, so the symbol type combo's
		/// enabled state is set from the new value while events are still off.
		/// </summary>
		private void OnClicked_CheckUniformSymbol(object sender, System.Windows.RoutedEventArgs e)
			{
			if (bHandleEvents == false)
				return;

			CheckBox button = sender as CheckBox;
			if (button == null)
				return;

			bool bNewChecked = (bool) button.IsChecked;
			bool bOldChecked = m_DialogData.m_DimData.m_bUniformSymbol;
			if (bNewChecked == bOldChecked)
				return;

			bHandleEvents = false;

			m_DialogData.m_DimData.m_bUniformSymbol = bNewChecked;
			EnableSymbolTypeCombo();

			UpdateDialogData(SYMBOL);
			bChanged = true;

			Apply(SYMBOL);
			bHandleEvents = true;
			}

		#endregion


		#region Symbol Type Mask

		/// <summary>
		/// Same mask flow, on the symbol type mask, using the SYMBOL section code.
		/// </summary>
		private void OnClicked_CheckSymbolTypeMask(object sender, System.Windows.RoutedEventArgs e)
			{
			if (bHandleEvents == false)
				return;

			CheckBox button = sender as CheckBox;
			if (button == null)
				return;

			bool bNewChecked = (bool) button.IsChecked;
			bool bOldChecked = m_DialogData.m_DimDataMask.m_bSymbolMask;
			if (bNewChecked == bOldChecked)
				return;

			bHandleEvents = false;

			m_DialogData.m_DimDataMask.m_bSymbolMask = bNewChecked;

			UpdateSymbolTypeMaskCheck();
			UpdateDialogData(SYMBOL);
			bChanged = true;

			Apply(SYMBOL);
			bHandleEvents = true;
			}

		#endregion


		#region Symbol Type

		/// <summary>
		/// The selected index is compared with the index GetSymbolSel returns for the stored symbol
		/// ID, so reselecting the current symbol does nothing.
		/// </summary>
		private void OnSelChanged_ComboSymbolType(object sender, System.Windows.RoutedEventArgs e)
			{
			if (bHandleEvents == false)
				return;

			ComboBox combo_box = sender as ComboBox;
			int n = combo_box.SelectedIndex;

			int nID = m_DialogData.m_DimData.m_Symbol.m_nID;
			if (n == GetSymbolSel(nID))	 // no change
				return;
			// The bounds check drops -1, which the combo reports when nothing is selected, and any
			// index past the end of m_Symbols, before the index is used.
			if ((n < 0) || (n >= m_Symbols.Count))
				return;

			bHandleEvents = false;

			// The whole m_Symbols entry is assigned to m_Symbol, not just its ID.
			m_DialogData.m_DimData.m_Symbol = m_Symbols[n];

			UpdateDialogData(SYMBOL);
			bChanged = true;

			Apply(SYMBOL);
			bHandleEvents = true;
			}

		#endregion


		#region Symbol Size Mask

		/// <summary>
		/// Same mask flow, on the symbol size mask, using the SYMBOL section code.
		/// </summary>
		private void OnClicked_CheckSymbolSizeMask(object sender, System.Windows.RoutedEventArgs e)
			{
			if (bHandleEvents == false)
				return;

			CheckBox button = sender as CheckBox;
			if (button == null)
				return;

			bool bNewChecked = (bool) button.IsChecked;
			bool bOldChecked = m_DialogData.m_DimDataMask.m_bSymbolSizeMask;
			if (bNewChecked == bOldChecked)
				return;

			bHandleEvents = false;

			m_DialogData.m_DimDataMask.m_bSymbolSizeMask = bNewChecked;

			UpdateSymbolSizeMaskCheck();
			UpdateDialogData(SYMBOL);
			bChanged = true;

			Apply(SYMBOL);
			bHandleEvents = true;
			}

		#endregion


		#region Symbol Size

		/// <summary>
		/// Stores the size exactly as typed, with no range check; an empty box is skipped. The
		/// section code SYMBOL is passed on, but applying waits for the Apply button.
		/// </summary>
		private void OnChanged_EditSymbolSize(object sender, System.Windows.Controls.TextChangedEventArgs e)
			{
			if (bHandleEvents == false)
				return;

			AllplanEditBox edit_box = sender as AllplanEditBox;
			if (edit_box.Text == "")
				return;
			double dSize = edit_box.GetDoubleValue();

			m_DialogData.m_DimData.m_dSymbolSize = dSize;

			UpdateDialogData(SYMBOL);
			bChanged = true;
			EnableApplyButton(true);
			}

		#endregion


		#region Uniform Representation Mask

		/// <summary>
		/// The uniform representation flags use the SURFACE_REP section code for both the data
		/// update and Apply.
		/// </summary>
		private void OnClicked_CheckUniformRepMask(object sender, System.Windows.RoutedEventArgs e)
			{
			if (bHandleEvents == false)
				return;

			CheckBox button = sender as CheckBox;
			if (button == null)
				return;

			bool bNewChecked = (bool) button.IsChecked;
			bool bOldChecked = m_DialogData.m_DimDataMask.m_bUniformRepMask;
			if (bNewChecked == bOldChecked)
				return;

			bHandleEvents = false;

			m_DialogData.m_DimDataMask.m_bUniformRepMask = bNewChecked;

			UpdateUniformRepMaskCheck();
			UpdateDialogData(SURFACE_REP);
			bChanged = true;

			Apply(SURFACE_REP);
			bHandleEvents = true;
			}

		#endregion


		#region Uniform Representation

		/// <summary>
		/// DisplayRepExpanders runs after the flag is stored, so the expanders it shows or hides
		/// follow the new value while events are still off.
		/// </summary>
		private void OnClicked_CheckUniformRep(object sender, System.Windows.RoutedEventArgs e)
			{
			if (bHandleEvents == false)
				return;

			CheckBox button = sender as CheckBox;
			if (button == null)
				return;

			bool bNewChecked = (bool) button.IsChecked;
			bool bOldChecked = m_DialogData.m_DimData.m_bUniformRep;
			if (bNewChecked == bOldChecked)
				return;

			bHandleEvents = false;

			m_DialogData.m_DimData.m_bUniformRep = bNewChecked;
			DisplayRepExpanders();

			UpdateDialogData(SURFACE_REP);
			bChanged = true;

			Apply(SURFACE_REP);
			bHandleEvents = true;
			}

		#endregion


		#region Standard Representation Layer Mask

		/// <summary>
		/// Same mask flow, on the layer mask of the standard representation in
		/// m_DimDataMask.m_StdRep.
		/// </summary>
		private void OnClicked_CheckStdLayerMask(object sender, System.Windows.RoutedEventArgs e)
			{
			if (bHandleEvents == false)
				return;

			CheckBox button = sender as CheckBox;
			if (button == null)
				return;

			bool bNewChecked = (bool) button.IsChecked;
			bool bOldChecked = m_DialogData.m_DimDataMask.m_StdRep.m_bLayerMask;
			if (bNewChecked == bOldChecked)
				return;

			bHandleEvents = false;

			m_DialogData.m_DimDataMask.m_StdRep.m_bLayerMask = bNewChecked;

			UpdateStdLayerMaskCheck();
			UpdateDialogData(DIM_DATA_MASK);
			bChanged = true;

			Apply(DIM_DATA_MASK);
			bHandleEvents = true;
			}

		#endregion


		#region Standard Representation Layer

		/// <summary>
		/// Function called if other layer selected by user
		/// </summary>
		/// <param name="sender">the WPF object</param>
		/// <param name="e">the event data</param>
		private void OnSelChanged_ComboStdLayer(object sender, System.Windows.RoutedEventArgs e)
			{
			// Marks the routed selection event handled before the guard, even when events are
			// suppressed, so it does not travel further up the element tree.
			e.Handled = true;
			if (bHandleEvents == false)
				return;

			ComboBox combo_box = sender as ComboBox;
			int n = combo_box.SelectedIndex;

			// The index is compared with the index GetLayerSel returns for the stored layer ID, so
			// reselecting the current layer returns early. The range check against m_Layers then
			// also drops -1 for no selection.
			if (n == GetLayerSel(m_DialogData.m_DimData.m_StdRep.m_nLayer))	 // no change
				return;
			if ((n < 0) || (n >= m_DialogData.m_Layers.Count))
				return;

			bHandleEvents = false;

			// The combo index is turned into the layer's ID, and the ID, not the index, is stored.
			m_DialogData.m_DimData.m_StdRep.m_nLayer = m_DialogData.m_Layers[n].m_nID;

			UpdateDialogData(STD_REP);
			// The color, pen and stroke combos are refreshed after UpdateDialogData and before
			// Apply. Because bHandleEvents is still off, any selection changes these refreshes
			// raise do not re-enter the color, pen and stroke handlers.
			UpdateStdColorCombo();
			UpdateStdPenCombo();
			UpdateStdStrokeCombo();
			bChanged = true;

			Apply(STD_REP);
			bHandleEvents = true;
			}

		#endregion


		#region Standard Representation Color Mask

		/// <summary>
		/// Same mask flow, on the standard representation color mask.
		/// </summary>
		private void OnClicked_CheckStdColorMask(object sender, System.Windows.RoutedEventArgs e)
			{
			if (bHandleEvents == false)
				return;

			CheckBox button = sender as CheckBox;
			if (button == null)
				return;

			bool bNewChecked = (bool) button.IsChecked;
			bool bOldChecked = m_DialogData.m_DimDataMask.m_StdRep.m_bColorMask;
			if (bNewChecked == bOldChecked)
				return;

			bHandleEvents = false;

			m_DialogData.m_DimDataMask.m_StdRep.m_bColorMask = bNewChecked;

			UpdateStdColorMaskCheck();
			UpdateDialogData(DIM_DATA_MASK);
			bChanged = true;

			Apply(DIM_DATA_MASK);
			bHandleEvents = true;
			}

		#endregion


		#region Standard Representation Color

		/// <summary>
		/// Function called if other color selected by user
		/// </summary>
		/// <param name="sender">the WPF object</param>
		/// <param name="e">the event data</param>
		private void OnSelChanged_ComboStdColor(object sender, System.Windows.RoutedEventArgs e)
			{
			e.Handled = true;
			if (bHandleEvents == false)
				return;

			ComboBox combo_box = sender as ComboBox;
			// SelectedValue holds the colour number itself, not a list index. It is read before
			// the IsEnabled check. No selection reads as -1, which the negative check rejects.
			int n = (int?) combo_box.SelectedValue ?? -1;
			if (combo_box.IsEnabled == false)
				return;

			// Returns when the selected colour equals the stored one; events raised when the combo
			// is set to the stored value end here.
			if (n == m_DialogData.m_DimData.m_StdRep.m_nColor)	 // no change
				return;
			// Rejecting negatives means ATTRIB_BY_LAYER (-2) can never be stored through this
			// combo; only the by-layer checkbox stores it.
			if (n < 0)
				return;

			bHandleEvents = false;

			m_DialogData.m_DimData.m_StdRep.m_nColor = n;

			UpdateDialogData(STD_REP);
			bChanged = true;

			Apply(STD_REP);
			bHandleEvents = true;
			}

		#endregion


		#region Standard Representation Pen Mask

		/// <summary>
		/// Same mask flow, on the standard representation pen mask.
		/// </summary>
		private void OnClicked_CheckStdPenMask(object sender, System.Windows.RoutedEventArgs e)
			{
			if (bHandleEvents == false)
				return;

			CheckBox button = sender as CheckBox;
			if (button == null)
				return;

			bool bNewChecked = (bool) button.IsChecked;
			bool bOldChecked = m_DialogData.m_DimDataMask.m_StdRep.m_bPenMask;
			if (bNewChecked == bOldChecked)
				return;

			bHandleEvents = false;

			m_DialogData.m_DimDataMask.m_StdRep.m_bPenMask = bNewChecked;

			UpdateStdPenMaskCheck();
			UpdateDialogData(DIM_DATA_MASK);
			bChanged = true;

			Apply(DIM_DATA_MASK);
			bHandleEvents = true;
			}

		#endregion


		#region Standard Representation Pen

		/// <summary>
		/// Function called if other pen selected by user
		/// </summary>
		/// <param name="sender">the WPF object</param>
		/// <param name="e">the event data</param>
		private void OnSelChanged_ComboStdPen(object sender, System.Windows.RoutedEventArgs e)
			{
			// Same flow as the color combo: SelectedValue is the pen number, and a disabled combo,
			// an unchanged value or a negative value returns early.
			e.Handled = true;
			if (bHandleEvents == false)
				return;

			ComboBox combo_box = sender as ComboBox;
			int n = (int?) combo_box.SelectedValue ?? -1;
			if (combo_box.IsEnabled == false)
				return;

			if (n == m_DialogData.m_DimData.m_StdRep.m_nPen)	 // no change
				return;
			if (n < 0)
				return;

			bHandleEvents = false;

			m_DialogData.m_DimData.m_StdRep.m_nPen = n;

			UpdateDialogData(STD_REP);
			bChanged = true;

			Apply(STD_REP);
			bHandleEvents = true;
			}

		#endregion


		#region Standard Representation Stroke Mask

		/// <summary>
		/// Same mask flow, on the standard representation stroke mask.
		/// </summary>
		private void OnClicked_CheckStdStrokeMask(object sender, System.Windows.RoutedEventArgs e)
			{
			if (bHandleEvents == false)
				return;

			CheckBox button = sender as CheckBox;
			if (button == null)
				return;

			bool bNewChecked = (bool) button.IsChecked;
			bool bOldChecked = m_DialogData.m_DimDataMask.m_StdRep.m_bStrokeMask;
			if (bNewChecked == bOldChecked)
				return;

			bHandleEvents = false;

			m_DialogData.m_DimDataMask.m_StdRep.m_bStrokeMask = bNewChecked;

			UpdateStdStrokeMaskCheck();
			UpdateDialogData(DIM_DATA_MASK);
			bChanged = true;

			Apply(DIM_DATA_MASK);
			bHandleEvents = true;
			}

		#endregion


		#region Standard Representation Stroke

		/// <summary>
		/// Function called if other stroke selected by user
		/// </summary>
		/// <param name="sender">the WPF object</param>
		/// <param name="e">the event data</param>
		private void OnSelChanged_ComboStdStroke(object sender, System.Windows.RoutedEventArgs e)
			{
			// Same flow as the color combo: SelectedValue is the stroke number, checked for
			// disabled state, no change and negatives.
			e.Handled = true;
			if (bHandleEvents == false)
				return;

			ComboBox combo_box = sender as ComboBox;
			int n = (int?) combo_box.SelectedValue ?? -1;
			if (combo_box.IsEnabled == false)
				return;

			if (n == m_DialogData.m_DimData.m_StdRep.m_nStroke)	 // no change
				return;
			if (n < 0)
				return;

			bHandleEvents = false;

			m_DialogData.m_DimData.m_StdRep.m_nStroke = n;

			UpdateDialogData(STD_REP);
			bChanged = true;

			Apply(STD_REP);
			bHandleEvents = true;
			}

		#endregion


		#region Standard Representation Color By Layer

		/// <summary>
		/// The by-layer state has no flag of its own; it is read from whether m_nColor equals
		/// ATTRIB_BY_LAYER. Ticking stores the marker, and unticking stores 1, e.g. -2 becomes 1.
		/// The color combo is then refreshed from the data, after UpdateDialogData and while events
		/// are off.
		/// </summary>
		private void OnClicked_CheckStdColorByLayer(object sender, System.Windows.RoutedEventArgs e)
			{
			if (bHandleEvents == false)
				return;

			CheckBox button = sender as CheckBox;
			if (button == null)
				return;

			bool bNewChecked = (bool) button.IsChecked;
			bool bOldChecked = (m_DialogData.m_DimData.m_StdRep.m_nColor == ATTRIB_BY_LAYER);
			if (bNewChecked == bOldChecked)
				return;

			bHandleEvents = false;

			if (bNewChecked)
				m_DialogData.m_DimData.m_StdRep.m_nColor = ATTRIB_BY_LAYER;
			else
				m_DialogData.m_DimData.m_StdRep.m_nColor = 1;

			UpdateDialogData(STD_REP);
			UpdateStdColorCombo();
			bChanged = true;

			Apply(STD_REP);
			bHandleEvents = true;
			}

		#endregion


		#region Standard Representation Pen By Layer

		/// <summary>
		/// Same by-layer flow as the color box: the state is m_nPen == ATTRIB_BY_LAYER, and
		/// unticking stores pen 1 before the pen combo is refreshed.
		/// </summary>
		private void OnClicked_CheckStdPenByLayer(object sender, System.Windows.RoutedEventArgs e)
			{
			if (bHandleEvents == false)
				return;

			CheckBox button = sender as CheckBox;
			if (button == null)
				return;

			bool bNewChecked = (bool) button.IsChecked;
			bool bOldChecked = (m_DialogData.m_DimData.m_StdRep.m_nPen == ATTRIB_BY_LAYER);
			if (bNewChecked == bOldChecked)
				return;

			bHandleEvents = false;

			if (bNewChecked)
				m_DialogData.m_DimData.m_StdRep.m_nPen = ATTRIB_BY_LAYER;
			else
				m_DialogData.m_DimData.m_StdRep.m_nPen = 1;

			UpdateDialogData(STD_REP);
			UpdateStdPenCombo();
			bChanged = true;

			Apply(STD_REP);
			bHandleEvents = true;
			}

		#endregion


		#region Standard Representation Stroke By Layer

		/// <summary>
		/// Same by-layer flow for stroke: unticking replaces the marker with stroke 1, and the
		/// stroke combo is refreshed before Apply.
		/// </summary>
		private void OnClicked_CheckStdStrokeByLayer(object sender, System.Windows.RoutedEventArgs e)
			{
			if (bHandleEvents == false)
				return;

			CheckBox button = sender as CheckBox;
			if (button == null)
				return;

			bool bNewChecked = (bool) button.IsChecked;
			bool bOldChecked = (m_DialogData.m_DimData.m_StdRep.m_nStroke == ATTRIB_BY_LAYER);
			if (bNewChecked == bOldChecked)
				return;

			bHandleEvents = false;

			if (bNewChecked)
				m_DialogData.m_DimData.m_StdRep.m_nStroke = ATTRIB_BY_LAYER;
			else
				m_DialogData.m_DimData.m_StdRep.m_nStroke = 1;

			UpdateDialogData(STD_REP);
			UpdateStdStrokeCombo();
			bChanged = true;

			Apply(STD_REP);
			bHandleEvents = true;
			}

		#endregion


		#region Standard Representation Surface Mask

		/// <summary>
		/// Same mask flow, on the standard representation surface mask.
		/// </summary>
		private void OnClicked_CheckStdSurfaceMask(object sender, System.Windows.RoutedEventArgs e)
			{
			if (bHandleEvents == false)
				return;

			CheckBox button = sender as CheckBox;
			if (button == null)
				return;

			bool bNewChecked = (bool) button.IsChecked;
			bool bOldChecked = m_DialogData.m_DimDataMask.m_StdRep.m_bSurfaceMask;
			if (bNewChecked == bOldChecked)
				return;

			bHandleEvents = false;

			m_DialogData.m_DimDataMask.m_StdRep.m_bSurfaceMask = bNewChecked;

			UpdateStdSurfaceMaskCheck();
			UpdateDialogData(DIM_DATA_MASK);
			bChanged = true;

			Apply(DIM_DATA_MASK);
			bHandleEvents = true;
			}

		#endregion


		#region Standard Representation Surface

		/// <summary>
		/// Has no no-change check, so each click sends the request again. e.Handled is set only
		/// after the guard passes, so a click that arrives while events are off keeps routing.
		/// </summary>
		private void OnClicked_ButtonStdSurface(object sender, System.Windows.RoutedEventArgs e)
			{
			if (bHandleEvents == false)
				return;

			bHandleEvents = false;
			e.Handled = true;

			// m_nFunction carries funcGET_MAT only for this one UpdateDialogData(STD_SURFACE) call
			// and is reset to funcUNDEF straight after, so later UpdateDialogData calls from other
			// handlers do not carry it. Apply then uses the STD_SURFACE section code.
			m_DialogData.m_nFunction = (int)eDlgFunction.funcGET_MAT;
			UpdateDialogData(STD_SURFACE);
			m_DialogData.m_nFunction = (int)eDlgFunction.funcUNDEF;

			bChanged = true;

			Apply(STD_SURFACE);
			bHandleEvents = true;
			}

		/// <summary>
		/// Sets the surface name to an empty string; when it is already empty the handler returns
		/// before changing anything or calling Apply.
		/// </summary>
		private void OnClicked_ButtonStdSurfaceOff(object sender, System.Windows.RoutedEventArgs e)
			{
			if (bHandleEvents == false)
				return;

			string sNew = "";
			string sOld = m_DialogData.m_DimData.m_StdRep.m_sSurface;
			if (sNew == sOld)	// no change
				return;

			bHandleEvents = false;

			m_DialogData.m_DimData.m_StdRep.m_sSurface = sNew;

			UpdateDialogData(STD_REP);
			// The surface button is refreshed after the cleared value is passed on, and while
			// events are still off.
			UpdateStdSurfaceButton();
			bChanged = true;

			Apply(STD_REP);
			bHandleEvents = true;
			}

		#endregion


		#region Dimension Line Representation Standard Layer Mask

		/// <summary>
		/// Same mask flow, on the layer mask of the dimension line representation in
		/// m_DimDataMask.m_DimLineRep.
		/// </summary>
		private void OnClicked_CheckDimLineLayerMask(object sender, System.Windows.RoutedEventArgs e)
			{
			if (bHandleEvents == false)
				return;

			CheckBox button = sender as CheckBox;
			if (button == null)
				return;

			bool bNewChecked = (bool) button.IsChecked;
			bool bOldChecked = m_DialogData.m_DimDataMask.m_DimLineRep.m_bLayerMask;
			if (bNewChecked == bOldChecked)
				return;

			bHandleEvents = false;

			m_DialogData.m_DimDataMask.m_DimLineRep.m_bLayerMask = bNewChecked;

			UpdateDimLineLayerMaskCheck();
			UpdateDialogData(DIM_DATA_MASK);
			bChanged = true;

			Apply(DIM_DATA_MASK);
			bHandleEvents = true;
			}

		#endregion


		#region Dimension Line Representation Standard Layer

		/// <summary>
		/// Function called if other layer selected by user
		/// </summary>
		/// <param name="sender">the WPF object</param>
		/// <param name="e">the event data</param>
		private void OnSelChanged_ComboDimLineLayer(object sender, System.Windows.RoutedEventArgs e)
			{
			// Same flow as the standard layer combo, but on m_DimLineRep; the event is marked
			// handled first, and the index is resolved to a layer ID from m_Layers.
			e.Handled = true;
			if (bHandleEvents == false)
				return;

			ComboBox combo_box = sender as ComboBox;
			int n = combo_box.SelectedIndex;

			if (n == GetLayerSel(m_DialogData.m_DimData.m_DimLineRep.m_nLayer))	 // no change
				return;
			if ((n < 0) || (n >= m_DialogData.m_Layers.Count))
				return;

			bHandleEvents = false;

			m_DialogData.m_DimData.m_DimLineRep.m_nLayer = m_DialogData.m_Layers[n].m_nID;

			// DIM_LINE_REP has the same value as STD_REP, so UpdateDialogData and Apply receive
			// the same section code here as in the standard layer handler.
			UpdateDialogData(DIM_LINE_REP);
			// The dimension line color, pen and stroke combos are refreshed after the data update,
			// with events still off so their selection changes are ignored.
			UpdateDimLineColorCombo();
			UpdateDimLinePenCombo();
			UpdateDimLineStrokeCombo();
			bChanged = true;

			Apply(DIM_LINE_REP);
			bHandleEvents = true;
			}

		#endregion


		#region Dimension Line Representation Standard Color Mask

		/// <summary>
		/// Same mask flow, on the dimension line color mask.
		/// </summary>
		private void OnClicked_CheckDimLineColorMask(object sender, System.Windows.RoutedEventArgs e)
			{
			if (bHandleEvents == false)
				return;

			CheckBox button = sender as CheckBox;
			if (button == null)
				return;

			bool bNewChecked = (bool) button.IsChecked;
			bool bOldChecked = m_DialogData.m_DimDataMask.m_DimLineRep.m_bColorMask;
			if (bNewChecked == bOldChecked)
				return;

			bHandleEvents = false;

			m_DialogData.m_DimDataMask.m_DimLineRep.m_bColorMask = bNewChecked;

			UpdateDimLineColorMaskCheck();
			UpdateDialogData(DIM_DATA_MASK);
			bChanged = true;

			Apply(DIM_DATA_MASK);
			bHandleEvents = true;
			}

		#endregion


		#region Dimension Line Representation Standard Color

		/// <summary>
		/// Function called if other color selected by user
		/// </summary>
		/// <param name="sender">the WPF object</param>
		/// <param name="e">the event data</param>
		private void OnSelChanged_ComboDimLineColor(object sender, System.Windows.RoutedEventArgs e)
			{
			// Same flow as the standard color combo, writing m_DimLineRep.m_nColor and using
			// DIM_LINE_REP.
			e.Handled = true;
			if (bHandleEvents == false)
				return;

			ComboBox combo_box = sender as ComboBox;
			int n = (int?) combo_box.SelectedValue ?? -1;
			if (combo_box.IsEnabled == false)
				return;

			if (n == m_DialogData.m_DimData.m_DimLineRep.m_nColor)	 // no change
				return;
			// As in the standard color combo, negatives are rejected, so the by-layer marker
			// cannot be stored through this combo.
			if (n < 0)
				return;

			bHandleEvents = false;

			m_DialogData.m_DimData.m_DimLineRep.m_nColor = n;

			UpdateDialogData(DIM_LINE_REP);
			bChanged = true;

			Apply(DIM_LINE_REP);
			bHandleEvents = true;
			}

		#endregion


		#region Dimension Line Representation Standard Pen Mask

		/// <summary>
		/// Same mask flow, on the dimension line pen mask.
		/// </summary>
		private void OnClicked_CheckDimLinePenMask(object sender, System.Windows.RoutedEventArgs e)
			{
			if (bHandleEvents == false)
				return;

			CheckBox button = sender as CheckBox;
			if (button == null)
				return;

			bool bNewChecked = (bool) button.IsChecked;
			bool bOldChecked = m_DialogData.m_DimDataMask.m_DimLineRep.m_bPenMask;
			if (bNewChecked == bOldChecked)
				return;

			bHandleEvents = false;

			m_DialogData.m_DimDataMask.m_DimLineRep.m_bPenMask = bNewChecked;

			UpdateDimLinePenMaskCheck();
			UpdateDialogData(DIM_DATA_MASK);
			bChanged = true;

			Apply(DIM_DATA_MASK);
			bHandleEvents = true;
			}

		#endregion


		#region Dimension Line Representation Standard Pen

		/// <summary>
		/// Function called if other pen selected by user
		/// </summary>
		/// <param name="sender">the WPF object</param>
		/// <param name="e">the event data</param>
		private void OnSelChanged_ComboDimLinePen(object sender, System.Windows.RoutedEventArgs e)
			{
			// Same flow as the standard pen combo, writing m_DimLineRep.m_nPen and applying with
			// DIM_LINE_REP.
			e.Handled = true;
			if (bHandleEvents == false)
				return;

			ComboBox combo_box = sender as ComboBox;
			int n = (int?) combo_box.SelectedValue ?? -1;
			if (combo_box.IsEnabled == false)
				return;

			if (n == m_DialogData.m_DimData.m_DimLineRep.m_nPen)	 // no change
				return;
			if (n < 0)
				return;

			bHandleEvents = false;

			m_DialogData.m_DimData.m_DimLineRep.m_nPen = n;

			UpdateDialogData(DIM_LINE_REP);
			bChanged = true;

			Apply(DIM_LINE_REP);
			bHandleEvents = true;
			}

		#endregion


		#region Dimension Line Representation Standard Stroke Mask

		/// <summary>
		/// Same mask flow, on the dimension line stroke mask, applied at once with DIM_DATA_MASK.
		/// </summary>
		private void OnClicked_CheckDimLineStrokeMask(object sender, System.Windows.RoutedEventArgs e)
			{
			if (bHandleEvents == false)
				return;

			CheckBox button = sender as CheckBox;
			if (button == null)
				return;

			bool bNewChecked = (bool) button.IsChecked;
			bool bOldChecked = m_DialogData.m_DimDataMask.m_DimLineRep.m_bStrokeMask;
			if (bNewChecked == bOldChecked)
				return;

			bHandleEvents = false;

			m_DialogData.m_DimDataMask.m_DimLineRep.m_bStrokeMask = bNewChecked;

			UpdateDimLineStrokeMaskCheck();
			UpdateDialogData(DIM_DATA_MASK);
			bChanged = true;

			Apply(DIM_DATA_MASK);
			bHandleEvents = true;
			}

		#endregion
		}
	}
