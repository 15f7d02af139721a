/*
 * Event handlers that copy the palette's position, dimension line, extension line, text and unit
 * controls into m_DialogData. Check boxes, toggle buttons and combo boxes take effect at once.
 * Each of them clears bHandleEvents, writes the value and may refresh a dependent control, then
 * calls UpdateDialogData, sets bChanged, calls Apply with the same numeric modify flag and finally
 * sets bHandleEvents back to true. Edit boxes only write the value, call UpdateDialogData, set
 * bChanged and enable the apply button; they never call Apply. Every handler returns at once while
 * bHandleEvents is false, so control changes made during another handler's refresh are not handled
 * as user input.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Linq;
using AllplanWpfControls;
using WpfGuiHelpers;

namespace SpatialDimWpfDlg
{
    public partial class PaletteView : AllplanPaletteContentBase, System.ComponentModel.INotifyPropertyChanged, System.Windows.Markup.IComponentConnector
    {
        /// <summary>
        /// Handles the mask check box for horizontal flip, which lives in m_DimPosMask, not in
        /// m_DimData. It follows the immediate sequence with flag 1: write the mask, call
        /// UpdateFlipHorizontalMaskCheck, then UpdateDialogData and Apply.
        /// </summary>
        void OnClicked_CheckFlipHorizontalMask (object sender, RoutedEventArgs e)
        {
            // Returns while another handler is running with events switched off, so a check box
            // changed by that handler's refresh does not start a second update.
            if (!bHandleEvents)
                return;

            // A sender of any other type gives null here, and the handler returns on the next
            // check.
            System.Windows.Controls.CheckBox button = sender as System.Windows.Controls.CheckBox;

            if (button == null)
                return;

            // IsChecked is a nullable bool, and the cast needs a definite checked or unchecked
            // state. A null, indeterminate value would make the cast throw.
            bool bCheckState    = (bool) button.IsChecked;
            bool bDataMaskState = m_DialogData.m_DimPosMask.m_bFlipHorizontalMask;

            // Does nothing when the box already matches the stored mask, for example after the box
            // was set from the data. Apply then runs only for a real change.
            if (bCheckState == bDataMaskState)
                return;

            // Cleared before the data is written and the controls are refreshed, so any control
            // events raised below return at once. It is set back only after Apply.
            bHandleEvents = false;

            m_DialogData.m_DimPosMask.m_bFlipHorizontalMask = bCheckState;
            // Called after the mask is written and while events are off.
            UpdateFlipHorizontalMaskCheck ();

            // Flag 1 is shared by the flip and offset handlers. The same value goes to both
            // UpdateDialogData and Apply.
            int iDialogModifyFlag = 1;

            UpdateDialogData (iDialogModifyFlag);

            // Set on every path that writes data, including the edit-box handlers that do not call
            // Apply.
            bChanged = true;

            Apply (iDialogModifyFlag);

            bHandleEvents = true;
        }

        /// <summary>
        /// Handles the horizontal flip toggle itself, writing the value in m_DimPos. Unlike the
        /// mask handler, it calls no refresh method before UpdateDialogData and Apply with flag 1.
        /// </summary>
        void OnClicked_CheckFlipHorizontal (object sender, RoutedEventArgs e)
        {
            if (!bHandleEvents)
                return;

            // Only an AllplanToggleButton is accepted, and any other sender makes the handler
            // return.
            AllplanToggleButton button = sender as AllplanToggleButton;

            if (button == null)
                return;

            bool bCheckState    = (bool) button.IsChecked;
            bool bDataState     = m_DialogData.m_DimPos.m_bFlipHorizontal;

            // Compares with the value m_DimPos.m_bFlipHorizontal, not with the mask, so each of
            // the two controls tracks its own field.
            if (bCheckState == bDataState)
                return;

            bHandleEvents = false;

            m_DialogData.m_DimPos.m_bFlipHorizontal = bCheckState;

            int iDialogModifyFlag = 1;

            UpdateDialogData (iDialogModifyFlag);

            bChanged = true;

            Apply (iDialogModifyFlag);

            bHandleEvents = true;
        }

        /// <summary>
        /// Vertical counterpart of the horizontal flip mask handler. It writes
        /// m_DimPosMask.m_bFlipVerticalMask and refreshes through UpdateFlipVerticalMaskCheck with
        /// flag 1.
        /// </summary>
        void OnClicked_CheckFlipVerticalMask (object sender, RoutedEventArgs e)
        {
            if (!bHandleEvents)
                return;

            System.Windows.Controls.CheckBox button = sender as System.Windows.Controls.CheckBox;

            if (button == null)
                return;

            bool bCheckState    = (bool) button.IsChecked;
            bool bDataMaskState = m_DialogData.m_DimPosMask.m_bFlipVerticalMask;

            if (bCheckState == bDataMaskState)
                return;

            bHandleEvents = false;

            m_DialogData.m_DimPosMask.m_bFlipVerticalMask = bCheckState;
            UpdateFlipVerticalMaskCheck ();

            int iDialogModifyFlag = 1;

            UpdateDialogData (iDialogModifyFlag);

            bChanged = true;

            Apply (iDialogModifyFlag);

            bHandleEvents = true;
        }

        /// <summary>
        /// Vertical counterpart of the horizontal toggle handler. It writes
        /// m_DimPos.m_bFlipVertical and applies with flag 1, with no extra refresh.
        /// </summary>
        void OnClicked_CheckFlipVertical (object sender, RoutedEventArgs e)
        {
            if (!bHandleEvents)
                return;

            AllplanToggleButton button = sender as AllplanToggleButton;

            if (button == null)
                return;

            bool bCheckState    = (bool) button.IsChecked;
            bool bDataState     = m_DialogData.m_DimPos.m_bFlipVertical;

            if (bCheckState == bDataState)
                return;

            bHandleEvents = false;

            m_DialogData.m_DimPos.m_bFlipVertical = bCheckState;

            int iDialogModifyFlag = 1;

            UpdateDialogData (iDialogModifyFlag);

            bChanged = true;

            Apply (iDialogModifyFlag);

            bHandleEvents = true;
        }

        /// <summary>
        /// Mask check box for the X offset. The offset masks live in m_DimDataMask, while the flip
        /// masks live in m_DimPosMask.
        /// </summary>
        void OnClicked_CheckOffsetXMask (object sender, RoutedEventArgs e)
        {
            if (!bHandleEvents)
                return;

            System.Windows.Controls.CheckBox button = sender as System.Windows.Controls.CheckBox;

            if (button == null)
                return;

            bool bCheckState    = (bool) button.IsChecked;
            bool bDataMaskState = m_DialogData.m_DimDataMask.m_bOffsetXMask;

            if (bCheckState == bDataMaskState)
                return;

            bHandleEvents = false;

            m_DialogData.m_DimDataMask.m_bOffsetXMask = bCheckState;
            // Called while events are off, so a change it makes to the check box is not handled
            // again.
            UpdateOffsetXMaskCheck ();

            int iDialogModifyFlag = 1;

            UpdateDialogData (iDialogModifyFlag);

            bChanged = true;

            Apply (iDialogModifyFlag);

            bHandleEvents = true;
        }

        /// <summary>
        /// Switches the X offset on or off. It stores m_bOffsetXEnabled, calls EnableOffsetXEdit
        /// and then applies with flag 1.
        /// </summary>
        void OnClicked_CheckOffsetX (object sender, RoutedEventArgs e)
        {
            if (!bHandleEvents)
                return;

            System.Windows.Controls.CheckBox button = sender as System.Windows.Controls.CheckBox;

            if (button == null)
                return;

            bool bCheckState    = (bool) button.IsChecked;
            bool bDataState     = m_DialogData.m_DimData.m_bOffsetXEnabled;

            if (bCheckState == bDataState)
                return;

            bHandleEvents = false;

            m_DialogData.m_DimData.m_bOffsetXEnabled = bCheckState;
            // Runs after the flag is written and with bHandleEvents false. OnChanged_EditOffsetX
            // therefore ignores any text change this call causes in the offset box.
            EnableOffsetXEdit ();

            int iDialogModifyFlag = 1;

            UpdateDialogData (iDialogModifyFlag);

            bChanged = true;

            Apply (iDialogModifyFlag);

            bHandleEvents = true;
        }

        /// <summary>
        /// Deferred path: every non-empty text change writes the parsed X offset but does not call
        /// Apply; it only enables the apply button. Typing "1", "12", "125" stores each of the
        /// three values in turn without running Apply three times.
        /// </summary>
        void OnChanged_EditOffsetX (object sender, TextChangedEventArgs e)
        {
            if (!bHandleEvents)
                return;

            // Expects to be wired only to an AllplanEditBox. Unlike the check-box handlers, there
            // is no null return after the cast.
            AllplanEditBox editBox = sender as AllplanEditBox;

            // Empty text, for example after the user deletes every character, keeps the previously
            // stored offset instead of writing a number.
            if (editBox.Text == "")
                return;

            // The text is parsed by GetDoubleValue and is not compared with the stored value. Any
            // non-empty change writes the value and marks the dialog changed.
            double dValue = editBox.GetDoubleValue ();

            m_DialogData.m_DimData.m_dOffsetX = dValue;

            // Edit handlers leave bHandleEvents as it is, so UpdateDialogData runs with events
            // enabled.
            int iDialogModifyFlag = 1;

            UpdateDialogData (iDialogModifyFlag);

            bChanged = true;

            EnableApplyButton (true);
        }

        /// <summary>
        /// Y-offset mask. It uses the same sequence as the X mask, with UpdateOffsetYMaskCheck and
        /// flag 1.
        /// </summary>
        void OnClicked_CheckOffsetYMask (object sender, RoutedEventArgs e)
        {
            if (!bHandleEvents)
                return;

            System.Windows.Controls.CheckBox button = sender as System.Windows.Controls.CheckBox;

            if (button == null)
                return;

            bool bCheckState    = (bool) button.IsChecked;
            bool bDataMaskState = m_DialogData.m_DimDataMask.m_bOffsetYMask;

            if (bCheckState == bDataMaskState)
                return;

            bHandleEvents = false;

            m_DialogData.m_DimDataMask.m_bOffsetYMask = bCheckState;
            UpdateOffsetYMaskCheck ();

            int iDialogModifyFlag = 1;

            UpdateDialogData (iDialogModifyFlag);

            bChanged = true;

            Apply (iDialogModifyFlag);

            bHandleEvents = true;
        }

        /// <summary>
        /// Y-offset enable check box. It stores m_bOffsetYEnabled, then calls EnableOffsetYEdit
        /// while events are off.
        /// </summary>
        void OnClicked_CheckOffsetY (object sender, RoutedEventArgs e)
        {
            if (!bHandleEvents)
                return;

            System.Windows.Controls.CheckBox button = sender as System.Windows.Controls.CheckBox;

            if (button == null)
                return;

            bool bCheckState    = (bool) button.IsChecked;
            bool bDataState     = m_DialogData.m_DimData.m_bOffsetYEnabled;

            if (bCheckState == bDataState)
                return;

            bHandleEvents = false;

            m_DialogData.m_DimData.m_bOffsetYEnabled = bCheckState;
            EnableOffsetYEdit ();

            int iDialogModifyFlag = 1;

            UpdateDialogData (iDialogModifyFlag);

            bChanged = true;

            Apply (iDialogModifyFlag);

            bHandleEvents = true;
        }

        /// <summary>
        /// Y-offset edit box. It follows the same deferred path as the X offset, storing m_dOffsetY
        /// and skipping empty text.
        /// </summary>
        void OnChanged_EditOffsetY (object sender, TextChangedEventArgs e)
        {
            if (!bHandleEvents)
                return;

            AllplanEditBox editBox = sender as AllplanEditBox;

            if (editBox.Text == "")
                return;

            double dValue = editBox.GetDoubleValue ();

            m_DialogData.m_DimData.m_dOffsetY = dValue;

            int iDialogModifyFlag = 1;

            UpdateDialogData (iDialogModifyFlag);

            bChanged = true;

            EnableApplyButton (true);
        }

        /// <summary>
        /// Z-offset mask. It uses the same sequence as the X and Y masks, with
        /// UpdateOffsetZMaskCheck and flag 1.
        /// </summary>
        void OnClicked_CheckOffsetZMask (object sender, RoutedEventArgs e)
        {
            if (!bHandleEvents)
                return;

            System.Windows.Controls.CheckBox button = sender as System.Windows.Controls.CheckBox;

            if (button == null)
                return;

            bool bCheckState    = (bool) button.IsChecked;
            bool bDataMaskState = m_DialogData.m_DimDataMask.m_bOffsetZMask;

            if (bCheckState == bDataMaskState)
                return;

            bHandleEvents = false;

            m_DialogData.m_DimDataMask.m_bOffsetZMask = bCheckState;
            UpdateOffsetZMaskCheck ();

            int iDialogModifyFlag = 1;

            UpdateDialogData (iDialogModifyFlag);

            bChanged = true;

            Apply (iDialogModifyFlag);

            bHandleEvents = true;
        }

        /// <summary>
        /// Z-offset enable check box. It stores m_bOffsetZEnabled and then calls EnableOffsetZEdit
        /// with events off.
        /// </summary>
        void OnClicked_CheckOffsetZ (object sender, RoutedEventArgs e)
        {
            if (!bHandleEvents)
                return;

            System.Windows.Controls.CheckBox button = sender as System.Windows.Controls.CheckBox;

            if (button == null)
                return;

            bool bCheckState    = (bool) button.IsChecked;
            bool bDataState     = m_DialogData.m_DimData.m_bOffsetZEnabled;

            if (bCheckState == bDataState)
                return;

            bHandleEvents = false;

            m_DialogData.m_DimData.m_bOffsetZEnabled = bCheckState;
            EnableOffsetZEdit ();

            int iDialogModifyFlag = 1;

            UpdateDialogData (iDialogModifyFlag);

            bChanged = true;

            Apply (iDialogModifyFlag);

            bHandleEvents = true;
        }

        /// <summary>
        /// Z-offset edit box. It writes m_dOffsetZ on non-empty text and only enables the apply
        /// button.
        /// </summary>
        void OnChanged_EditOffsetZ (object sender, TextChangedEventArgs e)
        {
            if (!bHandleEvents)
                return;

            AllplanEditBox editBox = sender as AllplanEditBox;

            if (editBox.Text == "")
                return;

            double dValue = editBox.GetDoubleValue ();

            m_DialogData.m_DimData.m_dOffsetZ = dValue;

            int iDialogModifyFlag = 1;

            UpdateDialogData (iDialogModifyFlag);

            bChanged = true;

            EnableApplyButton (true);
        }

        /// <summary>
        /// Mask for the rep dim type field. It uses flag 2, the group shared with the dimension
        /// line handlers.
        /// </summary>
        void OnClicked_CheckRepDimTypeMask (object sender, RoutedEventArgs e)
        {
            if (!bHandleEvents)
                return;

            System.Windows.Controls.CheckBox button = sender as System.Windows.Controls.CheckBox;

            if (button == null)
                return;

            bool bCheckState    = (bool) button.IsChecked;
            bool bDataMaskState = m_DialogData.m_DimDataMask.m_bRepDimTypeMask;

            if (bCheckState == bDataMaskState)
                return;

            bHandleEvents = false;

            m_DialogData.m_DimDataMask.m_bRepDimTypeMask = bCheckState;
            UpdateRepDimTypeMaskCheck ();

            int iDialogModifyFlag = 2;

            UpdateDialogData (iDialogModifyFlag);

            bChanged = true;

            Apply (iDialogModifyFlag);

            bHandleEvents = true;
        }

        /// <summary>
        /// Combo box for m_nRepDimType. The stored value is an ID taken from m_RepDimTypes, not the
        /// list index. The current selection is therefore checked by comparing the index with
        /// GetRepDimTypeSel of the stored ID.
        /// </summary>
        void OnSelChanged_ComboRepDimType (object sender, RoutedEventArgs e)
        {
            if (!bHandleEvents)
                return;

            // Expects a ComboBox sender. SelectedIndex is -1 when no item is selected.
            System.Windows.Controls.ComboBox combo = sender as System.Windows.Controls.ComboBox;

            int nSel = combo.SelectedIndex;

            // Returns when the selection already corresponds to the stored type, for example after
            // the combo was set from the data.
            if (nSel == GetRepDimTypeSel (m_DialogData.m_DimData.m_nRepDimType))
                return;

            // Rejects -1 and any index at or past the list's count, so the lookup below stays in
            // range.
            if (nSel < 0 || nSel >= m_RepDimTypes.Count)
                return;

            bHandleEvents = false;

            // The combo index is used directly as an index into m_RepDimTypes, so the combo items
            // must be in the same order as that list. For example, picking index 2 when
            // m_RepDimTypes[2].m_nID is 7 stores 7.
            m_DialogData.m_DimData.m_nRepDimType = m_RepDimTypes[nSel].m_nID;

            int iDialogModifyFlag = 2;

            UpdateDialogData (iDialogModifyFlag);

            bChanged = true;

            Apply (iDialogModifyFlag);

            bHandleEvents = true;
        }

        /// <summary>
        /// Mask for the dimension line type, in flag group 2.
        /// </summary>
        void OnClicked_CheckDimLineTypeMask (object sender, RoutedEventArgs e)
        {
            if (!bHandleEvents)
                return;

            System.Windows.Controls.CheckBox button = sender as System.Windows.Controls.CheckBox;

            if (button == null)
                return;

            bool bCheckState    = (bool) button.IsChecked;
            bool bDataMaskState = m_DialogData.m_DimDataMask.m_bDimLineTypeMask;

            if (bCheckState == bDataMaskState)
                return;

            bHandleEvents = false;

            m_DialogData.m_DimDataMask.m_bDimLineTypeMask = bCheckState;
            // Refreshes the mask check box after the write, with events still off.
            UpdateDimLineTypeMaskCheck ();

            int iDialogModifyFlag = 2;

            UpdateDialogData (iDialogModifyFlag);

            bChanged = true;

            Apply (iDialogModifyFlag);

            bHandleEvents = true;
        }

        /// <summary>
        /// Dimension line type combo. Besides storing the ID, it may rewrite the leading text for
        /// radius dimensions and then calls EnableDimLineOffsetEdit, all with events off, before
        /// applying with flag 2.
        /// </summary>
        void OnSelChanged_ComboDimLineType (object sender, RoutedEventArgs e)
        {
            if (!bHandleEvents)
                return;

            System.Windows.Controls.ComboBox combo = sender as System.Windows.Controls.ComboBox;

            int nSel = combo.SelectedIndex;

            if (nSel == GetDimLineTypeSel (m_DialogData.m_DimData.m_nDimLineType))
                return;

            if (nSel < 0 || nSel >= m_DimLineTypes.Count)
                return;

            bHandleEvents = false;

            m_DialogData.m_DimData.m_nDimLineType = m_DimLineTypes[nSel].m_nID;

            // A radius dimension with the diameter line type gets the leading text "Ø".
            if (DimType == (int)eDimType.typeRAD) {

                // Choosing the diameter type replaces any leading text with "Ø", so a stored "R"
                // becomes "Ø".
                if (m_DialogData.m_DimData.m_nDimLineType == (int)eDimLineType.dimLineDIAM)
                    m_DialogData.m_DimData.m_sLeadingText = "Ø";
                else {
                    // Any other line type clears the leading text only when it is exactly "Ø". A
                    // prefix the user typed, such as "R", is kept.
                    if (m_DialogData.m_DimData.m_sLeadingText == "Ø")
                        m_DialogData.m_DimData.m_sLeadingText = "";
                    }

                // With bHandleEvents false, OnChanged_EditLeadingText ignores any text change this
                // causes. The leading-text change is applied here under flag 2, not flag 32.
                UpdateLeadingTextEdit ();
                }

            // Called for every dimension type, not only radius, once the new line type is stored.
            EnableDimLineOffsetEdit ();

            int iDialogModifyFlag = 2;

            UpdateDialogData (iDialogModifyFlag);

            bChanged = true;

            Apply (iDialogModifyFlag);

            bHandleEvents = true;
        }

        /// <summary>
        /// Mask for the dimension line offset, in flag group 2.
        /// </summary>
        void OnClicked_CheckDimLineOffsetMask (object sender, RoutedEventArgs e)
        {
            if (!bHandleEvents)
                return;

            System.Windows.Controls.CheckBox button = sender as System.Windows.Controls.CheckBox;

            if (button == null)
                return;

            bool bCheckState    = (bool) button.IsChecked;
            bool bDataMaskState = m_DialogData.m_DimDataMask.m_bDimLineOffsetMask;

            if (bCheckState == bDataMaskState)
                return;

            bHandleEvents = false;

            m_DialogData.m_DimDataMask.m_bDimLineOffsetMask = bCheckState;
            UpdateDimLineOffsetMaskCheck ();

            int iDialogModifyFlag = 2;

            UpdateDialogData (iDialogModifyFlag);

            bChanged = true;

            Apply (iDialogModifyFlag);

            bHandleEvents = true;
        }

        /// <summary>
        /// Deferred edit for m_dDimLineOffset with flag 2. Empty text keeps the old value, and
        /// Apply is left to the apply button.
        /// </summary>
        void OnChanged_EditDimLineOffset (object sender, TextChangedEventArgs e)
        {
            if (!bHandleEvents)
                return;

            AllplanEditBox editBox = sender as AllplanEditBox;

            if (editBox.Text == "")
                return;

            double dValue = editBox.GetDoubleValue ();

            m_DialogData.m_DimData.m_dDimLineOffset = dValue;

            int iDialogModifyFlag = 2;

            UpdateDialogData (iDialogModifyFlag);

            bChanged = true;

            EnableApplyButton (true);
        }

        /// <summary>
        /// Mask for the extension line type. The extension line handlers use flag 4.
        /// </summary>
        void OnClicked_CheckExtLineTypeMask (object sender, RoutedEventArgs e)
        {
            if (!bHandleEvents)
                return;

            System.Windows.Controls.CheckBox button = sender as System.Windows.Controls.CheckBox;

            if (button == null)
                return;

            bool bCheckState    = (bool) button.IsChecked;
            bool bDataMaskState = m_DialogData.m_DimDataMask.m_bExtLineTypeMask;

            if (bCheckState == bDataMaskState)
                return;

            bHandleEvents = false;

            m_DialogData.m_DimDataMask.m_bExtLineTypeMask = bCheckState;
            UpdateExtLineTypeMaskCheck ();

            int iDialogModifyFlag = 4;

            UpdateDialogData (iDialogModifyFlag);

            bChanged = true;

            Apply (iDialogModifyFlag);

            bHandleEvents = true;
        }

        /// <summary>
        /// Extension line type combo. It compares the index with GetExtLineTypeSel of the stored ID
        /// and indexes m_ExtLineTypes directly, so the combo order must match that list.
        /// </summary>
        void OnSelChanged_ComboExtLineType (object sender, RoutedEventArgs e)
        {
            if (!bHandleEvents)
                return;

            System.Windows.Controls.ComboBox combo = sender as System.Windows.Controls.ComboBox;

            int nSel = combo.SelectedIndex;

            if (nSel == GetExtLineTypeSel (m_DialogData.m_DimData.m_nExtLineType))
                return;

            if (nSel < 0 || nSel >= m_ExtLineTypes.Count)
                return;

            bHandleEvents = false;

            m_DialogData.m_DimData.m_nExtLineType = m_ExtLineTypes[nSel].m_nID;

            // Called after the new type is stored and while events are off.
            EnableExtLineOffsetEdit ();

            int iDialogModifyFlag = 4;

            UpdateDialogData (iDialogModifyFlag);

            bChanged = true;

            Apply (iDialogModifyFlag);

            bHandleEvents = true;
        }

        /// <summary>
        /// Mask for the extension line offset, in flag group 4.
        /// </summary>
        void OnClicked_CheckExtLineOffsetMask (object sender, RoutedEventArgs e)
        {
            if (!bHandleEvents)
                return;

            System.Windows.Controls.CheckBox button = sender as System.Windows.Controls.CheckBox;

            if (button == null)
                return;

            bool bCheckState    = (bool) button.IsChecked;
            bool bDataMaskState = m_DialogData.m_DimDataMask.m_bExtLineOffsetMask;

            if (bCheckState == bDataMaskState)
                return;

            bHandleEvents = false;

            m_DialogData.m_DimDataMask.m_bExtLineOffsetMask = bCheckState;
            UpdateExtLineOffsetMaskCheck ();

            int iDialogModifyFlag = 4;

            UpdateDialogData (iDialogModifyFlag);

            bChanged = true;

            Apply (iDialogModifyFlag);

            bHandleEvents = true;
        }

        /// <summary>
        /// Deferred edit for m_dExtLineOffset with flag 4. It skips empty text and does not call
        /// Apply.
        /// </summary>
        void OnChanged_EditExtLineOffset (object sender, TextChangedEventArgs e)
        {
            if (!bHandleEvents)
                return;

            AllplanEditBox editBox = sender as AllplanEditBox;

            if (editBox.Text == "")
                return;

            double dValue = editBox.GetDoubleValue ();

            m_DialogData.m_DimData.m_dExtLineOffset = dValue;

            int iDialogModifyFlag = 4;

            UpdateDialogData (iDialogModifyFlag);

            bChanged = true;

            EnableApplyButton (true);
        }

        /// <summary>
        /// Mask for the text font. The text handlers from here on use flag 16, except the leading
        /// texts and the unit-related edits, which use 32.
        /// </summary>
        void OnClicked_CheckTextFontMask (object sender, RoutedEventArgs e)
        {
            if (!bHandleEvents)
                return;

            System.Windows.Controls.CheckBox button = sender as System.Windows.Controls.CheckBox;

            if (button == null)
                return;

            bool bCheckState    = (bool) button.IsChecked;
            bool bDataMaskState = m_DialogData.m_DimDataMask.m_bTextFontMask;

            if (bCheckState == bDataMaskState)
                return;

            bHandleEvents = false;

            m_DialogData.m_DimDataMask.m_bTextFontMask = bCheckState;
            UpdateTextFontMaskCheck ();

            int iDialogModifyFlag = 16;

            UpdateDialogData (iDialogModifyFlag);

            bChanged = true;

            Apply (iDialogModifyFlag);

            bHandleEvents = true;
        }

        /// <summary>
        /// The font is stored as a string from m_DialogData.m_Fonts, not as an ID. The selected
        /// index is compared with GetFontSel of the stored font name.
        /// </summary>
        void OnSelChanged_ComboTextFont (object sender, RoutedEventArgs e)
        {
            if (!bHandleEvents)
                return;

            System.Windows.Controls.ComboBox combo = sender as System.Windows.Controls.ComboBox;
            int nSel = combo.SelectedIndex;

            if (nSel == GetFontSel (m_DialogData.m_DimData.m_sTextFont))
                return;

            // The combo index is used directly on m_Fonts, so the combo must list the fonts in the
            // same order as m_Fonts.
            if (nSel < 0 || nSel >= m_DialogData.m_Fonts.Count)
                return;

            bHandleEvents = false;

            m_DialogData.m_DimData.m_sTextFont = m_DialogData.m_Fonts[nSel];

            int iDialogModifyFlag = 16;

            UpdateDialogData (iDialogModifyFlag);

            bChanged = true;

            Apply (iDialogModifyFlag);

            bHandleEvents = true;
        }

        /// <summary>
        /// Mask for the text height, in flag group 16.
        /// </summary>
        void OnClicked_CheckTextHeightMask (object sender, RoutedEventArgs e)
        {
            if (!bHandleEvents)
                return;

            System.Windows.Controls.CheckBox button = sender as System.Windows.Controls.CheckBox;

            if (button == null)
                return;

            bool bCheckState    = (bool) button.IsChecked;
            bool bDataMaskState = m_DialogData.m_DimDataMask.m_bTextHeightMask;

            if (bCheckState == bDataMaskState)
                return;

            bHandleEvents = false;

            m_DialogData.m_DimDataMask.m_bTextHeightMask = bCheckState;
            UpdateTextHeightMaskCheck ();

            int iDialogModifyFlag = 16;

            UpdateDialogData (iDialogModifyFlag);

            bChanged = true;

            Apply (iDialogModifyFlag);

            bHandleEvents = true;
        }

        /// <summary>
        /// Deferred edit for m_dTextHeight with flag 16. It skips empty text and only enables the
        /// apply button.
        /// </summary>
        void OnChanged_EditTextHeight (object sender, TextChangedEventArgs e)
        {
            if (!bHandleEvents)
                return;

            AllplanEditBox editBox = sender as AllplanEditBox;

            if (editBox.Text == "")
                return;

            double dValue = editBox.GetDoubleValue ();

            m_DialogData.m_DimData.m_dTextHeight = dValue;

            int iDialogModifyFlag = 16;

            UpdateDialogData (iDialogModifyFlag);

            bChanged = true;

            EnableApplyButton (true);
        }

        /// <summary>
        /// Mask for the text offset, in flag group 16.
        /// </summary>
        void OnClicked_CheckTextOffsetMask (object sender, RoutedEventArgs e)
        {
            if (!bHandleEvents)
                return;

            System.Windows.Controls.CheckBox button = sender as System.Windows.Controls.CheckBox;

            if (button == null)
                return;

            bool bCheckState    = (bool) button.IsChecked;
            bool bDataMaskState = m_DialogData.m_DimDataMask.m_bTextOffsetMask;

            if (bCheckState == bDataMaskState)
                return;

            bHandleEvents = false;

            m_DialogData.m_DimDataMask.m_bTextOffsetMask = bCheckState;
            UpdateTextOffsetMaskCheck ();

            int iDialogModifyFlag = 16;

            UpdateDialogData (iDialogModifyFlag);

            bChanged = true;

            Apply (iDialogModifyFlag);

            bHandleEvents = true;
        }

        /// <summary>
        /// Deferred edit for m_dTextOffset with flag 16.
        /// </summary>
        void OnChanged_EditTextOffset (object sender, TextChangedEventArgs e)
        {
            if (!bHandleEvents)
                return;

            AllplanEditBox editBox = sender as AllplanEditBox;

            if (editBox.Text == "")
                return;

            double dValue = editBox.GetDoubleValue ();

            m_DialogData.m_DimData.m_dTextOffset = dValue;

            int iDialogModifyFlag = 16;

            UpdateDialogData (iDialogModifyFlag);

            bChanged = true;

            EnableApplyButton (true);
        }

        /// <summary>
        /// Value check box for m_bDimText. It calls no refresh method, only UpdateDialogData and
        /// Apply with flag 16.
        /// </summary>
        void OnClicked_CheckDimText (object sender, RoutedEventArgs e)
        {
            if (!bHandleEvents)
                return;

            System.Windows.Controls.CheckBox button = sender as System.Windows.Controls.CheckBox;

            if (button == null)
                return;

            bool bCheckState    = (bool) button.IsChecked;
            bool bDataState     = m_DialogData.m_DimData.m_bDimText;

            if (bCheckState == bDataState)
                return;

            bHandleEvents = false;

            m_DialogData.m_DimData.m_bDimText = bCheckState;

            int iDialogModifyFlag = 16;

            UpdateDialogData (iDialogModifyFlag);

            bChanged = true;

            Apply (iDialogModifyFlag);

            bHandleEvents = true;
        }

        /// <summary>
        /// Mask for the additional text, in flag group 16.
        /// </summary>
        void OnClicked_CheckAdditionalTextMask (object sender, RoutedEventArgs e)
        {
            if (!bHandleEvents)
                return;

            System.Windows.Controls.CheckBox button = sender as System.Windows.Controls.CheckBox;

            if (button == null)
                return;

            bool bCheckState    = (bool) button.IsChecked;
            bool bDataMaskState = m_DialogData.m_DimDataMask.m_bAdditionalTextMask;

            if (bCheckState == bDataMaskState)
                return;

            bHandleEvents = false;

            m_DialogData.m_DimDataMask.m_bAdditionalTextMask = bCheckState;
            UpdateAdditionalTextMaskCheck ();

            int iDialogModifyFlag = 16;

            UpdateDialogData (iDialogModifyFlag);

            bChanged = true;

            Apply (iDialogModifyFlag);

            bHandleEvents = true;
        }

        /// <summary>
        /// String edit for the additional text. Unlike the numeric edits, empty text is not
        /// skipped, so clearing the box stores an empty string. Text equal to the stored value
        /// returns early.
        /// </summary>
        void OnChanged_EditAdditionalText (object sender, TextChangedEventArgs e)
        {
            if (!bHandleEvents)
                return;

            AllplanEditBox editBox = sender as AllplanEditBox;

            string sValue = editBox.Text;
            string sData = m_DialogData.m_DimData.m_sAdditionalText;

            if (sValue == sData)
                return;

            m_DialogData.m_DimData.m_sAdditionalText = sValue;

            int iDialogModifyFlag = 16;

            UpdateDialogData (iDialogModifyFlag);

            bChanged = true;

            EnableApplyButton (true);
        }

        /// <summary>
        /// Mask for the dimension text, paired with the m_bDimText value check box.
        /// </summary>
        void OnClicked_CheckDimTextMask (object sender, RoutedEventArgs e)
        {
            if (!bHandleEvents)
                return;

            System.Windows.Controls.CheckBox button = sender as System.Windows.Controls.CheckBox;

            if (button == null)
                return;

            bool bCheckState    = (bool) button.IsChecked;
            bool bDataMaskState = m_DialogData.m_DimDataMask.m_bDimTextMask;

            if (bCheckState == bDataMaskState)
                return;

            bHandleEvents = false;

            m_DialogData.m_DimDataMask.m_bDimTextMask = bCheckState;
            UpdateDimTextMaskCheck ();

            int iDialogModifyFlag = 16;

            UpdateDialogData (iDialogModifyFlag);

            bChanged = true;

            Apply (iDialogModifyFlag);

            bHandleEvents = true;
        }

        /// <summary>
        /// Leading text edit with flag 32, unlike the other text fields at 16. Clearing the box
        /// stores an empty string; identical text returns without marking a change.
        /// </summary>
        void OnChanged_EditLeadingText (object sender, TextChangedEventArgs e)
        {
            if (!bHandleEvents)
                return;

            AllplanEditBox editBox = sender as AllplanEditBox;

            string sValue = editBox.Text;

            string sData = m_DialogData.m_DimData.m_sLeadingText;

            if (sValue == sData)
                return;

            m_DialogData.m_DimData.m_sLeadingText = sValue;

            int iDialogModifyFlag = 32;

            UpdateDialogData (iDialogModifyFlag);

            bChanged = true;

            EnableApplyButton (true);
        }

        /// <summary>
        /// Mask for the X dimension text, in flag group 16.
        /// </summary>
        void OnClicked_CheckDimXTextMask (object sender, RoutedEventArgs e)
        {
            if (!bHandleEvents)
                return;

            System.Windows.Controls.CheckBox button = sender as System.Windows.Controls.CheckBox;

            if (button == null)
                return;

            bool bCheckState    = (bool) button.IsChecked;
            bool bDataMaskState = m_DialogData.m_DimDataMask.m_bDimXTextMask;

            if (bCheckState == bDataMaskState)
                return;

            bHandleEvents = false;

            m_DialogData.m_DimDataMask.m_bDimXTextMask = bCheckState;
            UpdateDimXTextMaskCheck ();

            int iDialogModifyFlag = 16;

            UpdateDialogData (iDialogModifyFlag);

            bChanged = true;

            Apply (iDialogModifyFlag);

            bHandleEvents = true;
        }

        /// <summary>
        /// Value check box for m_bDimXText. It applies at once with flag 16 and no extra refresh.
        /// </summary>
        void OnClicked_CheckDimXText (object sender, RoutedEventArgs e)
        {
            if (!bHandleEvents)
                return;

            System.Windows.Controls.CheckBox button = sender as System.Windows.Controls.CheckBox;

            if (button == null)
                return;

            bool bCheckState    = (bool) button.IsChecked;
            bool bDataState     = m_DialogData.m_DimData.m_bDimXText;

            if (bCheckState == bDataState)
                return;

            bHandleEvents = false;

            m_DialogData.m_DimData.m_bDimXText = bCheckState;

            int iDialogModifyFlag = 16;

            UpdateDialogData (iDialogModifyFlag);

            bChanged = true;

            Apply (iDialogModifyFlag);

            bHandleEvents = true;
        }

        /// <summary>
        /// Leading text for X, with flag 32. Any text, including empty, is stored when it differs
        /// from the data.
        /// </summary>
        void OnChanged_EditLeadingXText (object sender, TextChangedEventArgs e)
        {
            if (!bHandleEvents)
                return;

            AllplanEditBox editBox = sender as AllplanEditBox;

            string sValue = editBox.Text;

            string sData = m_DialogData.m_DimData.m_sLeadingXText;

            if (sValue == sData)
                return;

            m_DialogData.m_DimData.m_sLeadingXText = sValue;

            int iDialogModifyFlag = 32;

            UpdateDialogData (iDialogModifyFlag);

            bChanged = true;

            EnableApplyButton (true);
        }

        /// <summary>
        /// Mask for the Y dimension text, in flag group 16.
        /// </summary>
        void OnClicked_CheckDimYTextMask (object sender, RoutedEventArgs e)
        {
            if (!bHandleEvents)
                return;

            System.Windows.Controls.CheckBox button = sender as System.Windows.Controls.CheckBox;

            if (button == null)
                return;

            bool bCheckState    = (bool) button.IsChecked;
            bool bDataMaskState = m_DialogData.m_DimDataMask.m_bDimYTextMask;

            if (bCheckState == bDataMaskState)
                return;

            bHandleEvents = false;

            m_DialogData.m_DimDataMask.m_bDimYTextMask = bCheckState;
            UpdateDimYTextMaskCheck ();

            int iDialogModifyFlag = 16;

            UpdateDialogData (iDialogModifyFlag);

            bChanged = true;

            Apply (iDialogModifyFlag);

            bHandleEvents = true;
        }

        /// <summary>
        /// Value check box for m_bDimYText, with flag 16.
        /// </summary>
        void OnClicked_CheckDimYText (object sender, RoutedEventArgs e)
        {
            if (!bHandleEvents)
                return;

            System.Windows.Controls.CheckBox button = sender as System.Windows.Controls.CheckBox;

            if (button == null)
                return;

            bool bCheckState    = (bool) button.IsChecked;
            bool bDataState     = m_DialogData.m_DimData.m_bDimYText;

            if (bCheckState == bDataState)
                return;

            bHandleEvents = false;

            m_DialogData.m_DimData.m_bDimYText = bCheckState;

            int iDialogModifyFlag = 16;

            UpdateDialogData (iDialogModifyFlag);

            bChanged = true;

            Apply (iDialogModifyFlag);

            bHandleEvents = true;
        }

        /// <summary>
        /// Leading text for Y, with flag 32 and the same compare-then-store rule as the X leading
        /// text.
        /// </summary>
        void OnChanged_EditLeadingYText (object sender, TextChangedEventArgs e)
        {
            if (!bHandleEvents)
                return;

            AllplanEditBox editBox = sender as AllplanEditBox;

            string sValue = editBox.Text;

            string sData = m_DialogData.m_DimData.m_sLeadingYText;

            if (sValue == sData)
                return;

            m_DialogData.m_DimData.m_sLeadingYText = sValue;

            int iDialogModifyFlag = 32;

            UpdateDialogData (iDialogModifyFlag);

            bChanged = true;

            EnableApplyButton (true);
        }

        /// <summary>
        /// Mask for the unit type. It uses flag 16, while the unit combo itself uses 32.
        /// </summary>
        void OnClicked_CheckUnitTypeMask (object sender, RoutedEventArgs e)
        {
            if (!bHandleEvents)
                return;

            System.Windows.Controls.CheckBox button = sender as System.Windows.Controls.CheckBox;

            if (button == null)
                return;

            bool bCheckState    = (bool) button.IsChecked;
            bool bDataMaskState = m_DialogData.m_DimDataMask.m_bUnitTypeMask;

            if (bCheckState == bDataMaskState)
                return;

            bHandleEvents = false;

            m_DialogData.m_DimDataMask.m_bUnitTypeMask = bCheckState;
            UpdateUnitTypeMaskCheck ();

            int iDialogModifyFlag = 16;

            UpdateDialogData (iDialogModifyFlag);

            bChanged = true;

            Apply (iDialogModifyFlag);

            bHandleEvents = true;
        }

        /// <summary>
        /// Unit type combo. For angle and slope dimensions it rescales m_dRoundOff from the old
        /// unit to the new one before storing the new unit ID. It then calls EnableRoundOffEdit and
        /// applies with flag 32.
        /// </summary>
        void OnSelChanged_ComboUnitType (object sender, RoutedEventArgs e)
        {
            if (!bHandleEvents)
                return;

            System.Windows.Controls.ComboBox combo = sender as System.Windows.Controls.ComboBox;

            int nSel = combo.SelectedIndex;

            if (nSel == GetUnitTypeSel (m_DialogData.m_DimData.m_nUnitType))
                return;

            if (nSel < 0 || nSel >= m_UnitTypes.Count)
                return;

            bHandleEvents = false;

            // For every other dimension type, the round-off value stays as it is when the unit
            // changes.
            if (DimType == (int)eDimType.typeANG ||
                DimType == (int)eDimType.typeSLP) {

                // convert round off

                int  nOldUnitType = m_DialogData.m_DimData.m_nUnitType;
                // The old unit is read from the data before m_nUnitType is overwritten further
                // down. Moving that assignment above this block would make old and new the
                // same, and no conversion would happen.
                int  nNewUnitType = m_UnitTypes[nSel].m_nID;
                // The conversion has two steps: the old value is first taken to an intermediate in
                // dTempRoundOff, then to the new unit. RAD, PERC and FRAC pass through unchanged
                // in both steps, so PERC to FRAC leaves 0.05 as 0.05.
                double dOldRoundOff  = m_DialogData.m_DimData.m_dRoundOff;

                // Starting from the old value means an old unit that matches none of the cases
                // below passes through unchanged.
                double dTempRoundOff = dOldRoundOff;

                if (nOldUnitType == (int)eUnitType.unitRAD)
                    dTempRoundOff = dOldRoundOff;

                // For old degrees the value is scaled by 180/π. Example: 0.0087266 / π * 180 ≈ 0.5.
                if (nOldUnitType == (int)eUnitType.unitDEG)
                    dTempRoundOff = dOldRoundOff / System.Math.PI * 180;

                // For old gon the value is scaled by 200/π. Example: 0.0078540 / π * 200 ≈ 0.5.
                if (nOldUnitType == (int)eUnitType.unitGON)
                    dTempRoundOff = dOldRoundOff / System.Math.PI * 200;

                if (nOldUnitType == (int)eUnitType.unitPERC)
                    dTempRoundOff = dOldRoundOff;

                if (nOldUnitType == (int)eUnitType.unitFRAC)
                    dTempRoundOff = dOldRoundOff;

                // Worked example, DEG to GON: 0.0087266 becomes about 0.5 in the first step, then
                // 0.5 / 200 * π ≈ 0.0078540. With the same unit on both sides the input comes
                // back, since each step is the inverse of the other.
                double dNewRoundOff = dTempRoundOff;

                if (nNewUnitType == (int)eUnitType.unitRAD)
                    dNewRoundOff = dTempRoundOff;

                // This is the inverse of the degree scaling above. Example: 0.5 from radians to degrees
                // gives 0.5 / 180 * π ≈ 0.0087266, and converting back yields 0.5 again.
                if (nNewUnitType == (int)eUnitType.unitDEG)
                    dNewRoundOff = dTempRoundOff / 180 * System.Math.PI;

                // This is the inverse of the gon scaling above. Example: 0.5 / 200 * π ≈ 0.0078540.
                if (nNewUnitType == (int)eUnitType.unitGON)
                    dNewRoundOff = dTempRoundOff / 200 * System.Math.PI;

                if (nNewUnitType == (int)eUnitType.unitPERC)
                    dNewRoundOff = dTempRoundOff;

                if (nNewUnitType == (int)eUnitType.unitFRAC)
                    dNewRoundOff = dTempRoundOff;

                // Written back only inside the angle and slope branch.
                m_DialogData.m_DimData.m_dRoundOff = dNewRoundOff;
                }

            // The new ID is stored here for every dimension type.
            m_DialogData.m_DimData.m_nUnitType = m_UnitTypes[nSel].m_nID;

            // Called with events off, after the unit and any converted round-off are stored.
            EnableRoundOffEdit ();

            // Same flag as the leading texts and the round-off edit.
            int iDialogModifyFlag = 32;

            UpdateDialogData (iDialogModifyFlag);

            bChanged = true;

            Apply (iDialogModifyFlag);

            bHandleEvents = true;
        }

        /// <summary>
        /// Mask for the round-off. It uses flag 16, while the round-off edit and the unit combo use
        /// 32.
        /// </summary>
        void OnClicked_CheckRoundOffMask (object sender, RoutedEventArgs e)
        {
            if (!bHandleEvents)
                return;

            System.Windows.Controls.CheckBox button = sender as System.Windows.Controls.CheckBox;

            if (button == null)
                return;

            bool bCheckState    = (bool) button.IsChecked;
            bool bDataMaskState = m_DialogData.m_DimDataMask.m_bRoundOffMask;

            if (bCheckState == bDataMaskState)
                return;

            bHandleEvents = false;

            m_DialogData.m_DimDataMask.m_bRoundOffMask = bCheckState;
            UpdateRoundOffMaskCheck ();

            int iDialogModifyFlag = 16;

            UpdateDialogData (iDialogModifyFlag);

            bChanged = true;

            Apply (iDialogModifyFlag);

            bHandleEvents = true;
        }

        /// <summary>
        /// Deferred edit for m_dRoundOff with flag 32. The typed number is stored as it is, with no
        /// unit conversion, unlike in OnSelChanged_ComboUnitType. Empty text keeps the old value.
        /// </summary>
        void OnChanged_EditRoundOff (object sender, TextChangedEventArgs e)
        {
            if (!bHandleEvents)
                return;

            AllplanEditBox editBox = sender as AllplanEditBox;

            if (editBox.Text == "")
                return;

            double dValue = editBox.GetDoubleValue ();

            m_DialogData.m_DimData.m_dRoundOff = dValue;

            int iDialogModifyFlag = 32;

            UpdateDialogData (iDialogModifyFlag);

            bChanged = true;

            EnableApplyButton (true);
        }
    }
}
