/*
 * Exposes the palette view's settings to the host and to WPF bindings, and passes dialog data on
 * to listeners. CommonControlsInit converts between the host's init structure and the
 * WpfControlsInitObject dependency property, copying the array-data pointer, document id and Stw
 * pointer one field at a time in each direction. EnableApply stores its flag and, when an apply
 * button is configured, also enables or disables that button in the dialog bar. ControlWidth is a
 * plain field that signals changes through a hand-written PropertyChanged event. UpdateDialogData
 * wraps m_DialogData and a type code in event arguments and raises EventWithDialogData.
 */
using System;
using System.ComponentModel;

using System.Windows;
using System.Windows.Markup;
using System.Windows.Resources;
using System.Windows.Controls;

using AllplanWpfControls;

using WpfGuiHelpers;

namespace SpatialDimWpfDlg
{
    /// <summary>
    /// Code behind for PaletteView
    /// </summary>
    public partial class PaletteView: AllplanPaletteContentBase, INotifyPropertyChanged
    {
        #region public properties

        /// <summary>
        /// Write-only in spirit: the getter does not return a stored object but builds a new
        /// CommonControlsInitInfoManaged on every read from the current WpfControlsInitObject.
        /// </summary>
        public CommonControlsInitInfoManaged CommonControlsInit
        {
            set
            {
                // Each set replaces the whole init object instead of changing the existing one, so
                // the dependency property gets a new value and all three fields come from the same
                // assignment.
                WpfControlsInitObject = new WpfControlInitObject
                {
                    AllplanArrayDataPointer = value.m_ptrArrayData,
                    AllplanDocID            = value.m_DocId,
                    AllplanStwPointer       = value.m_Stw
                };

            }
            get
            {
                CommonControlsInitInfoManaged init = new CommonControlsInitInfoManaged();
                init.m_ptrArrayData = WpfControlsInitObject.AllplanArrayDataPointer;
                init.m_DocId = WpfControlsInitObject.AllplanDocID;
                init.m_Stw = WpfControlsInitObject.AllplanStwPointer;
                return init;
            }
        }


        public WpfControlInitObject WpfControlsInitObject
        {
            get { return (WpfControlInitObject)GetValue(WpfControlsInitObjectProperty); }
            // The setter goes through the property key, so code outside this class can change this
            // value only by assigning CommonControlsInit.
            private set { SetValue(WpfControlsInitObjectPropertyKey, value); }
        }

        public bool Modeless
        {
            get { return (bool)GetValue(ModelessProperty); }
            set { SetValue(ModelessProperty, value); }
        }

        public int DialogType
        {
            get { return (int)GetValue(DialogTypeProperty); }
            set { SetValue(DialogTypeProperty, value); }
        }
        public int DimType
        {
            get { return (int)GetValue(DimTypeProperty); }
            set { SetValue(DimTypeProperty, value); }
        }
        public bool ApplyButton
        {
            get { return (bool)GetValue(ApplyButtonProperty); }
            set { SetValue(ApplyButtonProperty, value); }
        }
        /// <summary>
        /// The dialog bar follows this flag only when ApplyButton is already true at the moment of
        /// the set, so ApplyButton has to be set first.
        /// </summary>
        public bool EnableApply
        {
            get { return (bool)GetValue(EnableApplyProperty); }
            set { SetValue(EnableApplyProperty, value);
 
                // Example: with ApplyButton false, setting EnableApply to true changes only the
                // dependency property and leaves the dialog bar untouched; with ApplyButton true,
                // the SDB_APPLY_BUTTON entry gets IsEnabled = true as well.
                if (ApplyButton) {
                    m_Dialogbar[AllplanStandardDialogBar.SDBButtonType.SDB_APPLY_BUTTON].IsEnabled = value;
				}
            }
        }

        #endregion

        #region Bindable properties

        /// <summary>
        /// Unlike the properties above, this value lives in a field, not in a dependency property,
        /// so bindings learn about changes only through NotifyPropertyChanged.
        /// </summary>
        public double ControlWidth
        {
            get { return m_dControlWidth; }
            set
            {
                m_dControlWidth = value;
                NotifyPropertyChanged("ControlWidth");
            }
        }

        #endregion

        #region INotifyPropertyChanged members

        /// <summary>
        /// Backing delegate for the explicit add and remove accessors below; NotifyPropertyChanged
        /// invokes it directly.
        /// </summary>
        private PropertyChangedEventHandler propertyChanged;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add { propertyChanged += value; }
            remove { propertyChanged -= value; }
        }
        protected void NotifyPropertyChanged(String info)
        {
            // With no subscribers the delegate is null and no notification is raised.
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        #endregion
        #region public methods

        /// <summary>
        /// Remove the lost focus and edit finished events of the edit boxes
        /// </summary>
        private void RemoveLostFocusEvents()
        {
            // Handlers are detached only in the mode without an apply button; when an apply button
            // exists they stay attached.
            if (!ApplyButton)
            {
                // Every edit box loses both handlers, LostKeyboardFocus here and
                // EditationHasFinishedEvent further down, so after this call neither a focus
                // change nor a finished edit in these boxes reaches OnLostFocus_Edit or
                // OnEditFinished_Edit.
                m_EditOffsetX.LostKeyboardFocus      -= OnLostFocus_Edit;
                m_EditOffsetY.LostKeyboardFocus      -= OnLostFocus_Edit;
                m_EditOffsetZ.LostKeyboardFocus      -= OnLostFocus_Edit;

                m_EditDistance.LostKeyboardFocus     -= OnLostFocus_Edit;

                m_EditRotation.LostKeyboardFocus     -= OnLostFocus_Edit;
                m_EditDimLineOffset.LostKeyboardFocus-= OnLostFocus_Edit;
                m_EditExtLineOffset.LostKeyboardFocus-= OnLostFocus_Edit;
                m_EditTextHeight.LostKeyboardFocus   -= OnLostFocus_Edit;
                m_EditTextOffset.LostKeyboardFocus   -= OnLostFocus_Edit;

                m_EditAdditionalText.LostKeyboardFocus-= OnLostFocus_Edit;
                m_EditLeadingText.LostKeyboardFocus  -= OnLostFocus_Edit;
                m_EditLeadingXText.LostKeyboardFocus -= OnLostFocus_Edit;
                m_EditLeadingYText.LostKeyboardFocus -= OnLostFocus_Edit;

                m_EditRoundOff.LostKeyboardFocus   -= OnLostFocus_Edit;
                m_EditRoundOffLin.LostKeyboardFocus   -= OnLostFocus_Edit;
                m_EditRoundOffDeg.LostKeyboardFocus    -= OnLostFocus_Edit;
                m_EditRoundOffGon.LostKeyboardFocus    -= OnLostFocus_Edit;
                m_EditFractions.LostKeyboardFocus   -= OnLostFocus_Edit;
                m_EditDecimals.LostKeyboardFocus    -= OnLostFocus_Edit;

                m_EditTrailingText.LostKeyboardFocus -= OnLostFocus_Edit;

                m_EditSymbolSize.LostKeyboardFocus   -= OnLostFocus_Edit;

                m_EditOffsetX.EditationHasFinishedEvent -= OnEditFinished_Edit;
                m_EditOffsetY.EditationHasFinishedEvent -= OnEditFinished_Edit;
                m_EditOffsetZ.EditationHasFinishedEvent -= OnEditFinished_Edit;

                m_EditDistance.EditationHasFinishedEvent -= OnEditFinished_Edit;

                m_EditRotation.EditationHasFinishedEvent -= OnEditFinished_Edit;
                m_EditDimLineOffset.EditationHasFinishedEvent -= OnEditFinished_Edit;
                m_EditExtLineOffset.EditationHasFinishedEvent -= OnEditFinished_Edit;
                m_EditTextHeight.EditationHasFinishedEvent -= OnEditFinished_Edit;
                m_EditTextOffset.EditationHasFinishedEvent -= OnEditFinished_Edit;

                m_EditAdditionalText.EditationHasFinishedEvent-= OnEditFinished_Edit;
                m_EditLeadingText.EditationHasFinishedEvent-= OnEditFinished_Edit;
                m_EditLeadingXText.EditationHasFinishedEvent-= OnEditFinished_Edit;
                m_EditLeadingYText.EditationHasFinishedEvent-= OnEditFinished_Edit;

                m_EditRoundOff.EditationHasFinishedEvent-= OnEditFinished_Edit;
                m_EditRoundOffLin.EditationHasFinishedEvent-= OnEditFinished_Edit;
                m_EditRoundOffDeg.EditationHasFinishedEvent-= OnEditFinished_Edit;
                m_EditRoundOffGon.EditationHasFinishedEvent-= OnEditFinished_Edit;
                m_EditFractions.EditationHasFinishedEvent-= OnEditFinished_Edit;
                m_EditDecimals.EditationHasFinishedEvent-= OnEditFinished_Edit;

                m_EditTrailingText.EditationHasFinishedEvent-= OnEditFinished_Edit;

                m_EditSymbolSize.EditationHasFinishedEvent-= OnEditFinished_Edit;
            }
        }
        

        /// <summary>
        /// Pass the dialog data with the given type to the data changed handler
        /// </summary>
		 private void UpdateDialogData(int nType)
        {
            // A new argument object is built on each call, carrying the caller's type code
            // together with the current m_DialogData.
            EventArgsDialogData arg = new EventArgsDialogData();
            arg.Type = nType;
            arg.DialogData = m_DialogData;
            EventWithDialogData(this, arg);
        }
        #endregion

        #region AllplanPaletteContentBase overrides

        public override string GuiObjectCodeName
        {
            // A fixed code name that identifies this palette content to the base class.
            get { return "SpatialDimWpfDlg.PaletteView"; }
        }

        public override int PaletteIconId
        {
            // A fixed icon id reported to the base class for this palette.
            get { return 15077; }
        }

        #endregion
    }
}
