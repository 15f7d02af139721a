
/*
 * Copies the representation settings of a dimension's extension lines, symbol and text from
 * m_DialogData into the palette's controls, and attaches event handlers to the edit boxes. Each
 * attribute has two update methods. A mask-check method copies a boolean from m_DimDataMask into a
 * checkbox and enables or disables the matching label and input area. A value method selects the
 * stored layer, color, pen or stroke, or shows the surface name. Color, pen and stroke values go
 * through UpdateRepCombo, which shows either a fixed ID, a value from the first layer, or the
 * value inherited from the layer that GetLayerSel finds. The value methods read m_DialogData and
 * its lookup lists, so those must be filled before any of them runs.
 */
using System;
using System.ComponentModel;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using AllplanWpfControls;

namespace SpatialDimWpfDlg
{
    /// <summary>
    /// Interaction logic for PaletteView.xaml
    /// </summary>
    public partial class PaletteView : WpfGuiHelpers.AllplanPaletteContentBase, INotifyPropertyChanged
    {
        #region Update parameterized dialog controls from dialog data

        public void UpdateExtLineLayerCombo ()
        {
            // GetLayerSel returns a position in m_DialogData.m_Layers, and that position is used
            // directly as the combo's index. The combo items must therefore be in the same order
            // as m_Layers. An unknown layer ID gives -1, which leaves the combo with no selected
            // item.
            m_ComboExtLineLayer.SelectedIndex = GetLayerSel (m_DialogData.m_DimData.m_ExtLineRep.m_nLayer);
        }

        public void UpdateExtLineColorMaskCheck ()
        {
            // The checkbox follows the mask flag, and the label and color grid are enabled exactly
            // when the flag is true. Editing the color is therefore blocked while the flag is
            // false, but the stored value is kept.
            m_CheckExtLineColorMask.IsChecked = m_DialogData.m_DimDataMask.m_ExtLineRep.m_bColorMask;
            if (m_DialogData.m_DimDataMask.m_ExtLineRep.m_bColorMask)
            {
                m_LabelExtLineColor.IsEnabled = true;
                m_GridExtLineColor.IsEnabled = true;
            }
            else
            {
                m_LabelExtLineColor.IsEnabled = false;
                m_GridExtLineColor.IsEnabled = false;
            }
        }

        public void UpdateExtLineColorCombo ()
        {
            // Both the color ID and the layer ID are passed. When the color holds the by-layer
            // value, UpdateRepCombo looks up that layer, shows its color and disables the combo.
            UpdateRepCombo (eRepType.repCOLOR, m_ComboExtLineColor, m_CheckExtLineColorByLayer,
                                    m_DialogData.m_DimData.m_ExtLineRep.m_nColor, m_DialogData.m_DimData.m_ExtLineRep.m_nLayer);
        }

        public void UpdateExtLinePenMaskCheck()
        {
            // Same pattern as the color mask: checkbox, label and pen grid all follow m_bPenMask
            // together.
            m_CheckExtLinePenMask.IsChecked = m_DialogData.m_DimDataMask.m_ExtLineRep.m_bPenMask;
            if (m_DialogData.m_DimDataMask.m_ExtLineRep.m_bPenMask)
            {
                m_LabelExtLinePen.IsEnabled = true;
                m_GridExtLinePen.IsEnabled = true;
            }
            else
            {
                m_LabelExtLinePen.IsEnabled = false;
                m_GridExtLinePen.IsEnabled = false;
            }
        }

        public void UpdateExtLinePenCombo()
        {
            // The pen combo is resolved like the color combo, except that in the by-layer and -1
            // cases the pen field of the layer is shown.
            UpdateRepCombo(eRepType.repPEN, m_ComboExtLinePen, m_CheckExtLinePenByLayer,
                                    m_DialogData.m_DimData.m_ExtLineRep.m_nPen, m_DialogData.m_DimData.m_ExtLineRep.m_nLayer);
        }

        public void UpdateExtLineStrokeMaskCheck()
        {
            // The label and stroke grid are enabled only while m_bStrokeMask is true.
            m_CheckExtLineStrokeMask.IsChecked = m_DialogData.m_DimDataMask.m_ExtLineRep.m_bStrokeMask;
            if (m_DialogData.m_DimDataMask.m_ExtLineRep.m_bStrokeMask)
            {
                m_LabelExtLineStroke.IsEnabled = true;
                m_GridExtLineStroke.IsEnabled = true;
            }
            else
            {
                m_LabelExtLineStroke.IsEnabled = false;
                m_GridExtLineStroke.IsEnabled = false;
            }
        }

        public void UpdateExtLineStrokeCombo()
        {
            // When the stroke ID is the by-layer value, the stroke of the extension line's own
            // layer is shown and the combo is disabled.
            UpdateRepCombo(eRepType.repSTROKE, m_ComboExtLineStroke, m_CheckExtLineStrokeByLayer,
                                    m_DialogData.m_DimData.m_ExtLineRep.m_nStroke, m_DialogData.m_DimData.m_ExtLineRep.m_nLayer);
        }

        public void UpdateExtLineSurfaceMaskCheck()
        {
            // The label and the grid holding the surface button are enabled only while
            // m_bSurfaceMask is true.
            m_CheckExtLineSurfaceMask.IsChecked = m_DialogData.m_DimDataMask.m_ExtLineRep.m_bSurfaceMask;
            if (m_DialogData.m_DimDataMask.m_ExtLineRep.m_bSurfaceMask)
            {
                m_LabelExtLineSurface.IsEnabled = true;
                m_GridExtLineSurface.IsEnabled = true;
            }
            else
            {
                m_LabelExtLineSurface.IsEnabled = false;
                m_GridExtLineSurface.IsEnabled = false;
            }
        }

        public void UpdateExtLineSurfaceButton ()
        {
            // A new TextBlock with character ellipsis is built on each call, so a long surface
            // name is cut off with an ellipsis inside the button instead of widening it. Assigning
            // Content replaces the previous block. The text shown is the result of
            // Utils.stripMaterial on m_sSurface, not the raw stored string.
            TextBlock TBlock = new TextBlock();
            TBlock.TextTrimming = TextTrimming.CharacterEllipsis;
            var surf = Utils.stripMaterial(m_DialogData.m_DimData.m_ExtLineRep.m_sSurface);

            TBlock.Text = surf;
            m_ButtonExtLineSurface.Content = TBlock;
        }


        public void UpdateSymbolLayerMaskCheck ()
        {
            // Unlike the color, pen, stroke and surface checks, the layer mask enables or disables
            // the layer combo box itself rather than a surrounding grid.
            m_CheckSymbolLayerMask.IsChecked = m_DialogData.m_DimDataMask.m_SymbolRep.m_bLayerMask;
            if (m_DialogData.m_DimDataMask.m_SymbolRep.m_bLayerMask)
            {
                m_LabelSymbolLayer.IsEnabled = true;
                m_ComboSymbolLayer.IsEnabled = true;
            }
            else
            {
                m_LabelSymbolLayer.IsEnabled = false;
                m_ComboSymbolLayer.IsEnabled = false;
            }
        }

        public void UpdateSymbolLayerCombo()
        {
            // Selects the symbol layer by position in m_Layers; an ID that is not in the list
            // clears the selection.
            m_ComboSymbolLayer.SelectedIndex = GetLayerSel(m_DialogData.m_DimData.m_SymbolRep.m_nLayer);
        }

        public void UpdateSymbolColorMaskCheck()
        {
            // Enables the symbol color label and grid only while the symbol's color mask is set.
            m_CheckSymbolColorMask.IsChecked = m_DialogData.m_DimDataMask.m_SymbolRep.m_bColorMask;
            if (m_DialogData.m_DimDataMask.m_SymbolRep.m_bColorMask)
            {
                m_LabelSymbolColor.IsEnabled = true;
                m_GridSymbolColor.IsEnabled = true;
            }
            else
            {
                m_LabelSymbolColor.IsEnabled = false;
                m_GridSymbolColor.IsEnabled = false;
            }
        }

        public void UpdateSymbolColorCombo()
        {
            // Uses the symbol's own layer ID, so a by-layer color follows the symbol layer, not
            // the extension line layer.
            UpdateRepCombo(eRepType.repCOLOR, m_ComboSymbolColor, m_CheckSymbolColorByLayer,
                                    m_DialogData.m_DimData.m_SymbolRep.m_nColor, m_DialogData.m_DimData.m_SymbolRep.m_nLayer);
        }

        public void UpdateSymbolPenMaskCheck()
        {
            // Enables the symbol pen label and grid only while the symbol's pen mask is set.
            m_CheckSymbolPenMask.IsChecked = m_DialogData.m_DimDataMask.m_SymbolRep.m_bPenMask;
            if (m_DialogData.m_DimDataMask.m_SymbolRep.m_bPenMask)
            {
                m_LabelSymbolPen.IsEnabled = true;
                m_GridSymbolPen.IsEnabled = true;
            }
            else
            {
                m_LabelSymbolPen.IsEnabled = false;
                m_GridSymbolPen.IsEnabled = false;
            }
        }

        public void UpdateSymbolPenCombo()
        {
            // A by-layer pen takes its value from the layer found for m_SymbolRep.m_nLayer.
            UpdateRepCombo(eRepType.repPEN, m_ComboSymbolPen, m_CheckSymbolPenByLayer,
                                    m_DialogData.m_DimData.m_SymbolRep.m_nPen, m_DialogData.m_DimData.m_SymbolRep.m_nLayer);
        }

        public void UpdateSymbolStrokeMaskCheck()
        {
            // Enables the symbol stroke label and grid only while the symbol's stroke mask is set.
            m_CheckSymbolStrokeMask.IsChecked = m_DialogData.m_DimDataMask.m_SymbolRep.m_bStrokeMask;
            if (m_DialogData.m_DimDataMask.m_SymbolRep.m_bStrokeMask)
            {
                m_LabelSymbolStroke.IsEnabled = true;
                m_GridSymbolStroke.IsEnabled = true;
            }
            else
            {
                m_LabelSymbolStroke.IsEnabled = false;
                m_GridSymbolStroke.IsEnabled = false;
            }
        }

        public void UpdateSymbolStrokeCombo()
        {
            // A by-layer stroke takes its value from the symbol layer, and the combo is then
            // disabled.
            UpdateRepCombo(eRepType.repSTROKE, m_ComboSymbolStroke, m_CheckSymbolStrokeByLayer,
                                    m_DialogData.m_DimData.m_SymbolRep.m_nStroke, m_DialogData.m_DimData.m_SymbolRep.m_nLayer);
        }

        public void UpdateSymbolSurfaceMaskCheck()
        {
            // Enables the symbol surface label and grid only while the symbol's surface mask is
            // set.
            m_CheckSymbolSurfaceMask.IsChecked = m_DialogData.m_DimDataMask.m_SymbolRep.m_bSurfaceMask;
            if (m_DialogData.m_DimDataMask.m_SymbolRep.m_bSurfaceMask)
            {
                m_LabelSymbolSurface.IsEnabled = true;
                m_GridSymbolSurface.IsEnabled = true;
            }
            else
            {
                m_LabelSymbolSurface.IsEnabled = false;
                m_GridSymbolSurface.IsEnabled = false;
            }
        }

        public void UpdateSymbolSurfaceButton ()
        {
            TextBlock TBlock = new TextBlock();
            TBlock.TextTrimming = TextTrimming.CharacterEllipsis;
            // Builds the same ellipsis-trimmed TextBlock as the extension line button, from the
            // symbol's surface string.
            var surf = Utils.stripMaterial(m_DialogData.m_DimData.m_SymbolRep.m_sSurface);

            TBlock.Text = surf;
            m_ButtonSymbolSurface.Content = TBlock;
        }


        public void UpdateTextLayerMaskCheck ()
        {
            // The text layer mask enables the text layer combo directly, as the symbol layer mask
            // does.
            m_CheckTextLayerMask.IsChecked = m_DialogData.m_DimDataMask.m_TextRep.m_bLayerMask;
            if (m_DialogData.m_DimDataMask.m_TextRep.m_bLayerMask)
            {
                m_LabelTextLayer.IsEnabled = true;
                m_ComboTextLayer.IsEnabled = true;
            }
            else
            {
                m_LabelTextLayer.IsEnabled = false;
                m_ComboTextLayer.IsEnabled = false;
            }
        }

        public void UpdateTextLayerCombo()
        {
            // Selects the text layer by position in m_Layers, or clears the selection when its ID
            // is not found.
            m_ComboTextLayer.SelectedIndex = GetLayerSel(m_DialogData.m_DimData.m_TextRep.m_nLayer);
        }

        public void UpdateTextColorMaskCheck()
        {
            // Enables the text color label and grid only while the text color mask is set.
            m_CheckTextColorMask.IsChecked = m_DialogData.m_DimDataMask.m_TextRep.m_bColorMask;
            if (m_DialogData.m_DimDataMask.m_TextRep.m_bColorMask)
            {
                m_LabelTextColor.IsEnabled = true;
                m_GridTextColor.IsEnabled = true;
            }
            else
            {
                m_LabelTextColor.IsEnabled = false;
                m_GridTextColor.IsEnabled = false;
            }
        }

        public void UpdateTextColorCombo()
        {
            // A by-layer text color is read from the layer whose ID is m_TextRep.m_nLayer.
            UpdateRepCombo(eRepType.repCOLOR, m_ComboTextColor, m_CheckTextColorByLayer,
                                    m_DialogData.m_DimData.m_TextRep.m_nColor, m_DialogData.m_DimData.m_TextRep.m_nLayer);
        }

        public void UpdateTextPenMaskCheck()
        {
            // Enables the text pen label and grid only while the text pen mask is set.
            m_CheckTextPenMask.IsChecked = m_DialogData.m_DimDataMask.m_TextRep.m_bPenMask;
            if (m_DialogData.m_DimDataMask.m_TextRep.m_bPenMask)
            {
                m_LabelTextPen.IsEnabled = true;
                m_GridTextPen.IsEnabled = true;
            }
            else
            {
                m_LabelTextPen.IsEnabled = false;
                m_GridTextPen.IsEnabled = false;
            }
        }

        public void UpdateTextPenCombo()
        {
            // A by-layer text pen is read from the text layer, and the pen combo is disabled while
            // that holds.
            UpdateRepCombo(eRepType.repPEN, m_ComboTextPen, m_CheckTextPenByLayer,
                                    m_DialogData.m_DimData.m_TextRep.m_nPen, m_DialogData.m_DimData.m_TextRep.m_nLayer);
        }

        public void UpdateTextStrokeMaskCheck()
        {
            // Enables the text stroke label and grid only while the text stroke mask is set.
            m_CheckTextStrokeMask.IsChecked = m_DialogData.m_DimDataMask.m_TextRep.m_bStrokeMask;
            if (m_DialogData.m_DimDataMask.m_TextRep.m_bStrokeMask)
            {
                m_LabelTextStroke.IsEnabled = true;
                m_GridTextStroke.IsEnabled = true;
            }
            else
            {
                m_LabelTextStroke.IsEnabled = false;
                m_GridTextStroke.IsEnabled = false;
            }
        }

        public void UpdateTextStrokeCombo()
        {
            // A by-layer text stroke is read from the text layer, and the stroke combo is disabled
            // while that holds.
            UpdateRepCombo(eRepType.repSTROKE, m_ComboTextStroke, m_CheckTextStrokeByLayer,
                                    m_DialogData.m_DimData.m_TextRep.m_nStroke, m_DialogData.m_DimData.m_TextRep.m_nLayer);
        }

        public void UpdateTextSurfaceMaskCheck()
        {
            // Enables the text surface label and grid only while the text surface mask is set.
            m_CheckTextSurfaceMask.IsChecked = m_DialogData.m_DimDataMask.m_TextRep.m_bSurfaceMask;
            if (m_DialogData.m_DimDataMask.m_TextRep.m_bSurfaceMask)
            {
                m_LabelTextSurface.IsEnabled = true;
                m_GridTextSurface.IsEnabled = true;
            }
            else
            {
                m_LabelTextSurface.IsEnabled = false;
                m_GridTextSurface.IsEnabled = false;
            }
        }

        public void UpdateTextSurfaceButton ()
        {
            TextBlock TBlock = new TextBlock();
            TBlock.TextTrimming = TextTrimming.CharacterEllipsis;
            // Builds the same ellipsis-trimmed TextBlock from the text's surface string and puts
            // it in the text surface button.
            var surf = Utils.stripMaterial(m_DialogData.m_DimData.m_TextRep.m_sSurface);

            TBlock.Text = surf;
            m_ButtonTextSurface.Content = TBlock;
        }


        /// <summary>
        /// Linear search that returns the index of the first layer with a matching ID, or -1. For
        /// example, with layer IDs [5, 9, 9], nID 9 gives 1, because the loop breaks at the first
        /// match. nID 4 gives -1, and so does any ID when the list is empty.
        /// </summary>
        private int GetLayerSel (int nID)
        {
            int nSel = -1;
            for (int i = 0; i < m_DialogData.m_Layers.Count; i++)
            {
                if (m_DialogData.m_Layers[i].m_nID == nID)
                {
                    nSel = i;
                    break;
                }
            }
            return nSel;
        }

        /// <summary>
        /// The == comparison on strings is ordinal and case-sensitive. With fonts ["Arial",
        /// "Courier"], "Courier" gives 1, while "arial" gives -1. A null sFont matches only a null
        /// entry.
        /// </summary>
        private int GetFontSel (string sFont)
        {
            int nSel = -1;
            for (int i = 0; i < m_DialogData.m_Fonts.Count; i++)
            {
                if (m_DialogData.m_Fonts[i] == sFont)
                {
                    nSel = i;
                    break;
                }
            }
            return nSel;
        }

        /// <summary>
        /// Searches the class's own m_Symbols list, not m_DialogData. It returns the first index
        /// whose m_nID equals nID, or -1.
        /// </summary>
        private int GetSymbolSel (int nID)
        {
            int nSel = -1;
            for (int i = 0; i < m_Symbols.Count; i++)
            {
                if (m_Symbols[i].m_nID == nID)
                {
                    nSel = i;
                    break;
                }
            }
            return nSel;
        }

        /// <summary>
        /// Same first-match search over m_RepDimTypes; -1 means the ID is not in the list.
        /// </summary>
        private int GetRepDimTypeSel (int nID)
        {
            int nSel = -1;
            for (int i = 0; i < m_RepDimTypes.Count; i++)
            {
                if (m_RepDimTypes[i].m_nID == nID)
                {
                    nSel = i;
                    break;
                }
            }
            return nSel;
        }

        /// <summary>
        /// Same first-match search over m_DimLineTypes; the result is meant for a combo's
        /// SelectedIndex, where -1 clears the selection.
        /// </summary>
        private int GetDimLineTypeSel (int nID)
        {
            int nSel = -1;
            for (int i = 0; i < m_DimLineTypes.Count; i++)
            {
                if (m_DimLineTypes[i].m_nID == nID)
                {
                    nSel = i;
                    break;
                }
            }
            return nSel;
        }

        /// <summary>
        /// Same first-match search over m_ExtLineTypes; with duplicate IDs, the lower index wins.
        /// </summary>
        private int GetExtLineTypeSel (int nID)
        {
            int nSel = -1;
            for (int i = 0; i < m_ExtLineTypes.Count; i++)
            {
                if (m_ExtLineTypes[i].m_nID == nID)
                {
                    nSel = i;
                    break;
                }
            }
            return nSel;
        }

        /// <summary>
        /// Same first-match search over m_UnitTypes; an empty list always gives -1.
        /// </summary>
        private int GetUnitTypeSel(int nID)
        {
            int nSel = -1;
            for (int i = 0; i < m_UnitTypes.Count; i++)
            {
                if (m_UnitTypes[i].m_nID == nID)
                {
                    nSel = i;
                    break;
                }
            }
            return nSel;
        }

        /// <summary>
        /// Sets a color, pen or stroke combo and its by-layer checkbox from one stored ID. The ID
        /// is read three ways: a value of 0 or above is shown as it is, -1 takes the value from the
        /// first entry of m_Layers, and ATTRIB_BY_LAYER shows the value of the layer nLayerID and
        /// disables the combo. The combo is selected through SelectedValue, so its value path must
        /// match these IDs.
        /// </summary>
        private void UpdateRepCombo (eRepType repType,
                                                  AllplanByLayerComboBox combo,
                                                  CheckBox byLayerCheck, int nRepID, int nLayerID)
        {
            // Any ID that matches none of the three branches leaves the combo, its enabled state
            // and the checkbox as they were.
            if (nRepID >= 0)
            {
                combo.IsEnabled = true;
                combo.SelectedValue = nRepID;
                byLayerCheck.IsChecked = false;
            }
            else if (nRepID == -1)
            {
                // This branch reads m_DialogData.m_Layers[0], so m_Layers must hold at least one
                // entry whenever a stored ID is -1. The combo stays editable and by-layer is shown
                // as off.
                combo.IsEnabled = true;
                // Any repType other than stroke, color or pen leaves SelectedValue unchanged here;
                // the same holds in the by-layer switch below.
                switch (repType)
                {
                    case eRepType.repSTROKE:
                        combo.SelectedValue = m_DialogData.m_Layers[0].m_nStroke;
                        break;
                    case eRepType.repCOLOR:
                        combo.SelectedValue = m_DialogData.m_Layers[0].m_nColor;
                        break;
                    case eRepType.repPEN:
                        combo.SelectedValue = m_DialogData.m_Layers[0].m_nPen;
                        break;
                }
                byLayerCheck.IsChecked = false;
            }
            else if (nRepID == ATTRIB_BY_LAYER)
            {
                // If the layer ID is not found, nSel is -1, so the bounds check skips the switch.
                // The disabled combo then keeps whatever value it showed before, while the
                // checkbox is still ticked.
                int nSel = GetLayerSel(nLayerID);
                // The combo is disabled because the shown value is inherited from the layer and
                // cannot be chosen while by-layer is on.
                combo.IsEnabled = false;
                if (nSel >= 0 && nSel < m_DialogData.m_Layers.Count )
                {
                    switch (repType)
                    {
                        case eRepType.repSTROKE:
                            combo.SelectedValue = m_DialogData.m_Layers[nSel].m_nStroke;
                            break;
                        case eRepType.repCOLOR:
                            combo.SelectedValue = m_DialogData.m_Layers[nSel].m_nColor;
                            break;
                        case eRepType.repPEN:
                            combo.SelectedValue = m_DialogData.m_Layers[nSel].m_nPen;
                            break;
                    }
                }
                // The checkbox is ticked in every by-layer case, whether or not the layer was
                // found.
                byLayerCheck.IsChecked = true;
            }
        }

        /// <summary>
        /// Works like the three surface-button methods but takes the button and string as
        /// arguments. The string goes through Utils.stripMaterial and is shown in a new
        /// ellipsis-trimmed TextBlock that replaces the button's content.
        /// </summary>
        private void UpdateSurfaceButton (Button button, string surf)
        {
            TextBlock tBlock = new TextBlock();
            tBlock.TextTrimming = TextTrimming.CharacterEllipsis;
            var surface = Utils.stripMaterial(surf);

            tBlock.Text = surface;
            button.Content = tBlock;
        }

        /// <summary>
        /// Attaches handlers for lost keyboard focus, edit finished and key down to the same 21
        /// edit boxes. Each call adds another subscription, so calling it twice would make every
        /// handler run twice per event.
        /// </summary>
        private void AddLostFocusEvents ()
        {
            // The handlers are attached only when ApplyButton is false; when it is true, none of
            // these events is wired here.
            if (!ApplyButton)
            {
                // OnLostFocus_Edit is the shared handler for all the boxes, so it has to work out
                // from the sender which value changed.
                this.m_EditOffsetX.LostKeyboardFocus += new KeyboardFocusChangedEventHandler(OnLostFocus_Edit);
                this.m_EditOffsetY.LostKeyboardFocus += new KeyboardFocusChangedEventHandler(OnLostFocus_Edit);
                this.m_EditOffsetZ.LostKeyboardFocus += new KeyboardFocusChangedEventHandler(OnLostFocus_Edit);
                this.m_EditDistance.LostKeyboardFocus += new KeyboardFocusChangedEventHandler(OnLostFocus_Edit);
                this.m_EditRotation.LostKeyboardFocus += new KeyboardFocusChangedEventHandler(OnLostFocus_Edit);
                this.m_EditDimLineOffset.LostKeyboardFocus += new KeyboardFocusChangedEventHandler(OnLostFocus_Edit);
                this.m_EditExtLineOffset.LostKeyboardFocus += new KeyboardFocusChangedEventHandler(OnLostFocus_Edit);
                this.m_EditTextHeight.LostKeyboardFocus += new KeyboardFocusChangedEventHandler(OnLostFocus_Edit);
                this.m_EditTextOffset.LostKeyboardFocus += new KeyboardFocusChangedEventHandler(OnLostFocus_Edit);
                this.m_EditAdditionalText.LostKeyboardFocus += new KeyboardFocusChangedEventHandler(OnLostFocus_Edit);
                this.m_EditLeadingText.LostKeyboardFocus += new KeyboardFocusChangedEventHandler(OnLostFocus_Edit);
                this.m_EditLeadingXText.LostKeyboardFocus += new KeyboardFocusChangedEventHandler(OnLostFocus_Edit);
                this.m_EditLeadingYText.LostKeyboardFocus += new KeyboardFocusChangedEventHandler(OnLostFocus_Edit);
                this.m_EditRoundOff.LostKeyboardFocus += new KeyboardFocusChangedEventHandler(OnLostFocus_Edit);
                this.m_EditRoundOffLin.LostKeyboardFocus += new KeyboardFocusChangedEventHandler(OnLostFocus_Edit);
                this.m_EditRoundOffDeg.LostKeyboardFocus += new KeyboardFocusChangedEventHandler(OnLostFocus_Edit);
                this.m_EditRoundOffGon.LostKeyboardFocus += new KeyboardFocusChangedEventHandler(OnLostFocus_Edit);
                this.m_EditFractions.LostKeyboardFocus += new KeyboardFocusChangedEventHandler(OnLostFocus_Edit);
                this.m_EditDecimals.LostKeyboardFocus += new KeyboardFocusChangedEventHandler(OnLostFocus_Edit);
                this.m_EditTrailingText.LostKeyboardFocus += new KeyboardFocusChangedEventHandler(OnLostFocus_Edit);
                this.m_EditSymbolSize.LostKeyboardFocus += new KeyboardFocusChangedEventHandler(OnLostFocus_Edit);

                // EditationHasFinishedEvent belongs to AllplanEditBox, so every control in this
                // list must be of that type. One handler serves them all, as with lost focus.
                this.m_EditOffsetX.EditationHasFinishedEvent += new EventHandler<AllplanEditBox.EditFinishEventArgs>(OnEditFinished_Edit);
                this.m_EditOffsetY.EditationHasFinishedEvent += new EventHandler<AllplanEditBox.EditFinishEventArgs>(OnEditFinished_Edit);
                this.m_EditOffsetZ.EditationHasFinishedEvent += new EventHandler<AllplanEditBox.EditFinishEventArgs>(OnEditFinished_Edit);
                this.m_EditDistance.EditationHasFinishedEvent += new EventHandler<AllplanEditBox.EditFinishEventArgs>(OnEditFinished_Edit);
                this.m_EditRotation.EditationHasFinishedEvent += new EventHandler<AllplanEditBox.EditFinishEventArgs>(OnEditFinished_Edit);
                this.m_EditDimLineOffset.EditationHasFinishedEvent += new EventHandler<AllplanEditBox.EditFinishEventArgs>(OnEditFinished_Edit);
                this.m_EditExtLineOffset.EditationHasFinishedEvent += new EventHandler<AllplanEditBox.EditFinishEventArgs>(OnEditFinished_Edit);
                this.m_EditTextHeight.EditationHasFinishedEvent += new EventHandler<AllplanEditBox.EditFinishEventArgs>(OnEditFinished_Edit);
                this.m_EditTextOffset.EditationHasFinishedEvent += new EventHandler<AllplanEditBox.EditFinishEventArgs>(OnEditFinished_Edit);
                this.m_EditAdditionalText.EditationHasFinishedEvent += new EventHandler<AllplanEditBox.EditFinishEventArgs>(OnEditFinished_Edit);
                this.m_EditLeadingText.EditationHasFinishedEvent += new EventHandler<AllplanEditBox.EditFinishEventArgs>(OnEditFinished_Edit);
                this.m_EditLeadingXText.EditationHasFinishedEvent += new EventHandler<AllplanEditBox.EditFinishEventArgs>(OnEditFinished_Edit);
                this.m_EditLeadingYText.EditationHasFinishedEvent += new EventHandler<AllplanEditBox.EditFinishEventArgs>(OnEditFinished_Edit);
                this.m_EditRoundOff.EditationHasFinishedEvent += new EventHandler<AllplanEditBox.EditFinishEventArgs>(OnEditFinished_Edit);
                this.m_EditRoundOffLin.EditationHasFinishedEvent += new EventHandler<AllplanEditBox.EditFinishEventArgs>(OnEditFinished_Edit);
                this.m_EditRoundOffDeg.EditationHasFinishedEvent += new EventHandler<AllplanEditBox.EditFinishEventArgs>(OnEditFinished_Edit);
                this.m_EditRoundOffGon.EditationHasFinishedEvent += new EventHandler<AllplanEditBox.EditFinishEventArgs>(OnEditFinished_Edit);
                this.m_EditFractions.EditationHasFinishedEvent += new EventHandler<AllplanEditBox.EditFinishEventArgs>(OnEditFinished_Edit);
                this.m_EditDecimals.EditationHasFinishedEvent += new EventHandler<AllplanEditBox.EditFinishEventArgs>(OnEditFinished_Edit);
                this.m_EditTrailingText.EditationHasFinishedEvent += new EventHandler<AllplanEditBox.EditFinishEventArgs>(OnEditFinished_Edit);
                this.m_EditSymbolSize.EditationHasFinishedEvent += new EventHandler<AllplanEditBox.EditFinishEventArgs>(OnEditFinished_Edit);

                // The key-down handler is shared in the same way; the three lists must name the
                // same boxes to keep their handling consistent.
                this.m_EditOffsetX.KeyDown += new KeyEventHandler(OnKeyDown_Edit);
                this.m_EditOffsetY.KeyDown += new KeyEventHandler(OnKeyDown_Edit);
                this.m_EditOffsetZ.KeyDown += new KeyEventHandler(OnKeyDown_Edit);
                this.m_EditDistance.KeyDown += new KeyEventHandler(OnKeyDown_Edit);
                this.m_EditRotation.KeyDown += new KeyEventHandler(OnKeyDown_Edit);
                this.m_EditDimLineOffset.KeyDown += new KeyEventHandler(OnKeyDown_Edit);
                this.m_EditExtLineOffset.KeyDown += new KeyEventHandler(OnKeyDown_Edit);
                this.m_EditTextHeight.KeyDown += new KeyEventHandler(OnKeyDown_Edit);
                this.m_EditTextOffset.KeyDown += new KeyEventHandler(OnKeyDown_Edit);
                this.m_EditAdditionalText.KeyDown += new KeyEventHandler(OnKeyDown_Edit);
                this.m_EditLeadingText.KeyDown += new KeyEventHandler(OnKeyDown_Edit);
                this.m_EditLeadingXText.KeyDown += new KeyEventHandler(OnKeyDown_Edit);
                this.m_EditLeadingYText.KeyDown += new KeyEventHandler(OnKeyDown_Edit);
                this.m_EditRoundOff.KeyDown += new KeyEventHandler(OnKeyDown_Edit);
                this.m_EditRoundOffLin.KeyDown += new KeyEventHandler(OnKeyDown_Edit);
                this.m_EditRoundOffDeg.KeyDown += new KeyEventHandler(OnKeyDown_Edit);
                this.m_EditRoundOffGon.KeyDown += new KeyEventHandler(OnKeyDown_Edit);
                this.m_EditFractions.KeyDown += new KeyEventHandler(OnKeyDown_Edit);
                this.m_EditDecimals.KeyDown += new KeyEventHandler(OnKeyDown_Edit);
                this.m_EditTrailingText.KeyDown += new KeyEventHandler(OnKeyDown_Edit);
                this.m_EditSymbolSize.KeyDown += new KeyEventHandler(OnKeyDown_Edit);
            }
        }

        #endregion

    }
}
