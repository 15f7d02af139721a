/*
 * Wires up and runs the code-behind of a dimension-settings palette: on load it attaches handlers
 * to the mask checkboxes and value controls, sets which controls are enabled, and then starts
 * reacting to user input. Three fields tie the handlers together: bHandleEvents stops handlers
 * from reacting while the code itself is writing to controls, bChanged records whether
 * m_DialogData holds unsent edits, and bConfirmed reports how the dialog ended. User edits are
 * written into m_DialogData, then passed to UpdateDialogData with a group number and usually to
 * Apply. OK and Apply send the data to subscribers only when bChanged is set, and OK and Cancel
 * both end by raising DialogFinishedEvent.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using AllplanWpfControls;

namespace SpatialDimWpfDlg
{
	/// <summary>
	/// DialogControl Realisierung
	/// </summary>
	// SAMPLE_CODE_START - do not remove this comment !

	public partial class PaletteView : WpfGuiHelpers.AllplanPaletteContentBase, System.ComponentModel.INotifyPropertyChanged
	{		
		/// <summary>
		/// Runs once the palette is loaded and attaches every handler before bHandleEvents is
		/// switched on at the end. The handlers shown in this file check that flag, so a click or
		/// selection change raised during setup is ignored.
		/// </summary>
		private void OnLoaded(object sender, System.Windows.RoutedEventArgs e)
		{
			#region set event handler for checkboxes - masks

			// Each property has a mask checkbox, and some also have a value checkbox or combo box;
			// the color, pen and stroke groups add a by-layer checkbox next to their combo.
			m_CheckDistanceMask.Click += OnClicked_CheckPositionMask ;

			m_CheckRotationMask.Click += OnClicked_CheckRotationMask ;

			m_CheckFlipHorizontalMask.Click += OnClicked_CheckFlipHorizontalMask ;
			m_CheckFlipHorizontal.Click += OnClicked_CheckFlipHorizontal ;

			m_CheckFlipVerticalMask.Click += OnClicked_CheckFlipVerticalMask ;
			m_CheckFlipVertical.Click += OnClicked_CheckFlipVertical ;

			m_CheckOffsetXMask.Click += OnClicked_CheckOffsetXMask ;
			m_CheckOffsetX.Click += OnClicked_CheckOffsetX ;

			m_CheckOffsetYMask.Click += OnClicked_CheckOffsetYMask ;
			m_CheckOffsetY.Click += OnClicked_CheckOffsetY ;

			m_CheckOffsetZMask.Click += OnClicked_CheckOffsetZMask ;
			m_CheckOffsetZ.Click += OnClicked_CheckOffsetZ ;

			m_CheckRepDimTypeMask.Click += OnClicked_CheckRepDimTypeMask ;
			m_ComboRepDimType.SelectionChanged += OnSelChanged_ComboRepDimType ;

			m_CheckDimLineTypeMask.Click += OnClicked_CheckDimLineTypeMask ;
			m_ComboDimLineType.SelectionChanged += OnSelChanged_ComboDimLineType ;

			m_CheckDimLineOffsetMask.Click += OnClicked_CheckDimLineOffsetMask ;

			m_CheckExtLineTypeMask.Click += OnClicked_CheckExtLineTypeMask ;
			m_ComboExtLineType.SelectionChanged += OnSelChanged_ComboExtLineType ;

			m_CheckExtLineOffsetMask.Click += OnClicked_CheckExtLineOffsetMask ;

			m_CheckTextFontMask.Click += OnClicked_CheckTextFontMask ;
			m_ComboTextFont.SelectionChanged += OnSelChanged_ComboTextFont ;

			m_CheckTextHeightMask.Click += OnClicked_CheckTextHeightMask ;

			m_CheckTextOffsetMask.Click += OnClicked_CheckTextOffsetMask ;

			m_CheckAdditionalTextMask.Click += OnClicked_CheckAdditionalTextMask ;

			m_CheckDimTextMask.Click += OnClicked_CheckDimTextMask ;
			m_CheckDimText.Click += OnClicked_CheckDimText ;

			m_CheckDimXTextMask.Click += OnClicked_CheckDimXTextMask ;
			m_CheckDimXText.Click += OnClicked_CheckDimXText ;

			m_CheckDimYTextMask.Click += OnClicked_CheckDimYTextMask ;
			m_CheckDimYText.Click += OnClicked_CheckDimYText ;

			m_CheckUnitTypeMask.Click += OnClicked_CheckUnitTypeMask ;
			m_ComboUnitType.SelectionChanged += OnSelChanged_ComboUnitType ;

			m_CheckRoundOffMask.Click += OnClicked_CheckRoundOffMask ;

			m_CheckFractionsMask.Click += OnClicked_CheckFractionsMask ;

			m_CheckDecimalsMask.Click += OnClicked_CheckDecimalsMask ;

			m_CheckExponentMask.Click += OnClicked_CheckExponentMask ;
			m_CheckExponent.Click += OnClicked_CheckExponent ;

			m_CheckPositiveSignMask.Click += OnClicked_CheckPositiveSignMask ;
			m_CheckPositiveSign.Click += OnClicked_CheckPositiveSign ;

			m_CheckExtendNullMask.Click += OnClicked_CheckExtendNullMask ;
			m_CheckExtendNull.Click += OnClicked_CheckExtendNull ;

			m_CheckTrailingTextMask.Click += OnClicked_CheckTrailingTextMask ;

			m_CheckUniformSymbolMask.Click += OnClicked_CheckUniformSymbolMask ;
			m_CheckUniformSymbol.Click += OnClicked_CheckUniformSymbol ;

			m_CheckSymbolTypeMask.Click += OnClicked_CheckSymbolTypeMask ;
			m_ComboSymbolType.SelectionChanged += OnSelChanged_ComboSymbolType ;

			m_CheckSymbolSizeMask.Click += OnClicked_CheckSymbolSizeMask ;

			m_CheckUniformRepMask.Click += OnClicked_CheckUniformRepMask ;
			m_CheckUniformRep.Click += OnClicked_CheckUniformRep ;

			m_CheckStdLayerMask.Click += OnClicked_CheckStdLayerMask ;
			m_ComboStdLayer.SelectionChanged += OnSelChanged_ComboStdLayer ;

			m_CheckStdColorMask.Click += OnClicked_CheckStdColorMask ;
			m_CheckStdColorByLayer.Click += OnClicked_CheckStdColorByLayer ;
			m_ComboStdColor.SelectionChanged += OnSelChanged_ComboStdColor ;

			m_CheckStdPenMask.Click += OnClicked_CheckStdPenMask ;
			m_CheckStdPenByLayer.Click += OnClicked_CheckStdPenByLayer ;
			m_ComboStdPen.SelectionChanged += OnSelChanged_ComboStdPen ;

			m_CheckStdStrokeMask.Click += OnClicked_CheckStdStrokeMask ;
			m_CheckStdStrokeByLayer.Click += OnClicked_CheckStdStrokeByLayer ;
			m_ComboStdStroke.SelectionChanged += OnSelChanged_ComboStdStroke ;

			m_CheckStdSurfaceMask.Click += OnClicked_CheckStdSurfaceMask ;

			m_CheckDimLineLayerMask.Click += OnClicked_CheckDimLineLayerMask ;
			m_ComboDimLineLayer.SelectionChanged += OnSelChanged_ComboDimLineLayer ;

			m_CheckDimLineColorMask.Click += OnClicked_CheckDimLineColorMask ;
			m_CheckDimLineColorByLayer.Click += OnClicked_CheckDimLineColorByLayer ;
			m_ComboDimLineColor.SelectionChanged += OnSelChanged_ComboDimLineColor ;

			m_CheckDimLinePenMask.Click += OnClicked_CheckDimLinePenMask ;
			m_CheckDimLinePenByLayer.Click += OnClicked_CheckDimLinePenByLayer ;
			m_ComboDimLinePen.SelectionChanged += OnSelChanged_ComboDimLinePen ;

			m_CheckDimLineStrokeMask.Click += OnClicked_CheckDimLineStrokeMask ;
			m_CheckDimLineStrokeByLayer.Click += OnClicked_CheckDimLineStrokeByLayer ;
			m_ComboDimLineStroke.SelectionChanged += OnSelChanged_ComboDimLineStroke ;

			m_CheckDimLineSurfaceMask.Click += OnClicked_CheckDimLineSurfaceMask ;

			m_CheckExtLineLayerMask.Click += OnClicked_CheckExtLineLayerMask ;
			m_ComboExtLineLayer.SelectionChanged += OnSelChanged_ComboExtLineLayer ;

			m_CheckExtLineColorMask.Click += OnClicked_CheckExtLineColorMask ;
			m_CheckExtLineColorByLayer.Click += OnClicked_CheckExtLineColorByLayer ;
			m_ComboExtLineColor.SelectionChanged += OnSelChanged_ComboExtLineColor ;

			m_CheckExtLinePenMask.Click += OnClicked_CheckExtLinePenMask ;
			m_CheckExtLinePenByLayer.Click += OnClicked_CheckExtLinePenByLayer ;
			m_ComboExtLinePen.SelectionChanged += OnSelChanged_ComboExtLinePen ;

			m_CheckExtLineStrokeMask.Click += OnClicked_CheckExtLineStrokeMask ;
			m_CheckExtLineStrokeByLayer.Click += OnClicked_CheckExtLineStrokeByLayer ;
			m_ComboExtLineStroke.SelectionChanged += OnSelChanged_ComboExtLineStroke ;

			m_CheckExtLineSurfaceMask.Click += OnClicked_CheckExtLineSurfaceMask ;

			m_CheckSymbolLayerMask.Click += OnClicked_CheckSymbolLayerMask ;
			m_ComboSymbolLayer.SelectionChanged += OnSelChanged_ComboSymbolLayer ;

			m_CheckSymbolColorMask.Click += OnClicked_CheckSymbolColorMask ;
			m_CheckSymbolColorByLayer.Click += OnClicked_CheckSymbolColorByLayer ;
			m_ComboSymbolColor.SelectionChanged += OnSelChanged_ComboSymbolColor ;

			m_CheckSymbolPenMask.Click += OnClicked_CheckSymbolPenMask ;
			m_CheckSymbolPenByLayer.Click += OnClicked_CheckSymbolPenByLayer ;
			m_ComboSymbolPen.SelectionChanged += OnSelChanged_ComboSymbolPen ;

			m_CheckSymbolStrokeMask.Click += OnClicked_CheckSymbolStrokeMask ;
			m_CheckSymbolStrokeByLayer.Click += OnClicked_CheckSymbolStrokeByLayer ;
			m_ComboSymbolStroke.SelectionChanged += OnSelChanged_ComboSymbolStroke ;

			m_CheckSymbolSurfaceMask.Click += OnClicked_CheckSymbolSurfaceMask ;

			m_CheckTextLayerMask.Click += OnClicked_CheckTextLayerMask ;
			m_ComboTextLayer.SelectionChanged += OnSelChanged_ComboTextLayer ;

			m_CheckTextColorMask.Click += OnClicked_CheckTextColorMask ;
			m_CheckTextColorByLayer.Click += OnClicked_CheckTextColorByLayer ;
			m_ComboTextColor.SelectionChanged += OnSelChanged_ComboTextColor ;

			m_CheckTextPenMask.Click += OnClicked_CheckTextPenMask ;
			m_CheckTextPenByLayer.Click += OnClicked_CheckTextPenByLayer ;
			m_ComboTextPen.SelectionChanged += OnSelChanged_ComboTextPen ;

			m_CheckTextStrokeMask.Click += OnClicked_CheckTextStrokeMask ;
			m_CheckTextStrokeByLayer.Click += OnClicked_CheckTextStrokeByLayer ;
			m_ComboTextStroke.SelectionChanged += OnSelChanged_ComboTextStroke ;

			m_CheckTextSurfaceMask.Click += OnClicked_CheckTextSurfaceMask ;

			#endregion 

			// In create mode only linear (typeLIN) and sloped (typeSLP) dimensions may take a
			// rotation; for any other DimType the rotation edit is disabled.
			if (DialogType == (int)eDlgType.dlgCREATE)
			{
				if (DimType == (int)eDimType.typeLIN ||
					DimType == (int)eDimType.typeSLP)
				{
					m_EditRotation.IsEnabled = true;
				}
				else
				{
					m_EditRotation.IsEnabled = false;
				}

				// In create mode, distance and both flip options are disabled, whatever the
				// dimension type.
				m_EditDistance.IsEnabled = false;
				m_CheckFlipHorizontal.IsEnabled = false;
				m_CheckFlipVertical.IsEnabled = false;
			}

			// Lost-focus handlers are added here and removed again in the OK and Cancel handlers,
			// so an edit that loses focus applies its value only while the dialog is open.
			AddLostFocusEvents() ;

			// Cleared after setup, so the dialog opens with no unsent changes and OK would send
			// nothing until the user edits something.
			bChanged = false ;

			// The Apply button exists only when ApplyButton is set. It starts disabled and is
			// turned back on through EnableApplyButton once a value changes.
			if (ApplyButton)
			{
				m_Dialogbar[AllplanStandardDialogBar.SDBButtonType.SDB_APPLY_BUTTON].IsEnabled = false ;				
			}

			bHandleEvents = true ;
		}

		/// <summary>
		/// Each OnLoaded_Edit handler fills its edit box from the dialog data while events are
		/// suppressed, so the text written during loading does not reach OnChanged handlers as a
		/// user change. Afterwards each one sets bHandleEvents to true, whatever its value was
		/// before.
		/// </summary>
		protected void OnLoaded_EditDimLineOffset(object sender, RoutedEventArgs e)
		{ 

			bHandleEvents = false ;
			UpdateDimLineOffsetEdit() ;
			bHandleEvents = true ;
		}

		protected void OnLoaded_EditExtLineOffset(object sender, RoutedEventArgs e)
		{ 
			bHandleEvents = false ;
			UpdateExtLineOffsetEdit() ;
			bHandleEvents = true ;
		}

		protected void OnLoaded_EditTextHeight(object sender, RoutedEventArgs e)
		{ 
			bHandleEvents = false ;
			UpdateTextHeightEdit() ;
			bHandleEvents = true ;
		}

		protected void OnLoaded_EditTextOffset(object sender, RoutedEventArgs e)
		{ 
			bHandleEvents = false ;
			UpdateTextOffsetEdit() ;
			bHandleEvents = true ;
		}

		protected void OnLoaded_EditRoundOff(object sender, RoutedEventArgs e)
		{ 
			bHandleEvents = false ;
			UpdateRoundOffEdit() ;
			bHandleEvents = true ;
		}

		protected void OnLoaded_EditRoundOffLin(object sender, RoutedEventArgs e)
		{ 
			bHandleEvents = false ;
			UpdateRoundOffLinEdit() ;
			bHandleEvents = true ;
		}

		protected void OnLoaded_EditRoundOffDeg(object sender, RoutedEventArgs e)
		{ 
			bHandleEvents = false ;
			UpdateRoundOffDegEdit() ;
			bHandleEvents = true ;
		}

		protected void OnLoaded_EditRoundOffGon(object sender, RoutedEventArgs e)
		{ 
			bHandleEvents = false ;
			UpdateRoundOffGonEdit() ;
			bHandleEvents = true ;
		}

		protected void OnLoaded_EditFractions(object sender, RoutedEventArgs e)
		{ 
			bHandleEvents = false ;
			UpdateFractionsEdit() ;
			bHandleEvents = true ;
		}

		protected void OnLoaded_EditDecimals(object sender, RoutedEventArgs e)
		{ 
			bHandleEvents = false ;
			UpdateDecimalsEdit() ;
			bHandleEvents = true ;
		}


		protected void OnLoaded_EditDistance(object sender, RoutedEventArgs e)
		{ 
			bHandleEvents = false ;
			UpdateDistanceEdit() ;
			bHandleEvents = true ;
		}

		protected void OnLoaded_EditRotation(object sender, RoutedEventArgs e)
		{ 
			bHandleEvents = false ;
			UpdateRotationEdit() ;
			bHandleEvents = true ;
		}

		protected void OnLoaded_EditOffsetX(object sender, RoutedEventArgs e)
		{ 
			bHandleEvents = false ;
			UpdateOffsetXEdit() ;
			bHandleEvents = true ;
		}

		protected void OnLoaded_EditOffsetY(object sender, RoutedEventArgs e)
		{ 
			bHandleEvents = false ;
			UpdateOffsetYEdit() ;
			bHandleEvents = true ;
		}

		protected void OnLoaded_EditOffsetZ(object sender, RoutedEventArgs e)
		{ 
			bHandleEvents = false ;
			UpdateOffsetZEdit() ;
			bHandleEvents = true ;
		}

		protected void OnLoaded_EditSymbolSize(object sender, RoutedEventArgs e)
		{ 
			bHandleEvents = false ;
			UpdateSymbolSizeEdit() ;
			bHandleEvents = true ;
		}

		/// <summary>
		/// Event Click - OK Button
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">RoutedEventArgs</param>
		private void OnClicked_ButtonOK(object sender, RoutedEventArgs e)
		{
			// Events are suppressed while data is sent, so controls refreshed by subscribers do
			// not start handlers again.
			bHandleEvents = false ;

			e.Handled       = true ;
			RemoveLostFocusEvents() ;

			// Data and dimension kind are sent only when something changed; DialogFinishedEvent is
			// raised either way.
			if (bChanged)
			{
				// Subscribers receive the m_DialogData object itself, not a copy made here.
				if (EventWithDialogData != null)
				{
					EventArgsDialogData EventData = new EventArgsDialogData() ;
					EventData.DialogData = m_DialogData ;
					EventWithDialogData(this, EventData) ;
				}

				if (ApplyChangesEvent != null)
				{
					SimpleIntArgs EventData = new SimpleIntArgs() ;
					EventData.Value = DimType ;
					ApplyChangesEvent(this, EventData) ;
				}
			}

			// bChanged is not cleared on OK, unlike in the Apply handler.
			bHandleEvents = true ;
			
			// Set only after the changed data has been sent, so subscribers to DialogFinishedEvent
			// see true together with data that was already delivered.
			bConfirmed = true ;

			if (DialogFinishedEvent != null)
			{
				SimpleBoolArgs EventData = new SimpleBoolArgs() ;
				EventData.Value = bConfirmed ;
				DialogFinishedEvent(this, EventData) ;
			}
		}

		/// <summary>
		/// Event Click - Cancel Button
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">RoutedEventArgs</param>
		private void OnClicked_ButtonCancel(object sender, RoutedEventArgs e)
		{
			// Cancel sends no dialog data and does not reset bChanged; any edits already sent
			// through Apply stay sent.
			e.Handled       = true ;
			
			bConfirmed = false ;
			// Lost-focus handlers are removed before DialogFinishedEvent, so a focus change during
			// closing does not apply a value.
			RemoveLostFocusEvents() ;

			if (DialogFinishedEvent != null)
			{
				SimpleBoolArgs EventData = new SimpleBoolArgs() ;
				EventData.Value = bConfirmed ;
				DialogFinishedEvent(this, EventData) ;
			}
		}

		/// <summary>
		/// Event Click - Apply Button
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">RoutedEventArgs</param>
		private void OnClicked_ButtonApply(object sender, RoutedEventArgs e)
		{
			// With nothing changed, the click does nothing. After a send, bChanged is cleared, so
			// a second click without new edits also does nothing.
			if (bChanged)
			{				
				if (EventWithDialogData != null)
				{
					EventArgsDialogData EventData = new EventArgsDialogData() ;
					EventData.DialogData = m_DialogData ;
					EventWithDialogData(this, EventData) ;
				}

				if (ApplyChangesEvent != null)
				{
					SimpleIntArgs EventData = new SimpleIntArgs() ;
					EventData.Value = DimType ;
					ApplyChangesEvent(this, EventData) ;
				}

				// Clearing the flag and disabling the button together keep the button's state
				// matched to whether unsent changes exist.
				bChanged = false ;

				if (ApplyButton)
				{
					m_Dialogbar[AllplanStandardDialogBar.SDBButtonType.SDB_APPLY_BUTTON].IsEnabled = false ;
				}				
			}
		}

		/// <summary>
		/// Applies the edit's value when it loses focus. The element's Tag must hold a boxed int,
		/// which is passed to Apply as the group number.
		/// </summary>
		private void OnLostFocus_Edit(System.Object sender, RoutedEventArgs e)
		{ 
			System.Windows.FrameworkElement Element = sender as System.Windows.FrameworkElement ;
			if (Element != null)
			{
				int nTag = (int) Element.Tag ;
				Apply(nTag) ;
			}
		}

		/// <summary>
		/// Return and Escape both apply the current text; Escape does not restore the earlier
		/// value. Keys other than these two pass through untouched.
		/// </summary>
		private void OnKeyDown_Edit(System.Object sender, KeyEventArgs e)
		{ 
			if (e.Key == System.Windows.Input.Key.Return ||
				e.Key == System.Windows.Input.Key.Escape)
			{
				// Marking the key as handled stops the routed KeyDown event from travelling
				// further up the element tree.
				e.Handled = true ;
				System.Windows.FrameworkElement Element = sender as System.Windows.FrameworkElement ;
				if (Element != null)
				{
					int nTag = (int) Element.Tag ;
					Apply(nTag) ;
				}
			}
		}

		/// <summary>
		/// Third way of applying an edit, besides losing focus and pressing Return or Escape; it
		/// uses the same Tag rule.
		/// </summary>
		private void OnEditFinished_Edit(System.Object sender, System.EventArgs e)
		{ 
			System.Windows.FrameworkElement Element = sender as System.Windows.FrameworkElement ;
			if (Element != null)
			{
				int nTag = (int) Element.Tag ;
				Apply(nTag) ;
			}
		}

		/// <summary>
		/// Loads settings from the standard. Of the three group-2 buttons, it is the only one that
		/// marks the dialog as changed and calls Apply, because the loaded values must reach the
		/// controls and be sent on OK or Apply.
		/// </summary>
		private void OnClicked_ButtonStdIn(object sender, RoutedEventArgs e)
		{
			if (bHandleEvents)
			{
				bHandleEvents = false ;

				e.Handled       = true ;

				// m_nFunction is set only around the UpdateDialogData call and then reset to UNDEF,
				// so later updates are not read as another load from the standard.
				m_DialogData.m_nFunction = (int) eDlgFunction.funcREAD_FAV ;
				// Group 2 is the one the standard-setting and adopt buttons pass to
				// UpdateDialogData; the mask handlers use 1.
				int nTag = 2 ;
				UpdateDialogData(nTag) ;
				m_DialogData.m_nFunction = (int) eDlgFunction.funcUNDEF ;
				bChanged = true ;

				Apply(nTag) ;

				bHandleEvents = true ;
			}
		}

		/// <summary>
		/// Writes the current settings to the standard. It leaves bChanged and Apply alone, because
		/// the dialog's own values do not change.
		/// </summary>
		private void OnClicked_ButtonStdOut(object sender, RoutedEventArgs e)
		{
			if (bHandleEvents)
			{
				bHandleEvents = false ;

				e.Handled       = true ;

				m_DialogData.m_nFunction = (int) eDlgFunction.funcWRITE_FAV ;
				int nTag = 2 ;
				UpdateDialogData(nTag) ;
				m_DialogData.m_nFunction = (int) eDlgFunction.funcUNDEF ;

				bHandleEvents = true ;
			}
		}

		/// <summary>
		/// Adopt runs through UpdateDialogData only; bChanged is not set here, so OK sends nothing
		/// unless something else marked a change.
		/// </summary>
		private void OnClicked_ButtonAdopt(object sender, RoutedEventArgs e)
		{
			if (bHandleEvents)
			{
				bHandleEvents = false ;

				e.Handled       = true ;

				m_DialogData.m_nFunction = (int) eDlgFunction.funcADOPT ;
				int nTag = 2 ;
				UpdateDialogData(nTag) ;
				m_DialogData.m_nFunction = (int) eDlgFunction.funcUNDEF ;

				bHandleEvents = true ;
			}
		} 

		/// <summary>
		/// Copies the rotation mask checkbox into the dialog data. Example: box checked (true)
		/// while m_bRotationMask is false, the values differ, so the data becomes true, the
		/// checkbox is refreshed and group 1 is updated and applied; if both are already equal the
		/// click changes nothing.
		/// </summary>
		private void OnClicked_CheckRotationMask(System.Object sender, System.Windows.RoutedEventArgs e)
		{
			if (bHandleEvents)
			{
				System.Windows.Controls.CheckBox Check = sender as System.Windows.Controls.CheckBox ;
				if (Check != null)
				{
					bool bIsChecked  = (bool) Check.IsChecked ;
					bool bRotationMask_DlgData = m_DialogData.m_DimPosMask.m_bRotationMask ;
					int nTag ;
					if (bIsChecked != bRotationMask_DlgData)
					{
						// Events are suppressed during the update, so refreshing the checkbox from
						// the data does not re-enter this handler.
						bHandleEvents = false ;
						m_DialogData.m_DimPosMask.m_bRotationMask = bIsChecked ;
						UpdateRotationMaskCheck() ;
						// Group 1 is the number the mask and position handlers pass to
						// UpdateDialogData and Apply.
						nTag = 1 ;
						UpdateDialogData(nTag) ;
						bChanged = true ;
						Apply(nTag) ;
						bHandleEvents = true ;
					}
				}
			}
		}

		/// <summary>
		/// Same compare-and-copy steps as the rotation mask, for the position mask, which is wired
		/// to the distance mask checkbox.
		/// </summary>
		private void OnClicked_CheckPositionMask(System.Object sender, RoutedEventArgs e)
		{ 
			if (bHandleEvents)
			{
				System.Windows.Controls.CheckBox Check = sender as System.Windows.Controls.CheckBox ;
				if (Check != null)
				{
					bool bIsChecked  = (bool) Check.IsChecked ;
					bool bPositionMask_DlgData = m_DialogData.m_DimPosMask.m_bPositionMask ;
					int nTag ;
					if (bIsChecked != bPositionMask_DlgData)
					{
						bHandleEvents = false ;
						m_DialogData.m_DimPosMask.m_bPositionMask = bIsChecked ;
						UpdatePositionMaskCheck() ;
						nTag = 1 ;
						UpdateDialogData(nTag) ;
						bChanged = true ;
						Apply(nTag) ;
						bHandleEvents = true ;
					}
				}
			}
		}

		/// <summary>
		/// Stores each typed distance in m_DimPos immediately. An empty box is skipped, so clearing
		/// the text leaves the last value in the dialog data.
		/// </summary>
		private void OnChanged_EditDistance(System.Object sender, TextChangedEventArgs e)
		{
			if (bHandleEvents)
			{
				AllplanWpfControls.AllplanEditBox editBox = sender as AllplanWpfControls.AllplanEditBox ;
				if (editBox.Text != "")
				{
					double dValue  = editBox.GetDoubleValue() ;

					m_DialogData.m_DimPos.m_dDistance = dValue ;
					int nTag = 1 ;
					// Unlike the mask handlers, this handler does not call Apply; the value is
					// applied later on focus loss, Return or Escape, or edit-finished, and for now
					// only the Apply button is enabled.
					UpdateDialogData(nTag) ;
					bChanged = true ;
					EnableApplyButton(true) ;
				}
			}
		}

		/// <summary>
		/// Same steps as the distance edit, for m_dRotation. In create mode this box is editable
		/// only for linear and sloped dimensions, as set in OnLoaded.
		/// </summary>
		private void OnChanged_EditRotation(System.Object sender, TextChangedEventArgs e)
		{ 
			if (bHandleEvents)
			{
				AllplanWpfControls.AllplanEditBox editBox = sender as AllplanWpfControls.AllplanEditBox ;
				if (editBox.Text != "")
				{
					double dValue  = editBox.GetDoubleValue() ;

					m_DialogData.m_DimPos.m_dRotation = dValue ;
					int nTag = 1 ;
					UpdateDialogData(nTag) ;
					bChanged = true ;
					EnableApplyButton(true) ;
				}
			}
		}
	}
}
// SAMPLE_CODE_END - do not remove this comment !
