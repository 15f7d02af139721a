/*
 * Fills the dimension-settings palette with captions looked up by GetString and keeps its controls
 * in step with the dialog data held in m_DialogData. UpdateLabels writes the tab, expander header,
 * label and checkbox captions, and picks a few of them by dimension type. UpdateMaskChecks
 * refreshes the mask checkboxes. Each mask method shown here copies a flag from m_DimPosMask or
 * m_DimDataMask into its checkbox and enables the matching label and input control only when that
 * flag is true. The Update...Edit, ...Check and ...Combo methods push single values from m_DimPos
 * or m_DimData into controls, and the Enable... methods derive an editor's enabled state from a
 * data value; where a mask method and an Enable... method write the same editor, the one called
 * last decides.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

using System.ComponentModel;

using WpfGuiHelpers;

#pragma warning disable 1591 // Allow missing depeloper documentation

namespace SpatialDimWpfDlg
{
    public partial class PaletteView : AllplanPaletteContentBase, INotifyPropertyChanged
    {
        #region Public methods

        /// <summary>
        /// Rewrites the captions in full on every call, so it can run repeatedly without leaving
        /// text from an earlier call. It only sets text: values and enabled states are left to the
        /// mask and update methods below. It also resets m_LabelExtLineOffset to the dimension-line
        /// offset caption, so EnableExtLineOffsetEdit has to run after it if that label should
        /// follow the extension line type.
        /// </summary>
        public void UpdateLabels()
        {
            // Reused for every expander below. If an expander's Header is not a TextBlock, the
            // as-cast yields null and that header is left unchanged instead of throwing.
            TextBlock headerLabel;

            // The tabs are looked up by position, so m_TabSetting must hold at least three items.
            // The null checks only skip items that are not TabItems; a missing index still throws
            // ArgumentOutOfRangeException.
            TabItem TabItem0 = m_TabSetting.Items[0] as TabItem;
            if (TabItem0 != null)
                TabItem0.Header = GetString(DlgIds.IDS_Tab_DimLine);

            TabItem TabItem1 = m_TabSetting.Items[1] as TabItem;
            if (TabItem1 != null)
                TabItem1.Header = GetString(DlgIds.IDS_Tab_Text);

            TabItem TabItem2 = m_TabSetting.Items[2] as TabItem;
            if (TabItem2 != null)
                TabItem2.Header = GetString(DlgIds.IDS_Tab_DimRepresentation);

            headerLabel = m_ExpanderRepDimTypes.Header as TextBlock;
            if (headerLabel != null)
                headerLabel.Text = GetString(DlgIds.IDS_Grp_RepDimType);
            m_LabelRepDimType.Content = GetString(DlgIds.IDS_Lbl_RepDimType);

            headerLabel = m_ExpanderDimLine.Header as TextBlock;
            if (headerLabel != null)
                headerLabel.Text = GetString(DlgIds.IDS_Grp_DimLine);
            m_LabelDimLineType.Content = GetString(DlgIds.IDS_Lbl_DimLineType);
            m_LabelDimLineOffset.Content = GetString(DlgIds.IDS_Lbl_DimLineOffset);

            headerLabel = m_ExpanderExtLine.Header as TextBlock;
            if (headerLabel != null)
                headerLabel.Text = GetString(DlgIds.IDS_Grp_ExtLine);
            // The extension line labels reuse the dimension line string ids.
            // EnableExtLineOffsetEdit later swaps the offset caption depending on the extension
            // line type.
            m_LabelExtLineType.Content = GetString(DlgIds.IDS_Lbl_DimLineType);
            m_LabelExtLineOffset.Content = GetString(DlgIds.IDS_Lbl_DimLineOffset);

            headerLabel = m_ExpanderSymbol.Header as TextBlock;
            if (headerLabel != null)
                headerLabel.Text = GetString(DlgIds.IDS_Grp_Symbol);
            m_LabelUniformSymbol.Content = GetString(DlgIds.IDS_Lbl_UniformSymbol);
            m_CheckUniformSymbol.Content = " ";
            m_LabelSymbolType.Content = GetString(DlgIds.IDS_Lbl_DimLineType);
            m_LabelSymbolSize.Content = GetString(DlgIds.IDS_Lbl_SymbolSize);

            headerLabel = m_ExpanderText.Header as TextBlock;
            if (headerLabel != null)
                headerLabel.Text = GetString(DlgIds.IDS_Tab_Text);
            m_LabelTextFont.Content = GetString(DlgIds.IDS_Lbl_TextFont);
            m_LabelTextHeight.Content = GetString(DlgIds.IDS_Lbl_MinTextHeight);
            m_LabelTextOffset.Content = GetString(DlgIds.IDS_Lbl_TextOffset);

            // The generic caption is set first and then overwritten for text dimensions, so for
            // typeTXT this label reads the same as the Text tab.
            m_LabelAdditionalText.Content = GetString(DlgIds.IDS_Lbl_AdditionalText);
            if (DimType == (int)eDimType.typeTXT)
                m_LabelAdditionalText.Content = GetString(DlgIds.IDS_Tab_Text);
            m_LabelDimXText.Content = GetString(DlgIds.IDS_Lbl_DimXText);
            m_CheckDimXText.Content = "";
            m_LabelDimYText.Content = GetString(DlgIds.IDS_Lbl_DimYText);
            m_CheckDimYText.Content = "";
            // The caption is chosen by order of assignment: the default dim-text caption, then the
            // spot caption for point dimensions, then the text caption for text dimensions.
            // Because the typeTXT test comes last, it wins if both tests pass. The first test
            // reads m_DimData.m_nType, while the second reads DimType.
            m_LabelDimText.Content = GetString(DlgIds.IDS_Lbl_DimText);
            if (m_DialogData.m_DimData.m_nType == (int)eDimType.typePNT)
                m_LabelDimText.Content = GetString(DlgIds.IDS_Lbl_Spot);
            if (DimType == (int)eDimType.typeTXT)
                m_LabelDimText.Content = GetString(DlgIds.IDS_Tab_Text);
            m_CheckDimText.Content = "";

            headerLabel = m_ExpanderDimText.Header as TextBlock;
            if (headerLabel != null)
                headerLabel.Text = GetString(DlgIds.IDS_Grp_DimText);
            m_LabelDimTextUnit.Content = GetString(DlgIds.IDS_Lbl_DimTextUnit);
            m_LabelRoundOff.Content = GetString(DlgIds.IDS_Lbl_RoundOff);
            m_LabelFractions.Content = GetString(DlgIds.IDS_Lbl_Fractions);
            m_LabelDecimals.Content = GetString(DlgIds.IDS_Lbl_Decimals);
            m_LabelExponent.Content = GetString(DlgIds.IDS_Lbl_Exponent);
            m_CheckExponent.Content = " ";
            m_LabelPositiveSign.Content = GetString(DlgIds.IDS_Lbl_PositiveSign);
            m_CheckPositiveSign.Content = " ";
            m_LabelExtendNull.Content = GetString(DlgIds.IDS_Lbl_ExtendNull);
            m_CheckExtendNull.Content = " ";
            m_LabelTrailingText.Content = GetString(DlgIds.IDS_Lbl_TrailingText);

            headerLabel = m_ExpanderPosition.Header as TextBlock;
            if (headerLabel != null)
                headerLabel.Text = GetString(DlgIds.IDS_Tab_DimPosition);
            m_LabelDistance.Content = GetString(DlgIds.IDS_Lbl_TextOffset);
            m_LabelRotation.Content = GetString(DlgIds.IDS_Lbl_DimRotation);
            m_LabelFlipHorizontal.Content = GetString(DlgIds.IDS_Lbl_DimFlip);
            m_LabelFlipVertical.Content = GetString(DlgIds.IDS_Lbl_DimFlip);
            // Unlike the other checkboxes in this method, which get a blank or a layer caption,
            // the two flip checkboxes carry the layout captions themselves.
            m_CheckLabelFlipHorizontal.Content = GetString(DlgIds.IDS_Lbl_DimLayout0);
            m_CheckLabelFlipVertical.Content = GetString(DlgIds.IDS_Lbl_DimLayout1);
            m_LabelOffsetX.Content = GetString(DlgIds.IDS_Lbl_DimPointOffsetX);
            m_LabelOffsetY.Content = GetString(DlgIds.IDS_Lbl_DimPointOffsetY);
            m_LabelOffsetZ.Content = GetString(DlgIds.IDS_Lbl_DimPointOffsetZ);

            headerLabel = m_ExpanderUniRep.Header as TextBlock;
            if (headerLabel != null)
                headerLabel.Text = GetString(DlgIds.IDS_Tab_DimRepresentation);
            m_LabelUniformRep.Content = GetString(DlgIds.IDS_Lbl_UniformSymbol);
            m_CheckUniformRep.Content = " ";

            headerLabel = m_ExpanderStdRep.Header as TextBlock;
            if (headerLabel != null)
                headerLabel.Text = GetString(DlgIds.IDS_Grp_Standart);
            m_LabelStdLayer.Content = GetString(DlgIds.IDS_Lbl_Layer);
            m_LabelStdColor.Content = GetString(DlgIds.IDS_Lbl_Color);
            // Each by-layer checkbox is captioned with the layer string next to the property it
            // switches. The same layout repeats for the dimension line, extension line, symbol and
            // text representation groups below.
            m_CheckStdColorByLayer.Content = GetString(DlgIds.IDS_Lbl_Layer);
            m_LabelStdPen.Content = GetString(DlgIds.IDS_Lbl_PenNr);
            m_CheckStdPenByLayer.Content = GetString(DlgIds.IDS_Lbl_Layer);
            m_LabelStdStroke.Content = GetString(DlgIds.IDS_Lbl_Stroke);
            m_CheckStdStrokeByLayer.Content = GetString(DlgIds.IDS_Lbl_Layer);
            m_LabelStdSurface.Content = GetString(DlgIds.IDS_Lbl_Surface);

            headerLabel = m_ExpanderDimLineRep.Header as TextBlock;
            if (headerLabel != null)
                headerLabel.Text = GetString(DlgIds.IDS_Grp_DimLine);
            m_LabelDimLineLayer.Content = GetString(DlgIds.IDS_Lbl_Layer);
            m_LabelDimLineColor.Content = GetString(DlgIds.IDS_Lbl_Color);
            m_CheckDimLineColorByLayer.Content = GetString(DlgIds.IDS_Lbl_Layer);
            m_LabelDimLinePen.Content = GetString(DlgIds.IDS_Lbl_PenNr);
            m_CheckDimLinePenByLayer.Content = GetString(DlgIds.IDS_Lbl_Layer);
            m_LabelDimLineStroke.Content = GetString(DlgIds.IDS_Lbl_Stroke);
            m_CheckDimLineStrokeByLayer.Content = GetString(DlgIds.IDS_Lbl_Layer);
            m_LabelDimLineSurface.Content = GetString(DlgIds.IDS_Lbl_Surface);

            headerLabel = m_ExpanderExtLineRep.Header as TextBlock;
            if (headerLabel != null)
                headerLabel.Text = GetString(DlgIds.IDS_Grp_ExtLine);
            m_LabelExtLineLayer.Content = GetString(DlgIds.IDS_Lbl_Layer);
            m_LabelExtLineColor.Content = GetString(DlgIds.IDS_Lbl_Color);
            m_CheckExtLineColorByLayer.Content = GetString(DlgIds.IDS_Lbl_Layer);
            m_LabelExtLinePen.Content = GetString(DlgIds.IDS_Lbl_PenNr);
            m_CheckExtLinePenByLayer.Content = GetString(DlgIds.IDS_Lbl_Layer);
            m_LabelExtLineStroke.Content = GetString(DlgIds.IDS_Lbl_Stroke);
            m_CheckExtLineStrokeByLayer.Content = GetString(DlgIds.IDS_Lbl_Layer);
            m_LabelExtLineSurface.Content = GetString(DlgIds.IDS_Lbl_Surface);

            headerLabel = m_ExpanderSymbolRep.Header as TextBlock;
            // This header gets a fixed literal rather than a GetString lookup, so it stays the
            // same whatever strings GetString returns.
            if (headerLabel != null)
                headerLabel.Text = "Symbol";
            m_LabelSymbolLayer.Content = GetString(DlgIds.IDS_Lbl_Layer);
            m_LabelSymbolColor.Content = GetString(DlgIds.IDS_Lbl_Color);
            m_CheckSymbolColorByLayer.Content = GetString(DlgIds.IDS_Lbl_Layer);
            m_LabelSymbolPen.Content = GetString(DlgIds.IDS_Lbl_PenNr);
            m_CheckSymbolPenByLayer.Content = GetString(DlgIds.IDS_Lbl_Layer);
            m_LabelSymbolStroke.Content = GetString(DlgIds.IDS_Lbl_Stroke);
            m_CheckSymbolStrokeByLayer.Content = GetString(DlgIds.IDS_Lbl_Layer);
            m_LabelSymbolSurface.Content = GetString(DlgIds.IDS_Lbl_Surface);

            headerLabel = m_ExpanderTextRep.Header as TextBlock;
            if (headerLabel != null)
                headerLabel.Text = GetString(DlgIds.IDS_Tab_Text);
            m_LabelTextLayer.Content = GetString(DlgIds.IDS_Lbl_Layer);
            m_LabelTextColor.Content = GetString(DlgIds.IDS_Lbl_Color);
            m_CheckTextColorByLayer.Content = GetString(DlgIds.IDS_Lbl_Layer);
            m_LabelTextPen.Content = GetString(DlgIds.IDS_Lbl_PenNr);
            m_CheckTextPenByLayer.Content = GetString(DlgIds.IDS_Lbl_Layer);
            m_LabelTextStroke.Content = GetString(DlgIds.IDS_Lbl_Stroke);
            m_CheckTextStrokeByLayer.Content = GetString(DlgIds.IDS_Lbl_Layer);
            m_LabelTextSurface.Content = GetString(DlgIds.IDS_Lbl_Surface);
        }

        /// <summary>
        /// Brings every mask checkbox, and the enabled state of its label and control, back in line
        /// with the mask flags, group by group. It changes no values. It enables editors such as
        /// m_EditDimLineOffset whenever their mask is set, so an Enable... call that should narrow
        /// that state has to come after it.
        /// </summary>
        public void UpdateMaskChecks()
        {
            // Position settings come first: rotation, distance, both flips and the three point
            // offsets.
            UpdateRotationMaskCheck();
            UpdatePositionMaskCheck();
            UpdateFlipHorizontalMaskCheck();
            UpdateFlipVerticalMaskCheck();
            UpdateOffsetXMaskCheck();
            UpdateOffsetYMaskCheck();
            UpdateOffsetZMaskCheck();

            // Then come the dimension and extension line group, symbol, text, number format and
            // the representation groups, each refreshed by its own mask method.
            UpdateRepDimTypeMaskCheck();
            UpdateDimLineTypeMaskCheck();
            UpdateDimLineOffsetMaskCheck();
            UpdateExtLineTypeMaskCheck();
            UpdateExtLineOffsetMaskCheck();

            UpdateUniformSymbolMaskCheck();
            UpdateSymbolTypeMaskCheck();
            UpdateSymbolSizeMaskCheck();

            UpdateTextFontMaskCheck();
            UpdateTextHeightMaskCheck();
            UpdateTextOffsetMaskCheck();
            UpdateAdditionalTextMaskCheck();
            UpdateDimXTextMaskCheck();
            UpdateDimYTextMaskCheck();
            UpdateDimTextMaskCheck();

            UpdateUnitTypeMaskCheck();
            UpdateRoundOffMaskCheck();
            UpdateFractionsMaskCheck();
            UpdateDecimalsMaskCheck();
            UpdateExponentMaskCheck();
            UpdatePositiveSignMaskCheck();
            UpdateExtendNullMaskCheck();
            UpdateTrailingTextMaskCheck();

            UpdateUniformRepMaskCheck();

            UpdateStdLayerMaskCheck();
            UpdateStdColorMaskCheck();
            UpdateStdPenMaskCheck();
            UpdateStdStrokeMaskCheck();
            UpdateStdSurfaceMaskCheck();

            UpdateDimLineLayerMaskCheck();
            UpdateDimLineColorMaskCheck();
            UpdateDimLinePenMaskCheck();
            UpdateDimLineStrokeMaskCheck();
            UpdateDimLineSurfaceMaskCheck();

            UpdateExtLineLayerMaskCheck();
            UpdateExtLineColorMaskCheck();
            UpdateExtLinePenMaskCheck();
            UpdateExtLineStrokeMaskCheck();
            UpdateExtLineSurfaceMaskCheck();

            UpdateSymbolLayerMaskCheck();
            UpdateSymbolColorMaskCheck();
            UpdateSymbolPenMaskCheck();
            UpdateSymbolStrokeMaskCheck();
            UpdateSymbolSurfaceMaskCheck();

            UpdateTextLayerMaskCheck();
            UpdateTextColorMaskCheck();
            UpdateTextPenMaskCheck();
            UpdateTextStrokeMaskCheck();
            UpdateTextSurfaceMaskCheck();
        }

        /// <summary>
        /// Follows the pattern of each mask method in this file: the checkbox mirrors the mask
        /// flag, and the label and input control are enabled only when the flag is true. For
        /// example, m_bPositionMask = false unticks m_CheckDistanceMask and disables both
        /// m_LabelDistance and m_EditDistance.
        /// </summary>
        public void UpdatePositionMaskCheck()
        {
            m_CheckDistanceMask.IsChecked = m_DialogData.m_DimPosMask.m_bPositionMask;
            if (m_DialogData.m_DimPosMask.m_bPositionMask == true)
            {
                m_LabelDistance.IsEnabled = true;
                m_EditDistance.IsEnabled = true;
            }
            else
            {
                m_LabelDistance.IsEnabled = false;
                m_EditDistance.IsEnabled = false;
            }
        }

        /// <summary>
        /// Pushes the stored distance into the editor. It neither reads the mask nor changes the
        /// enabled state, so a full refresh needs this call and UpdatePositionMaskCheck.
        /// </summary>
        public void UpdateDistanceEdit()
        {
            m_EditDistance.SetDoubleValue(m_DialogData.m_DimPos.m_dDistance);
        }

        /// <summary>
        /// Rotation uses m_DimPosMask in the same way as distance and the two flips.
        /// </summary>
        public void UpdateRotationMaskCheck()
        {
            m_CheckRotationMask.IsChecked = m_DialogData.m_DimPosMask.m_bRotationMask;
            if (m_DialogData.m_DimPosMask.m_bRotationMask == true)
            {
                m_LabelRotation.IsEnabled = true;
                m_EditRotation.IsEnabled = true;
            }
            else
            {
                m_LabelRotation.IsEnabled = false;
                m_EditRotation.IsEnabled = false;
            }
        }

        public void UpdateRotationEdit()
        {
            m_EditRotation.SetDoubleValue(m_DialogData.m_DimPos.m_dRotation);
        }

        /// <summary>
        /// The mask switches m_GridFlipHorizontal as a whole instead of a single editor; in WPF a
        /// disabled panel also disables every control inside it.
        /// </summary>
        public void UpdateFlipHorizontalMaskCheck()
        {
            m_CheckFlipHorizontalMask.IsChecked = m_DialogData.m_DimPosMask.m_bFlipHorizontalMask;
            if (m_DialogData.m_DimPosMask.m_bFlipHorizontalMask == true)
            {
                m_LabelFlipHorizontal.IsEnabled = true;
                m_GridFlipHorizontal.IsEnabled = true;
            }
            else
            {
                m_LabelFlipHorizontal.IsEnabled = false;
                m_GridFlipHorizontal.IsEnabled = false;
            }
        }

        /// <summary>
        /// Sets only the checkbox state from m_bFlipHorizontal and leaves its enabled state alone.
        /// </summary>
        public void UpdateFlipHorizontalCheck()
        {
            m_CheckFlipHorizontal.IsChecked = m_DialogData.m_DimPos.m_bFlipHorizontal;
        }

        public void UpdateFlipVerticalMaskCheck()
        {
            m_CheckFlipVerticalMask.IsChecked = m_DialogData.m_DimPosMask.m_bFlipVerticalMask;
            if (m_DialogData.m_DimPosMask.m_bFlipVerticalMask == true)
            {
                m_LabelFlipVertical.IsEnabled = true;
                m_GridFlipVertical.IsEnabled = true;
            }
            else
            {
                m_LabelFlipVertical.IsEnabled = false;
                m_GridFlipVertical.IsEnabled = false;
            }
        }

        public void UpdateFlipVerticalCheck()
        {
            m_CheckFlipVertical.IsChecked = m_DialogData.m_DimPos.m_bFlipVertical;
        }

        /// <summary>
        /// The offset masks live in m_DimDataMask, unlike rotation, distance and the flips, which
        /// read m_DimPosMask.
        /// </summary>
        public void UpdateOffsetXMaskCheck()
        {
            m_CheckOffsetXMask.IsChecked = m_DialogData.m_DimDataMask.m_bOffsetXMask;
            if (m_DialogData.m_DimDataMask.m_bOffsetXMask == true)
            {
                m_LabelOffsetX.IsEnabled = true;
                m_GridOffsetX.IsEnabled = true;
            }
            else
            {
                m_LabelOffsetX.IsEnabled = false;
                m_GridOffsetX.IsEnabled = false;
            }
        }

        public void UpdateOffsetXEdit()
        {
            m_EditOffsetX.SetDoubleValue(m_DialogData.m_DimData.m_dOffsetX);
        }

        /// <summary>
        /// Mirrors m_bOffsetXEnabled, a flag separate from m_bOffsetXMask. EnableOffsetXEdit reads
        /// the same flag to enable the editor.
        /// </summary>
        public void UpdateOffsetXCheck()
        {
            m_CheckOffsetX.IsChecked = m_DialogData.m_DimData.m_bOffsetXEnabled;
        }

        /// <summary>
        /// Enables the X offset editor only when m_bOffsetXEnabled is true. UpdateOffsetXMaskCheck
        /// disables m_GridOffsetX rather than the editor, so if the editor sits inside that grid,
        /// WPF still shows it disabled while the mask is off, whatever this method sets.
        /// </summary>
        public void EnableOffsetXEdit()
        {
            if (m_DialogData.m_DimData.m_bOffsetXEnabled == true)
                m_EditOffsetX.IsEnabled = true;
            else
                m_EditOffsetX.IsEnabled = false;
        }

        /// <summary>
        /// Y repeats the X pattern with its own mask, value and enable flag.
        /// </summary>
        public void UpdateOffsetYMaskCheck()
        {
            m_CheckOffsetYMask.IsChecked = m_DialogData.m_DimDataMask.m_bOffsetYMask;
            if (m_DialogData.m_DimDataMask.m_bOffsetYMask == true)
            {
                m_LabelOffsetY.IsEnabled = true;
                m_GridOffsetY.IsEnabled = true;
            }
            else
            {
                m_LabelOffsetY.IsEnabled = false;
                m_GridOffsetY.IsEnabled = false;
            }
        }

        public void UpdateOffsetYEdit()
        {
            m_EditOffsetY.SetDoubleValue(m_DialogData.m_DimData.m_dOffsetY);
        }

        public void UpdateOffsetYCheck()
        {
            m_CheckOffsetY.IsChecked = m_DialogData.m_DimData.m_bOffsetYEnabled;
        }

        /// <summary>
        /// Same rule as EnableOffsetXEdit, driven by m_bOffsetYEnabled.
        /// </summary>
        public void EnableOffsetYEdit()
        {
            if (m_DialogData.m_DimData.m_bOffsetYEnabled == true)
                m_EditOffsetY.IsEnabled = true;
            else
                m_EditOffsetY.IsEnabled = false;
        }

        /// <summary>
        /// Z repeats the X pattern with its own mask, value and enable flag.
        /// </summary>
        public void UpdateOffsetZMaskCheck()
        {
            m_CheckOffsetZMask.IsChecked = m_DialogData.m_DimDataMask.m_bOffsetZMask;
            if (m_DialogData.m_DimDataMask.m_bOffsetZMask == true)
            {
                m_LabelOffsetZ.IsEnabled = true;
                m_GridOffsetZ.IsEnabled = true;
            }
            else
            {
                m_LabelOffsetZ.IsEnabled = false;
                m_GridOffsetZ.IsEnabled = false;
            }
        }

        public void UpdateOffsetZEdit()
        {
            m_EditOffsetZ.SetDoubleValue(m_DialogData.m_DimData.m_dOffsetZ);
        }

        public void UpdateOffsetZCheck()
        {
            m_CheckOffsetZ.IsChecked = m_DialogData.m_DimData.m_bOffsetZEnabled;
        }

        /// <summary>
        /// Same rule as EnableOffsetXEdit, driven by m_bOffsetZEnabled.
        /// </summary>
        public void EnableOffsetZEdit()
        {
            if (m_DialogData.m_DimData.m_bOffsetZEnabled == true)
                m_EditOffsetZ.IsEnabled = true;
            else
                m_EditOffsetZ.IsEnabled = false;
        }

        public void UpdateRepDimTypeMaskCheck()
        {
            m_CheckRepDimTypeMask.IsChecked = m_DialogData.m_DimDataMask.m_bRepDimTypeMask;
            if (m_DialogData.m_DimDataMask.m_bRepDimTypeMask == true)
            {
                m_LabelRepDimType.IsEnabled = true;
                m_ComboRepDimType.IsEnabled = true;
            }
            else
            {
                m_LabelRepDimType.IsEnabled = false;
                m_ComboRepDimType.IsEnabled = false;
            }
        }

        /// <summary>
        /// GetRepDimTypeSel turns the stored type value into a position. That result goes straight
        /// into SelectedIndex, so it has to match the order of the combo's items.
        /// </summary>
        public void UpdateRepDimTypeCombo()
        {
            m_ComboRepDimType.SelectedIndex = GetRepDimTypeSel(m_DialogData.m_DimData.m_nRepDimType);
        }

        public void UpdateDimLineTypeMaskCheck()
        {
            m_CheckDimLineTypeMask.IsChecked = m_DialogData.m_DimDataMask.m_bDimLineTypeMask;
            if (m_DialogData.m_DimDataMask.m_bDimLineTypeMask == true)
            {
                m_LabelDimLineType.IsEnabled = true;
                m_ComboDimLineType.IsEnabled = true;
            }
            else
            {
                m_LabelDimLineType.IsEnabled = false;
                m_ComboDimLineType.IsEnabled = false;
            }
        }

        /// <summary>
        /// Same mapping idea as UpdateRepDimTypeCombo, using GetDimLineTypeSel for the dimension
        /// line type.
        /// </summary>
        public void UpdateDimLineTypeCombo()
        {
            m_ComboDimLineType.SelectedIndex = GetDimLineTypeSel(m_DialogData.m_DimData.m_nDimLineType);
        }

        /// <summary>
        /// This method and EnableDimLineOffsetEdit both write m_EditDimLineOffset.IsEnabled, and
        /// the later call decides. With the mask on and a non-standard line type, calling this
        /// after EnableDimLineOffsetEdit leaves the editor enabled.
        /// </summary>
        public void UpdateDimLineOffsetMaskCheck()
        {
            m_CheckDimLineOffsetMask.IsChecked = m_DialogData.m_DimDataMask.m_bDimLineOffsetMask;
            if (m_DialogData.m_DimDataMask.m_bDimLineOffsetMask == true)
            {
                m_LabelDimLineOffset.IsEnabled = true;
                m_EditDimLineOffset.IsEnabled = true;
            }
            else
            {
                m_LabelDimLineOffset.IsEnabled = false;
                m_EditDimLineOffset.IsEnabled = false;
            }
        }

        /// <summary>
        /// Allows an offset only for dimLineSTANDARD; every other line type disables the editor.
        /// The mask is ignored, so with the mask off, calling this afterwards enables the editor
        /// for a standard line while its label stays disabled.
        /// </summary>
        public void EnableDimLineOffsetEdit()
        {
            if (m_DialogData.m_DimData.m_nDimLineType == (int)eDimLineType.dimLineSTANDARD)
                m_EditDimLineOffset.IsEnabled = true;
            else
                m_EditDimLineOffset.IsEnabled = false;
        }

        public void UpdateDimLineOffsetEdit()
        {
            m_EditDimLineOffset.SetDoubleValue(m_DialogData.m_DimData.m_dDimLineOffset);
        }

        public void UpdateExtLineTypeMaskCheck()
        {
            m_CheckExtLineTypeMask.IsChecked = m_DialogData.m_DimDataMask.m_bExtLineTypeMask;
            if (m_DialogData.m_DimDataMask.m_bExtLineTypeMask == true)
            {
                m_LabelExtLineType.IsEnabled = true;
                m_ComboExtLineType.IsEnabled = true;
            }
            else
            {
                m_LabelExtLineType.IsEnabled = false;
                m_ComboExtLineType.IsEnabled = false;
            }
        }

        /// <summary>
        /// The result of GetExtLineTypeSel is used directly as SelectedIndex, as with the other
        /// combos.
        /// </summary>
        public void UpdateExtLineTypeCombo()
        {
            m_ComboExtLineType.SelectedIndex = GetExtLineTypeSel(m_DialogData.m_DimData.m_nExtLineType);
        }

        /// <summary>
        /// Shares m_EditExtLineOffset.IsEnabled with EnableExtLineOffsetEdit, so the order of the
        /// two calls decides the final state.
        /// </summary>
        public void UpdateExtLineOffsetMaskCheck()
        {
            m_CheckExtLineOffsetMask.IsChecked = m_DialogData.m_DimDataMask.m_bExtLineOffsetMask;
            if (m_DialogData.m_DimDataMask.m_bExtLineOffsetMask == true)
            {
                m_LabelExtLineOffset.IsEnabled = true;
                m_EditExtLineOffset.IsEnabled = true;
            }
            else
            {
                m_LabelExtLineOffset.IsEnabled = false;
                m_EditExtLineOffset.IsEnabled = false;
            }
        }

        public void UpdateExtLineOffsetEdit()
        {
            m_EditExtLineOffset.SetDoubleValue(m_DialogData.m_DimData.m_dExtLineOffset);
        }

        /// <summary>
        /// Makes two separate decisions from the extension line type. The editor is disabled for
        /// extLineHIDE and extLineCENTER and enabled for any other type. The label shows the
        /// dimension-line offset caption only for extLineEXTPERP and the text offset caption
        /// otherwise. For example, extLineEXTPERP gives an enabled editor with the dimension-line
        /// caption, while extLineHIDE gives a disabled editor with the text offset caption.
        /// </summary>
        public void EnableExtLineOffsetEdit()
        {
            if (m_DialogData.m_DimData.m_nExtLineType == (int)eExtLineType.extLineHIDE ||
                m_DialogData.m_DimData.m_nExtLineType == (int)eExtLineType.extLineCENTER)
                m_EditExtLineOffset.IsEnabled = false;
            else
                m_EditExtLineOffset.IsEnabled = true;

            // This replaces the caption set by UpdateLabels, so running UpdateLabels afterwards
            // restores the dimension-line caption whatever the type.
            if (m_DialogData.m_DimData.m_nExtLineType == (int)eExtLineType.extLineEXTPERP)
                m_LabelExtLineOffset.Content = GetString(DlgIds.IDS_Lbl_DimLineOffset);
            else
                m_LabelExtLineOffset.Content = GetString(DlgIds.IDS_Lbl_TextOffset);
        }

        public void UpdateAdditionalTextMaskCheck()
        {
            m_CheckAdditionalTextMask.IsChecked = m_DialogData.m_DimDataMask.m_bAdditionalTextMask;
            if (m_DialogData.m_DimDataMask.m_bAdditionalTextMask == true)
            {
                m_LabelAdditionalText.IsEnabled = true;
                m_EditAdditionalText.IsEnabled = true;
            }
            else
            {
                m_LabelAdditionalText.IsEnabled = false;
                m_EditAdditionalText.IsEnabled = false;
            }
        }

        /// <summary>
        /// Pushes the stored additional text as a string. Enabled state stays with
        /// UpdateAdditionalTextMaskCheck.
        /// </summary>
        public void UpdateAdditionalTextEdit()
        {
            m_EditAdditionalText.SetStringValue(m_DialogData.m_DimData.m_sAdditionalText);
        }

        /// <summary>
        /// For the dimension text, the mask switches m_GridDimText as a whole, in the same way as
        /// the flip and offset grids.
        /// </summary>
        public void UpdateDimTextMaskCheck()
        {
            m_CheckDimTextMask.IsChecked = m_DialogData.m_DimDataMask.m_bDimTextMask;
            if (m_DialogData.m_DimDataMask.m_bDimTextMask == true)
            {
                m_LabelDimText.IsEnabled = true;
                m_GridDimText.IsEnabled = true;
            }
            else
            {
                m_LabelDimText.IsEnabled = false;
                m_GridDimText.IsEnabled = false;
            }
        }

        /// <summary>
        /// Sets only the checkbox; the matching leading text is pushed separately by
        /// UpdateLeadingTextEdit.
        /// </summary>
        public void UpdateDimTextCheck()
        {
            m_CheckDimText.IsChecked = m_DialogData.m_DimData.m_bDimText;
        }

        public void UpdateLeadingTextEdit()
        {
            m_EditLeadingText.SetStringValue(m_DialogData.m_DimData.m_sLeadingText);
        }

        /// <summary>
        /// The X text follows the plain dimension text pattern with its own mask flag and grid.
        /// </summary>
        public void UpdateDimXTextMaskCheck()
        {
            m_CheckDimXTextMask.IsChecked = m_DialogData.m_DimDataMask.m_bDimXTextMask;
            if (m_DialogData.m_DimDataMask.m_bDimXTextMask == true)
            {
                m_LabelDimXText.IsEnabled = true;
                m_GridDimXText.IsEnabled = true;
            }
            else
            {
                m_LabelDimXText.IsEnabled = false;
                m_GridDimXText.IsEnabled = false;
            }
        }

        public void UpdateDimTextXCheck()
        {
            m_CheckDimXText.IsChecked = m_DialogData.m_DimData.m_bDimXText;
        }

        /// <summary>
        /// Pushes the leading text for the X part. UpdateDimTextXCheck sets the matching checkbox.
        /// </summary>
        public void UpdateLeadingXTextEdit()
        {
            m_EditLeadingXText.SetStringValue(m_DialogData.m_DimData.m_sLeadingXText);
        }

        /// <summary>
        /// The Y text follows the plain dimension text pattern with its own mask flag and grid.
        /// </summary>
        public void UpdateDimYTextMaskCheck()
        {
            m_CheckDimYTextMask.IsChecked = m_DialogData.m_DimDataMask.m_bDimYTextMask;
            if (m_DialogData.m_DimDataMask.m_bDimYTextMask == true)
            {
                m_LabelDimYText.IsEnabled = true;
                m_GridDimYText.IsEnabled = true;
            }
            else
            {
                m_LabelDimYText.IsEnabled = false;
                m_GridDimYText.IsEnabled = false;
            }
        }

        public void UpdateDimTextYCheck()
        {
            m_CheckDimYText.IsChecked = m_DialogData.m_DimData.m_bDimYText;
        }

        /// <summary>
        /// Pushes the leading text for the Y part. UpdateDimTextYCheck sets the matching checkbox.
        /// </summary>
        public void UpdateLeadingYTextEdit()
        {
            m_EditLeadingYText.SetStringValue(m_DialogData.m_DimData.m_sLeadingYText);
        }
        #endregion
    }
}
#pragma warning restore 1591 // Restore warning
