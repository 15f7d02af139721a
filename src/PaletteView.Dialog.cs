

/*
 * Fills a WPF palette from a SpatialDimDialogDataManaged object, refreshes it when new data
 * arrives, and passes user changes on through the ApplyValue event. InitDialog keeps its own
 * m_DialogData built from the incoming data. It then sets which dialog-bar buttons exist and wires
 * their click handlers, and chooses a preview image and heading from the dimension type. It also
 * fills the combo boxes from lists filtered by a type bit mask before calling the Update and
 * Enable helpers that put current values into the controls. UpdateDialog later replaces only the
 * position, data and mask parts of m_DialogData and runs the helpers again with event handling
 * switched off. InitDialog must run before UpdateDialog, Apply or GetString, because all of them
 * read m_DialogData.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Xaml;

using AllplanWpfControls;

namespace SpatialDimWpfDlg
{
    /// <summary>
    /// WPF palette for the spatial dimension properties
    /// </summary>
    public partial class PaletteView : WpfGuiHelpers.AllplanPaletteContentBase, INotifyPropertyChanged
    {
	    /// <summary>
	    /// Raised only from Apply, with the integer passed to Apply as SimpleIntArgs.Value; Apply
	    /// clears its changed flag whether or not any handler is attached.
	    /// </summary>
	    public event EventHandler<SimpleIntArgs> ApplyValue;

        /// <summary>
        /// Initializing the dialog with data queried from C++ object
        /// </summary>
        /// <param name="DlgData"></param>
        public void InitDialog(SpatialDimDialogDataManaged DlgData)
        {
            // Every helper called below reads m_DialogData rather than DlgData, so this assignment
            // has to come first; later UpdateDialog calls overwrite parts of this object, not the
            // caller's one.
            m_DialogData = new SpatialDimDialogDataManaged(DlgData);

            // Apply and Cancel are wired only when the palette has an Apply button; otherwise both
            // are turned off together, so one never appears without the other.
            if (ApplyButton)
            {
			    Button btn1  = m_Dialogbar[AllplanWpfControls.AllplanStandardDialogBar.SDBButtonType.SDB_APPLY_BUTTON];
			    btn1.Click += OnClicked_ButtonApply;
			    Button btn2  = m_Dialogbar[AllplanWpfControls.AllplanStandardDialogBar.SDBButtonType.SDB_CANCEL_BUTTON];
			    btn2.Click += OnClicked_ButtonCancel;
                // IsCancel lets the Escape key activate the Cancel button, so Escape reaches
                // OnClicked_ButtonCancel as a click does.
                btn2.IsCancel = true;
            }
            else
            {
                m_Dialogbar.Has_APPLY_BUTTON = false;
                m_Dialogbar.Has_CANCEL_BUTTON = false;
            }

            // The OK button is turned off in every case, whether or not ApplyButton is set.
            m_Dialogbar.Has_OK_BUTTON = false;

            // The two standard-file buttons and the adopt button get handlers only outside
            // dlgTRNS; in dlgTRNS their Has_ flags are cleared instead, so no handler is attached
            // to them.
            if (DialogType != (int)eDlgType.dlgTRNS)
            {
			    Button btn = m_Dialogbar[AllplanWpfControls.AllplanStandardDialogBar.SDBButtonType.SDB_USE_IN_STD_FILE_BUTTON];
			    btn.Click += OnClicked_ButtonStdIn;
                btn = m_Dialogbar[AllplanWpfControls.AllplanStandardDialogBar.SDBButtonType.SDB_FROM_STD_FILE_BUTTON];
			    btn.Click += OnClicked_ButtonStdOut;
                btn = m_Dialogbar[AllplanWpfControls.AllplanStandardDialogBar.SDBButtonType.SDB_ADOPT_ELEMENT_PARAMETERS_BUTTON];
			    btn.Click += OnClicked_ButtonAdopt;
            }
            else
            {
                m_Dialogbar.Has_AR_STD_IN_BUTTON = false;
                m_Dialogbar.Has_AR_STD_OUT_BUTTON = false;
                m_Dialogbar.Has_ADOPT_BUTTON = false;
            }

            UpdateLabels();

            // These defaults equal the typeLIN case, so a DimType value that matches none of the
            // seven cases still shows the lin_dim preview and string 39.
            string sPreviewID = "lin_dim";
            // GetString returns an empty string for an index outside m_Strings, so a short string
            // list leaves the heading empty instead of throwing.
            string sPreviewLabel = GetString(39);

            switch((eDimType) DimType)
            {
                case eDimType.typeLIN:
                    sPreviewID = "lin_dim";
                    sPreviewLabel = GetString(39);
                    break;

                case eDimType.typeELV:
                    sPreviewID = "elv_dim";
                    sPreviewLabel = GetString(40);
                    break;

                case eDimType.typeANG:
                    sPreviewID = "ang_dim";
                    sPreviewLabel = GetString(41);
                    break;

                case eDimType.typeSLP:
                    sPreviewID = "slp_dim";
                    sPreviewLabel = GetString(42);
                    break;

                case eDimType.typeRAD:
                    sPreviewID = "rad_dim";
                    sPreviewLabel = GetString(43);
                    break;

                case eDimType.typePNT:
                    sPreviewID = "pnt_dim";
                    sPreviewLabel = GetString(44);
                    break;

                case eDimType.typeTXT:
                    sPreviewID = "txt_dim";
                    sPreviewLabel = GetString(51);
                    break;
            }

            // The same heading goes on all three preview expanders; a header that is not a
            // TextBlock makes the as-cast yield null and is left unchanged.
            TextBlock tbl = null;

            tbl = m_ExpanderPreview0.Header as TextBlock;

            if (tbl != null)
            {
                tbl.Text = sPreviewLabel;
            }

            tbl = m_ExpanderPreview1.Header as TextBlock;

            if (tbl != null)
            {
                tbl.Text = sPreviewLabel;
            }

            tbl = m_ExpanderPreview2.Header as TextBlock;

            if (tbl != null)
            {
                tbl.Text = sPreviewLabel;
            }

            // The resource dictionary is loaded from the assembly on each InitDialog call, and the
            // image is looked up by the preview ID chosen above.
            ResourceDictionary rd = Application.LoadComponent(new System.Uri("/SpatialDimWpfDlg;component/Resources/PreviewImages.xaml", System.UriKind.Relative)) as ResourceDictionary;
            DrawingImage di = null;

            // When the key is not in the dictionary, di stays null and all three preview images
            // are cleared rather than keeping an earlier picture.
            if (rd.Contains(sPreviewID))
            {
                di = rd[sPreviewID] as DrawingImage;
            }

            m_Preview0.Source = di;
            m_Preview1.Source = di;
            m_Preview2.Source = di;


            // Each Enable call for an offset axis runs right after that axis's Update call,
            // keeping the same order for X, Y and Z.
            UpdateFlipHorizontalCheck();
            UpdateFlipVerticalCheck();
            UpdateOffsetXCheck();
            EnableOffsetXEdit();
            UpdateOffsetYCheck();
            EnableOffsetYEdit();
            UpdateOffsetZCheck();
            EnableOffsetZEdit();

            //
            // Lines

            for (int i = 0; i < m_DialogData.m_RepDimTypes.Count; i++)
            {
                // An entry is kept when its m_nType shares at least one bit with the dimension's
                // m_nType; for example entry 0x06 with dimension 0x04 gives 0x04 and is kept,
                // while entry 0x01 gives zero and is dropped.
                if ((m_DialogData.m_RepDimTypes[i].m_nType & m_DialogData.m_DimData.m_nType) != 0x00)
                {
                    // m_RepDimTypes is created empty in the constructor. The lists are only ever
                    // added to, so calling InitDialog a second time on the same palette would add
                    // the matching entries again.
                    m_RepDimTypes.Add(new TypeDataManaged(m_DialogData.m_RepDimTypes[i]));
                }
            }

            // Item i is built from m_RepDimTypes[i], so the combo items stay in the same order and
            // number as the filtered list.
            List<DrwImageComboData> lstRepDimTypeItems = new List<DrwImageComboData>();

            for (int i = 0; i < m_RepDimTypes.Count; i++)
            {
                lstRepDimTypeItems.Add(new DrwImageComboData() { Text = m_RepDimTypes[i].m_sName, ImgType = m_RepDimTypes[i].m_nIcon});
            }

            m_ComboRepDimType.ItemsSource = lstRepDimTypeItems;
            // Called only after ItemsSource is set, so the combo already holds its items when this
            // update runs.
            UpdateRepDimTypeCombo();

            for (int i = 0; i < m_DialogData.m_DimLineTypes.Count; i++)
            {
                // Same bit-overlap filter, here for dimension line types; the offset edit is
                // enabled only after this combo is filled and updated.
                if ((m_DialogData.m_DimLineTypes[i].m_nType & m_DialogData.m_DimData.m_nType) != 0x00)
                {
                    m_DimLineTypes.Add(new TypeDataManaged(m_DialogData.m_DimLineTypes[i]));
                }
            }

            List<DrwImageComboData> lstDimLineTypeItems = new List<DrwImageComboData>();
            
            for (int i = 0; i < m_DimLineTypes.Count; i++)
            {
                lstDimLineTypeItems.Add(new DrwImageComboData() { Text = m_DimLineTypes[i].m_sName, ImgType = m_DimLineTypes[i].m_nIcon});
            }
            
            m_ComboDimLineType.ItemsSource = lstDimLineTypeItems;
            UpdateDimLineTypeCombo();
            EnableDimLineOffsetEdit();

            for (int i = 0; i < m_DialogData.m_ExtLineTypes.Count; i++)
            {
                // Same filter for extension line types, followed in the same order by filling the
                // combo, updating it and enabling the offset edit.
                if ((m_DialogData.m_ExtLineTypes[i].m_nType & m_DialogData.m_DimData.m_nType) != 0x00)
                {
                    m_ExtLineTypes.Add(new TypeDataManaged(m_DialogData.m_ExtLineTypes[i]));
                }
            }

	        List<DrwImageComboData> lstExtLineTypeItems = new List<DrwImageComboData>();
	        
            for (int i = 0; i < m_ExtLineTypes.Count; i++)
            {
                lstExtLineTypeItems.Add(new DrwImageComboData() { Text = m_ExtLineTypes[i].m_sName, ImgType = m_ExtLineTypes[i].m_nIcon});
            }
            
            m_ComboExtLineType.ItemsSource = lstExtLineTypeItems;
            UpdateExtLineTypeCombo();
            EnableExtLineOffsetEdit();

            //
            // Texts

            List<AllplanImageComboData> lstFontItems = new List<AllplanImageComboData>();

            // Fonts are not filtered by type: every name in m_Fonts becomes an item, in the same
            // order, all with the same icon ID.
            for (int i = 0; i < m_DialogData.m_Fonts.Count; i++)
            {
                lstFontItems.Add(new AllplanImageComboData() { Text = m_DialogData.m_Fonts[i], IconID = 11113 });
            }

            m_ComboTextFont.ItemsSource = lstFontItems;
            UpdateTextFontCombo();
            UpdateDimTextCheck();
            UpdateAdditionalTextEdit();
            UpdateLeadingTextEdit();
            UpdateDimTextXCheck();
            UpdateLeadingXTextEdit();
            UpdateDimTextYCheck();
            UpdateLeadingYTextEdit();

            for (int i = 0; i < m_DialogData.m_UnitTypes.Count; i++)
            {
                // Unit types use the same bit-overlap filter and are kept as UnitDataManaged
                // copies; their icons come from each entry's m_nIcon.
                if ((m_DialogData.m_UnitTypes[i].m_nType & m_DialogData.m_DimData.m_nType) != 0x00)
                {
                    m_UnitTypes.Add(new UnitDataManaged(m_DialogData.m_UnitTypes[i]));
                }
            }

            List<AllplanImageComboData> lstUnitTypeItems = new List<AllplanImageComboData>();
            
            for (int i = 0; i < m_UnitTypes.Count; i++)
            {
                lstUnitTypeItems.Add(new AllplanImageComboData() { Text = m_UnitTypes[i].m_sName, IconID = m_UnitTypes[i].m_nIcon});
            }
 
            m_ComboUnitType.ItemsSource = lstUnitTypeItems;
            UpdateUnitTypeCombo();
            EnableRoundOffEdit();
            UpdateExponentCheck();
            UpdatePositiveSignCheck();
            UpdateExtendNullCheck();
            UpdateTrailingTextEdit();

            //
            // Symbols

            for (int i = 0; i < m_DialogData.m_Symbols.Count; i++)
            {
                // Symbols use the same filter; the symbol combo is filled before the
                // uniform-symbol check, the combo selection and the combo's enabled state are
                // updated.
                if ((m_DialogData.m_Symbols[i].m_nType & m_DialogData.m_DimData.m_nType) != 0x00)
                {
                    m_Symbols.Add(new SymbolDataManaged(m_DialogData.m_Symbols[i]));
                }
            }

            List<DrwImageComboData> lstSymbolItems = new List<DrwImageComboData>();

            for (int i = 0; i < m_Symbols.Count; i++)
            {
                lstSymbolItems.Add(new DrwImageComboData() { Text = m_Symbols[i].m_sName, ImgType = m_Symbols[i].m_nIcon });
            }

            m_ComboSymbolType.ItemsSource = lstSymbolItems;
            UpdateUniformSymbolCheck();
            UpdateSymbolTypeCombo();
            EnableSymbolTypeCombo();
            DisplayRepExpanders();
            UpdateUniformRepCheck();

            //
            // standard layer, color, pen, stroke, ...

            List<AllplanImageComboData> lstStdLayerItems = new List<AllplanImageComboData>();
            // Each layer's m_nState picks one of four icon IDs for states 0 to 3; any other state
            // keeps the starting value, the same icon as state 0, so state 2 gives 17723 and state
            // 7 gives 17727.
            for (int i = 0; i < m_DialogData.m_Layers.Count; i++)
            {
                int nIconId = 17727;
                if (m_DialogData.m_Layers[i].m_nState == 0)
                        nIconId = 17727;
                else if (m_DialogData.m_Layers[i].m_nState == 1)
                        nIconId = 17725;
                else if (m_DialogData.m_Layers[i].m_nState == 2)
                        nIconId = 17723;
                else if (m_DialogData.m_Layers[i].m_nState == 3)
                        nIconId = 17721;
                                        
                // The layer combo shows each layer's short name, in the order of m_Layers.
                lstStdLayerItems.Add(new AllplanImageComboData() { Text = m_DialogData.m_Layers[i].m_sShortName, IconID = nIconId });
            }

            m_ComboStdLayer.ItemsSource = lstStdLayerItems;
            UpdateStdLayerCombo();
            UpdateStdColorCombo();
            UpdateStdPenCombo();
            UpdateStdStrokeCombo();
            UpdateStdSurfaceButton();

            //
            // dimension line layer, color, pen, stroke, ...

            List<AllplanImageComboData> lstDimLineLayerItems = new List<AllplanImageComboData>();
            // This loop repeats the standard-layer list for the dimension line combo, so each
            // layer combo gets its own item list built from the same m_Layers with the same icon
            // rule.
            for (int i = 0; i < m_DialogData.m_Layers.Count; i++)
            {
                int nIconId = 17727;
                if (m_DialogData.m_Layers[i].m_nState == 0)
                        nIconId = 17727;
                else if (m_DialogData.m_Layers[i].m_nState == 1)
                        nIconId = 17725;
                else if (m_DialogData.m_Layers[i].m_nState == 2)
                        nIconId = 17723;
                else if (m_DialogData.m_Layers[i].m_nState == 3)
                        nIconId = 17721;
                                        
                lstDimLineLayerItems.Add(new AllplanImageComboData() { Text = m_DialogData.m_Layers[i].m_sShortName, IconID = nIconId });
            }

            m_ComboDimLineLayer.ItemsSource = lstDimLineLayerItems;
            UpdateDimLineLayerCombo();
            UpdateDimLineColorCombo();
            UpdateDimLinePenCombo();
            UpdateDimLineStrokeCombo();
            UpdateDimLineSurfaceButton();

            //
            // extention line layer, color, pen, stroke, ...

            List<AllplanImageComboData> lstExtLineLayerItems = new List<AllplanImageComboData>();
            // Same layer list and icon rule again, built as a separate list for the extension line
            // combo.
            for (int i = 0; i < m_DialogData.m_Layers.Count; i++)
            {
                int nIconId = 17727;
                if (m_DialogData.m_Layers[i].m_nState == 0)
                        nIconId = 17727;
                else if (m_DialogData.m_Layers[i].m_nState == 1)
                        nIconId = 17725;
                else if (m_DialogData.m_Layers[i].m_nState == 2)
                        nIconId = 17723;
                else if (m_DialogData.m_Layers[i].m_nState == 3)
                        nIconId = 17721;
                                        
                lstExtLineLayerItems.Add(new AllplanImageComboData() { Text = m_DialogData.m_Layers[i].m_sShortName, IconID = nIconId });
            }

            m_ComboExtLineLayer.ItemsSource = lstExtLineLayerItems;
            UpdateExtLineLayerCombo();
            UpdateExtLineColorCombo();
            UpdateExtLinePenCombo();
            UpdateExtLineStrokeCombo();
            UpdateExtLineSurfaceButton();

            //
            // symbol layer, color, pen, stroke, ...

            List<AllplanImageComboData> lstSymbolLayerItems = new List<AllplanImageComboData>();
            // Same layer list and icon rule, built as a separate list for the symbol combo.
            for (int i = 0; i < m_DialogData.m_Layers.Count; i++)
            {
                int nIconId = 17727;
                if (m_DialogData.m_Layers[i].m_nState == 0)
                        nIconId = 17727;
                else if (m_DialogData.m_Layers[i].m_nState == 1)
                        nIconId = 17725;
                else if (m_DialogData.m_Layers[i].m_nState == 2)
                        nIconId = 17723;
                else if (m_DialogData.m_Layers[i].m_nState == 3)
                        nIconId = 17721;
                                        
                lstSymbolLayerItems.Add(new AllplanImageComboData() { Text = m_DialogData.m_Layers[i].m_sShortName, IconID = nIconId });
            }

            m_ComboSymbolLayer.ItemsSource = lstSymbolLayerItems;
            UpdateSymbolLayerCombo();
            UpdateSymbolColorCombo();
            UpdateSymbolPenCombo();
            UpdateSymbolStrokeCombo();
            UpdateSymbolSurfaceButton();

            // 
            // text layer, color, pen, stroke, ...

            List<AllplanImageComboData> lstTextLayerItems = new List<AllplanImageComboData>();
            // Same layer list and icon rule, built as a separate list for the text combo.
            for (int i = 0; i < m_DialogData.m_Layers.Count; i++)
            {
                int nIconId = 17727;
                if (m_DialogData.m_Layers[i].m_nState == 0)
                        nIconId = 17727;
                else if (m_DialogData.m_Layers[i].m_nState == 1)
                        nIconId = 17725;
                else if (m_DialogData.m_Layers[i].m_nState == 2)
                        nIconId = 17723;
                else if (m_DialogData.m_Layers[i].m_nState == 3)
                        nIconId = 17721;
                                        
                lstTextLayerItems.Add(new AllplanImageComboData() { Text = m_DialogData.m_Layers[i].m_sShortName, IconID = nIconId });
            }

            m_ComboTextLayer.ItemsSource = lstTextLayerItems;
            UpdateTextLayerCombo();
            UpdateTextColorCombo();
            UpdateTextPenCombo();
            UpdateTextStrokeCombo();
            UpdateTextSurfaceButton();

            // The mask checks are refreshed only in dlgTRNS, and here only after every other
            // control has been filled.
            if (DialogType == (int)eDlgType.dlgTRNS)
            {
                UpdateMaskChecks();
            }
        }

        /// <summary>
        /// Updating the dialog with offered data from C++ object
        /// </summary>
        /// <param name="DlgData"></param>
        public void UpdateDialog(SpatialDimDialogDataManaged DlgData)
        {
            // Only the function number, position, dimension data and the two masks are replaced;
            // the type lists, fonts, layers, strings and the combo item lists from InitDialog stay
            // as they were, so a new dimension type does not filter the combos again.
            m_DialogData.m_nFunction = DlgData.m_nFunction;
            m_DialogData.m_DimPos = new DimPosManaged(DlgData.m_DimPos);
            m_DialogData.m_DimData = new DimDataManaged(DlgData.m_DimData);
            m_DialogData.m_DimDataMask = new DimDataMaskManaged(DlgData.m_DimDataMask);
            m_DialogData.m_DimPosMask = new DimPosMaskManaged(DlgData.m_DimPosMask);
            

            // Event handling is turned off while the controls are refreshed and then set back to
            // the saved value rather than to true, so a call made while it was already off leaves
            // it off.
            bool bHandleEventsBak = bHandleEvents;
            bHandleEvents = false;

            // As in InitDialog, mask checks are refreshed only in dlgTRNS, but here they are
            // refreshed before the other controls.
            if (DialogType == (int)eDlgType.dlgTRNS)
            {
                UpdateMaskChecks();
            }

            // Unlike InitDialog, this refresh also updates the distance, rotation, offset, line
            // offset, text size, round-off, decimals and symbol size edits from the new data.
            UpdateDistanceEdit();

            UpdateRotationEdit();
            UpdateFlipHorizontalCheck();
            UpdateFlipVerticalCheck();

            UpdateOffsetXEdit();
            UpdateOffsetXCheck();
            EnableOffsetXEdit();
            UpdateOffsetYEdit();
            UpdateOffsetYCheck();
            EnableOffsetYEdit();
            UpdateOffsetZEdit();
            UpdateOffsetZCheck();
            EnableOffsetZEdit();

            // update stuff which depends on general dimension properties
            UpdateRepDimTypeCombo();

            UpdateDimLineTypeCombo();
            EnableDimLineOffsetEdit();
            UpdateDimLineOffsetEdit();

            UpdateExtLineTypeCombo();
            EnableExtLineOffsetEdit();
            UpdateExtLineOffsetEdit();

            UpdateTextFontCombo();
            UpdateTextHeightEdit();
            UpdateTextOffsetEdit();
            UpdateDimTextCheck();
            UpdateAdditionalTextEdit();
            UpdateLeadingTextEdit();
            UpdateDimTextXCheck();
            UpdateLeadingXTextEdit();
            UpdateDimTextYCheck();
            UpdateLeadingYTextEdit();

            UpdateUnitTypeCombo();
            UpdateRoundOffEdit();
            UpdateRoundOffLinEdit();
            UpdateRoundOffDegEdit();
            UpdateRoundOffGonEdit();
            EnableRoundOffEdit();
            UpdateFractionsEdit();
            UpdateDecimalsEdit();
            UpdateExponentCheck();
            UpdatePositiveSignCheck();
            UpdateExtendNullCheck();
            UpdateTrailingTextEdit();

            UpdateUniformSymbolCheck();
            UpdateSymbolTypeCombo();
            UpdateSymbolSizeEdit();
            EnableSymbolTypeCombo();
            DisplayRepExpanders();
            UpdateUniformRepCheck();

            // standard layer, color, pen, stroke, ...
            UpdateStdLayerCombo();
            UpdateStdColorCombo();
            UpdateStdPenCombo();
            UpdateStdStrokeCombo();
            UpdateStdSurfaceButton();

            // dimension line layer, color, pen, stroke, ...
            UpdateDimLineLayerCombo();
            UpdateDimLineColorCombo();
            UpdateDimLinePenCombo();
            UpdateDimLineStrokeCombo();
            UpdateDimLineSurfaceButton();

            // extension line layer, color, pen, stroke, ...
            UpdateExtLineLayerCombo();
            UpdateExtLineColorCombo();
            UpdateExtLinePenCombo();
            UpdateExtLineStrokeCombo();
            UpdateExtLineSurfaceButton();

            // symbol layer, color, pen, stroke, ...
            UpdateSymbolLayerCombo();
            UpdateSymbolColorCombo();
            UpdateSymbolPenCombo();
            UpdateSymbolStrokeCombo();
            UpdateSymbolSurfaceButton();

            UpdateTextLayerCombo();
            UpdateTextColorCombo();
            UpdateTextPenCombo();
            UpdateTextStrokeCombo();
            UpdateTextSurfaceButton();

            // Restored only after all controls are updated, so none of the refreshes above runs
            // with event handling on.
            bHandleEvents = bHandleEventsBak;
        }

        /// <summary>
        /// Only removes the lost-focus handlers through RemoveLostFocusEvents; closing the palette
        /// is left to the caller.
        /// </summary>
        public void AllowClosing()
        {
            RemoveLostFocusEvents();
        }

        /// <summary>
        /// Does nothing without ApplyButton, which matches InitDialog turning the Apply button off
        /// in that case.
        /// </summary>
        public void EnableApplyButton(bool bEnable)
        {
            if (ApplyButton)
            {
                m_Dialogbar[AllplanWpfControls.AllplanStandardDialogBar.SDBButtonType.SDB_APPLY_BUTTON].IsEnabled = bEnable;
            }
        }

        /// <summary>
        /// With an Apply button and a dialog type other than 4, this call only enables the Apply
        /// button and returns. Otherwise it raises ApplyValue with nType, but only if something
        /// has changed; in dialog type 4 it then disables the Apply button again.
        /// </summary>
        public void Apply(int nType)
        {
            if (ApplyButton)
            {
                if (DialogType != (int)eDlgType.dlgTRNS)
                {
                    EnableApplyButton(true);
                    return;
                }
            }

            // With bChanged false nothing is raised and the button state is not touched.
            if (bChanged)
            {
                if (ApplyValue != null)
                {
				    // The event argument carries nType unchanged, so a subscriber receives the
				    // same value that was passed to Apply.
				    SimpleIntArgs args = new SimpleIntArgs();
				    args.Value = nType;
				    ApplyValue(this, args);
                }

                // bChanged is cleared even when no handler is attached, so a change with no
                // listener is dropped rather than sent later.
                bChanged = false;

                // Only dialog type 4 gets here with an Apply button: the change is sent, so
                // there is nothing left for the button to apply.
                if (ApplyButton)
                {
                    m_Dialogbar[AllplanWpfControls.AllplanStandardDialogBar.SDBButtonType.SDB_APPLY_BUTTON].IsEnabled = false;
                }
            }
        }

        /// <summary>
        /// Returns the string at idx from m_DialogData.m_Strings, or an empty string when idx is
        /// negative or not below Count.
        /// </summary>
        private string GetString(int idx)
        {
            string sValue = "";

            // With 40 strings, for example, idx 39 returns the last string, while idx 40 or 51
            // returns the empty string set above.
            if ((idx >= 0) && (idx < m_DialogData.m_Strings.Count))
            {
                sValue = m_DialogData.m_Strings[idx];
            }

            return sValue;
        }
    }
}
