/*
 * Copies the dimension settings in m_DialogData into the palette's controls. Most settings come as
 * a pair of methods. The Update...MaskCheck method ticks a mask checkbox from a flag in
 * m_DimDataMask and enables or disables that setting's label and editor. The matching
 * Update...Edit, Combo, Check or Button method writes the value from m_DimData into the editor.
 * The round-off value has four editors; EnableRoundOffEdit shows the one that fits the current
 * unit type. DisplayRepExpanders chooses which representation expanders are shown from the
 * uniform-rep flag and DimType.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;
using WpfGuiHelpers;

namespace SpatialDimWpfDlg
{
    public partial class PaletteView : AllplanPaletteContentBase
    {
        #region Update view

        /// <summary>
        /// The mask flag drives two things: the tick of the mask checkbox, and whether the font
        /// label and combo accept input. With the mask off, both stay visible but are disabled, and
        /// the stored font is left as it is.
        /// </summary>
        public void UpdateTextFontMaskCheck ()
        {
            m_CheckTextFontMask.IsChecked = m_DialogData.m_DimDataMask.m_bTextFontMask;

            if (m_DialogData.m_DimDataMask.m_bTextFontMask) {
                m_LabelTextFont.IsEnabled = true;
                m_ComboTextFont.IsEnabled = true;
            }
            else {
                m_LabelTextFont.IsEnabled = false;
                m_ComboTextFont.IsEnabled = false;
            }
        }

        public void UpdateTextFontCombo ()
        {
            // The stored font name is turned into a combo index by GetFontSel rather than looked
            // up here. The index that results for a name not in the list depends on that method.
            m_ComboTextFont.SelectedIndex = GetFontSel(m_DialogData.m_DimData.m_sTextFont);
        }


        public void UpdateTextHeightMaskCheck ()
        {
            // The same pattern as the font mask, applied to the text height label and edit.
            m_CheckTextHeightMask.IsChecked = m_DialogData.m_DimDataMask.m_bTextHeightMask;

            if (m_DialogData.m_DimDataMask.m_bTextHeightMask) {
                m_LabelTextHeight.IsEnabled = true;
                m_EditTextHeight.IsEnabled = true;
            }
            else {
                m_LabelTextHeight.IsEnabled = false;
                m_EditTextHeight.IsEnabled = false;
            }
        }

        public void UpdateTextHeightEdit ()
        {
            // The stored height is written to the edit with no range check here. Clamping or
            // validation, if any, happens where m_dTextHeight is set.
            m_EditTextHeight.SetDoubleValue( m_DialogData.m_DimData.m_dTextHeight );
        }


        public void UpdateTextOffsetMaskCheck ()
        {
            // The offset mask gates the offset label and edit in the same way as the height mask.
            m_CheckTextOffsetMask.IsChecked = m_DialogData.m_DimDataMask.m_bTextOffsetMask;

            if (m_DialogData.m_DimDataMask.m_bTextOffsetMask) {
                m_LabelTextOffset.IsEnabled = true;
                m_EditTextOffset.IsEnabled = true;
            }
            else {
                m_LabelTextOffset.IsEnabled = false;
                m_EditTextOffset.IsEnabled = false;
            }
        }

        public void UpdateTextOffsetEdit ()
        {
            m_EditTextOffset.SetDoubleValue( m_DialogData.m_DimData.m_dTextOffset );
        }


        public void UpdateUnitTypeMaskCheck ()
        {
            // This mask gates only the unit combo and its label. The round-off editors follow the
            // unit value through EnableRoundOffEdit, not through this mask.
            m_CheckUnitTypeMask.IsChecked = m_DialogData.m_DimDataMask.m_bUnitTypeMask;

            if (m_DialogData.m_DimDataMask.m_bUnitTypeMask) {
                m_LabelDimTextUnit.IsEnabled = true;
                m_ComboUnitType.IsEnabled = true;
            }
            else {
                m_LabelDimTextUnit.IsEnabled = false;
                m_ComboUnitType.IsEnabled = false;
            }
        }

        public void UpdateUnitTypeCombo ()
        {
            // The stored unit type is an int compared against eUnitType values elsewhere. Here it
            // is mapped to a combo position by GetUnitTypeSel instead of being used as the index
            // directly.
            m_ComboUnitType.SelectedIndex = GetUnitTypeSel(m_DialogData.m_DimData.m_nUnitType);
        }


        public void UpdateRoundOffMaskCheck ()
        {
            m_CheckRoundOffMask.IsChecked = m_DialogData.m_DimDataMask.m_bRoundOffMask;

            if (m_DialogData.m_DimDataMask.m_bRoundOffMask) {
                m_LabelRoundOff.IsEnabled = true;
                // This enables a grid rather than a single edit, so the mask governs whatever that
                // grid contains as a whole.
                m_GridRoundOff.IsEnabled = true;
            }
            else {
                m_LabelRoundOff.IsEnabled = false;
                m_GridRoundOff.IsEnabled = false;
            }
        } 

        /// <summary>
        /// The four round-off edits all read the same m_dRoundOff; the linear and generic edits
        /// show it as it is, the degree and gon edits convert it from radians.
        /// </summary>
        public void UpdateRoundOffEdit ()
        {
            // Used for the fraction, percent and radian units, where EnableRoundOffEdit shows this
            // edit with the unconverted value.
            m_EditRoundOff.SetDoubleValue(m_DialogData.m_DimData.m_dRoundOff);

        }
        public void UpdateRoundOffLinEdit ()
        {
            // The linear units show the stored value unconverted, so this matches what
            // EnableRoundOffEdit writes for them.
            m_EditRoundOffLin.SetDoubleValue(m_DialogData.m_DimData.m_dRoundOff);
        }
        /// <summary>
        /// Shows the stored radians in degrees, as EnableRoundOffEdit does.
        /// </summary>
        public void UpdateRoundOffDegEdit ()
        {
            // For example, a stored 0.01 radians gives 0.01 × 180 / π ≈ 0.573, which is the figure
            // the degree edit shows.
            m_EditRoundOffDeg.SetDoubleValue(m_DialogData.m_DimData.m_dRoundOff * 180 / System.Math.PI);
        }
        /// <summary>
        /// Shows the stored radians in gon, as EnableRoundOffEdit does.
        /// </summary>
        public void UpdateRoundOffGonEdit ()
        {
            // The same stored 0.01 radians gives 0.01 × 200 / π ≈ 0.637 gon. A stored π/2 gives
            // exactly 100 gon.
            m_EditRoundOffGon.SetDoubleValue(m_DialogData.m_DimData.m_dRoundOff * 200 / System.Math.PI);
        }
        /// <summary>
        /// Makes exactly one of the four round-off edits visible for the current m_nUnitType and
        /// refreshes that edit's value. It should run after the unit type changes so the shown edit
        /// and its conversion match. The four if blocks test separate groups of units, and every
        /// block collapses the other three edits. If the unit type matches none of the listed
        /// units, no visibility is changed and whichever edit was visible before stays visible.
        /// </summary>
        public void EnableRoundOffEdit ()
        {
            if (m_DialogData.m_DimData.m_nUnitType == (int)eUnitType.unitMM ||
                m_DialogData.m_DimData.m_nUnitType == (int)eUnitType.unitCM ||
                m_DialogData.m_DimData.m_nUnitType == (int)eUnitType.unitDM ||
                m_DialogData.m_DimData.m_nUnitType == (int)eUnitType.unitM ||
                m_DialogData.m_DimData.m_nUnitType == (int)eUnitType.unitMCM ||
                m_DialogData.m_DimData.m_nUnitType == (int)eUnitType.unitZLIN ||
                m_DialogData.m_DimData.m_nUnitType == (int)eUnitType.unitINCH)
            {
                // For linear lengths and inches, the round-off is a length in stored units, so the
                // linear edit gets the value without conversion.
                m_EditRoundOff.Visibility = Visibility.Collapsed;
                m_EditRoundOffDeg.Visibility = Visibility.Collapsed;
                m_EditRoundOffGon.Visibility = Visibility.Collapsed;
                m_EditRoundOffLin.Visibility = Visibility.Visible;
                m_EditRoundOffLin.SetDoubleValue( m_DialogData.m_DimData.m_dRoundOff );
            }
            if (m_DialogData.m_DimData.m_nUnitType == (int)eUnitType.unitDEG ) {
                m_EditRoundOff.Visibility = Visibility.Collapsed;
                m_EditRoundOffDeg.Visibility = Visibility.Visible;
                m_EditRoundOffGon.Visibility = Visibility.Collapsed;
                m_EditRoundOffLin.Visibility = Visibility.Collapsed;
                // The same radians-to-degrees factor as UpdateRoundOffDegEdit, so both paths show
                // the same number.
                double roundOffDeg = m_DialogData.m_DimData.m_dRoundOff * 180 / System.Math.PI;
                m_EditRoundOffDeg.SetDoubleValue( roundOffDeg );
            }
            if (m_DialogData.m_DimData.m_nUnitType == (int)eUnitType.unitGON) {
                m_EditRoundOff.Visibility = Visibility.Collapsed;
                m_EditRoundOffDeg.Visibility = Visibility.Collapsed;
                m_EditRoundOffGon.Visibility = Visibility.Visible;
                m_EditRoundOffLin.Visibility = Visibility.Collapsed;
                // The same radians-to-gon factor as UpdateRoundOffGonEdit. A full turn of 2π maps
                // to 400.
                double roundOffGon = m_DialogData.m_DimData.m_dRoundOff * 200 / System.Math.PI;
                m_EditRoundOffGon.SetDoubleValue( roundOffGon );
            }
            // The fraction, percent and radian units share the generic edit. Radians need no
            // conversion because the value is already stored in radians.
            if (m_DialogData.m_DimData.m_nUnitType == (int)eUnitType.unitFRAC ||
                m_DialogData.m_DimData.m_nUnitType == (int)eUnitType.unitPERC ||
                m_DialogData.m_DimData.m_nUnitType == (int)eUnitType.unitRAD) {
                m_EditRoundOff.Visibility = Visibility.Visible;
                m_EditRoundOffDeg.Visibility = Visibility.Collapsed;
                m_EditRoundOffGon.Visibility = Visibility.Collapsed;
                m_EditRoundOffLin.Visibility = Visibility.Collapsed;

                m_EditRoundOff.SetDoubleValue( m_DialogData.m_DimData.m_dRoundOff );
            }
        
        }

        public void UpdateFractionsMaskCheck ()
        {
            // The fractions mask gates the fractions label and edit.
            m_CheckFractionsMask.IsChecked = m_DialogData.m_DimDataMask.m_bFractionsMask;

            if (m_DialogData.m_DimDataMask.m_bFractionsMask) {
                m_LabelFractions.IsEnabled = true;
                m_EditFractions.IsEnabled = true;
            }
            else {
                m_LabelFractions.IsEnabled = false;
                m_EditFractions.IsEnabled = false;
            }
        }

        public void UpdateFractionsEdit ()
        {
            // Fractions are an integer setting, so SetIntValue is used rather than SetDoubleValue.
            m_EditFractions.SetIntValue( m_DialogData.m_DimData.m_nFractions );

        }


        public void UpdateDecimalsMaskCheck ()
        {
            // The decimals mask gates the decimals label and edit.
            m_CheckDecimalsMask.IsChecked = m_DialogData.m_DimDataMask.m_bDecimalsMask;

            if (m_DialogData.m_DimDataMask.m_bDecimalsMask) {
                m_LabelDecimals.IsEnabled = true;
                m_EditDecimals.IsEnabled = true;
            }
            else {
                m_LabelDecimals.IsEnabled = false;
                m_EditDecimals.IsEnabled = false;
            }
        }

        public void UpdateDecimalsEdit ()
        {
            // The decimal count is written as an integer. Any limit on its range is not applied
            // here.
            m_EditDecimals.SetIntValue( m_DialogData.m_DimData.m_nDecimals );

        }


        public void UpdateExponentMaskCheck ()
        {
            // This mask gates a checkbox rather than an edit. The exponent value itself is set
            // separately by UpdateExponentCheck.
            m_CheckExponentMask.IsChecked = m_DialogData.m_DimDataMask.m_bExponentMask;

            if (m_DialogData.m_DimDataMask.m_bExponentMask) {
                m_LabelExponent.IsEnabled = true;
                m_CheckExponent.IsEnabled = true;
            }
            else {
                m_LabelExponent.IsEnabled = false;
                m_CheckExponent.IsEnabled = false;
            }
        }

        public void UpdateExponentCheck ()
        {
           // Copies the stored flag as is; it does not take the mask into account.
           m_CheckExponent.IsChecked = m_DialogData.m_DimData.m_bExponent;
        }


        public void UpdatePositiveSignMaskCheck ()
        {
            // The positive-sign mask enables or disables the sign label and checkbox.
            m_CheckPositiveSignMask.IsChecked = m_DialogData.m_DimDataMask.m_bPositiveSignMask;

            if (m_DialogData.m_DimDataMask.m_bPositiveSignMask) {
                m_LabelPositiveSign.IsEnabled = true;
                m_CheckPositiveSign.IsEnabled = true;
            }
            else {
                m_LabelPositiveSign.IsEnabled = false;
                m_CheckPositiveSign.IsEnabled = false;
            }
        }

        public void UpdatePositiveSignCheck ()
        {
            // Copies the stored flag to the checkbox, whatever the mask state.
            m_CheckPositiveSign.IsChecked = m_DialogData.m_DimData.m_bPositiveSign;
        }
        

        public void UpdateExtendNullMaskCheck ()
        {
            // The extend-null mask gates its label and checkbox in the same way.
            m_CheckExtendNullMask.IsChecked = m_DialogData.m_DimDataMask.m_bExtendNullMask;

            if (m_DialogData.m_DimDataMask.m_bExtendNullMask) {
                m_LabelExtendNull.IsEnabled = true;
                m_CheckExtendNull.IsEnabled = true;
            }
            else {
                m_LabelExtendNull.IsEnabled = false;
                m_CheckExtendNull.IsEnabled = false;
            }
        }

        public void UpdateExtendNullCheck ()
        {
            // Copies the stored extend-null flag to the checkbox.
            m_CheckExtendNull.IsChecked = m_DialogData.m_DimData.m_bExtendNull;
        }


        public void UpdateTrailingTextMaskCheck ()
        {
            // The trailing-text mask gates the trailing-text label and edit.
            m_CheckTrailingTextMask.IsChecked = m_DialogData.m_DimDataMask.m_bTrailingTextMask;

            if (m_DialogData.m_DimDataMask.m_bTrailingTextMask) {
                m_LabelTrailingText.IsEnabled = true;
                m_EditTrailingText.IsEnabled = true;
            }
            else {
                m_LabelTrailingText.IsEnabled = false;
                m_EditTrailingText.IsEnabled = false;
            }
        } 

        public void UpdateTrailingTextEdit ()
        {
            // The stored string goes to the edit through SetStringValue. How a null string is
            // shown depends on that method.
            m_EditTrailingText.SetStringValue( m_DialogData.m_DimData.m_sTrailingText );
        }


        public void UpdateUniformSymbolMaskCheck ()
        {
            // The uniform-symbol mask gates the uniform-symbol label and checkbox.
            m_CheckUniformSymbolMask.IsChecked = m_DialogData.m_DimDataMask.m_bUniformSymbolMask;

            if (m_DialogData.m_DimDataMask.m_bUniformSymbolMask) {
                m_LabelUniformSymbol.IsEnabled = true;
                m_CheckUniformSymbol.IsEnabled = true;
            }
            else {
                m_LabelUniformSymbol.IsEnabled = false;
                m_CheckUniformSymbol.IsEnabled = false;
            }
        }

        public void UpdateUniformSymbolCheck ()
        {
            // The uniform-symbol flag shown here is also what EnableSymbolTypeCombo uses to decide
            // whether the symbol type combo is usable.
            m_CheckUniformSymbol.IsChecked = m_DialogData.m_DimData.m_bUniformSymbol;
        }


        public void UpdateSymbolTypeMaskCheck ()
        {
            // This checkbox is driven by m_bSymbolMask. No field in the mask struct carries the
            // combo's name.
            m_CheckSymbolTypeMask.IsChecked = m_DialogData.m_DimDataMask.m_bSymbolMask;

            if (m_DialogData.m_DimDataMask.m_bSymbolMask) {
                m_LabelSymbolType.IsEnabled = true;
                // EnableSymbolTypeCombo also sets this IsEnabled, from m_bUniformSymbol. Whichever
                // of the two methods runs last decides the combo's final state.
                m_ComboSymbolType.IsEnabled = true;
            }
            else {
                m_LabelSymbolType.IsEnabled = false;
                m_ComboSymbolType.IsEnabled = false;
            }
        }

        public void UpdateSymbolTypeCombo ()
        {
            // The combo position comes from the symbol's m_nID through GetSymbolSel, not from the
            // symbol object itself.
            m_ComboSymbolType.SelectedIndex = GetSymbolSel( m_DialogData.m_DimData.m_Symbol.m_nID);

        }


        public void UpdateSymbolSizeMaskCheck ()
        {
            // The symbol-size mask gates the size label and edit.
            m_CheckSymbolSizeMask.IsChecked = m_DialogData.m_DimDataMask.m_bSymbolSizeMask;

            if (m_DialogData.m_DimDataMask.m_bSymbolSizeMask) {
                m_LabelSymbolSize.IsEnabled = true;
                m_EditSymbolSize.IsEnabled = true;
            }
            else {
                m_LabelSymbolSize.IsEnabled = false;
                m_EditSymbolSize.IsEnabled = false;
            }
        }

        public void UpdateSymbolSizeEdit ()
        {
            // The stored symbol size is written as a double with no check here.
            m_EditSymbolSize.SetDoubleValue( m_DialogData.m_DimData.m_dSymbolSize );

        }

        /// <summary>
        /// The symbol type combo is usable only while the uniform-symbol flag is set.
        /// </summary>
        public void EnableSymbolTypeCombo ()
        {
            // The mask flag is not consulted here. For example, with the symbol mask on and
            // m_bUniformSymbol false, the combo ends up disabled if this runs after
            // UpdateSymbolTypeMaskCheck.
            if (m_DialogData.m_DimData.m_bUniformSymbol == true)
                m_ComboSymbolType.IsEnabled = true;
            else
                m_ComboSymbolType.IsEnabled = false;
        }
        #endregion


        #region Update rep

        /// <summary>
        /// Decides which representation expanders are shown. With a uniform representation, only
        /// the standard expander is visible. Otherwise the standard expander is hidden and the
        /// per-part expanders depend on DimType.
        /// </summary>
        public void DisplayRepExpanders()
        {

            if (m_DialogData.m_DimData.m_bUniformRep == true) {
                m_ExpanderStdRep.Visibility = Visibility.Visible;
                m_ExpanderDimLineRep.Visibility = Visibility.Collapsed;
                m_ExpanderExtLineRep.Visibility = Visibility.Collapsed;
                m_ExpanderSymbolRep.Visibility = Visibility.Collapsed;
                m_ExpanderTextRep.Visibility = Visibility.Collapsed;
            }
            else {
                m_ExpanderStdRep.Visibility = Visibility.Collapsed;

                // Linear, slope and angular types show all four part expanders. Elevation shows
                // only symbol and text. Radius, point and text types hide only the extension-line
                // expander. A DimType that matches no case leaves those four expanders as they
                // were, while the standard expander stays collapsed.
                switch (DimType) {

                    case (int)eDimType.typeLIN:

                        m_ExpanderDimLineRep.Visibility = Visibility.Visible;
                        m_ExpanderExtLineRep.Visibility = Visibility.Visible;
                        m_ExpanderSymbolRep.Visibility = Visibility.Visible;
                        m_ExpanderTextRep.Visibility = Visibility.Visible;
                        break;

                    case (int)eDimType.typeSLP:

                        m_ExpanderDimLineRep.Visibility = Visibility.Visible;
                        m_ExpanderExtLineRep.Visibility = Visibility.Visible;
                        m_ExpanderSymbolRep.Visibility = Visibility.Visible;
                        m_ExpanderTextRep.Visibility = Visibility.Visible;
                        break;

                    case (int)eDimType.typeELV:

                        m_ExpanderDimLineRep.Visibility = Visibility.Collapsed;
                        m_ExpanderExtLineRep.Visibility = Visibility.Collapsed;
                        m_ExpanderSymbolRep.Visibility = Visibility.Visible;
                        m_ExpanderTextRep.Visibility = Visibility.Visible;
                        break;

                    case (int)eDimType.typeANG:

                        m_ExpanderDimLineRep.Visibility = Visibility.Visible;
                        m_ExpanderExtLineRep.Visibility = Visibility.Visible;
                        m_ExpanderSymbolRep.Visibility = Visibility.Visible;
                        m_ExpanderTextRep.Visibility = Visibility.Visible;
                       break;

                    case (int)eDimType.typeRAD:

                        m_ExpanderDimLineRep.Visibility = Visibility.Visible;
                        m_ExpanderExtLineRep.Visibility = Visibility.Collapsed;
                        m_ExpanderSymbolRep.Visibility = Visibility.Visible;
                        m_ExpanderTextRep.Visibility = Visibility.Visible;
                      break;

                   case (int)eDimType.typePNT:

                        m_ExpanderDimLineRep.Visibility = Visibility.Visible;
                        m_ExpanderExtLineRep.Visibility = Visibility.Collapsed;
                        m_ExpanderSymbolRep.Visibility =Visibility.Visible;
                        m_ExpanderTextRep.Visibility = Visibility.Visible;
                        break;

                   case (int)eDimType.typeTXT:

                        m_ExpanderDimLineRep.Visibility = Visibility.Visible;
                        m_ExpanderExtLineRep.Visibility = Visibility.Collapsed;
                        m_ExpanderSymbolRep.Visibility = Visibility.Visible;
                        m_ExpanderTextRep.Visibility = Visibility.Visible;
                        break;
                }
            }
        } 


        public void UpdateUniformRepMaskCheck ()
        {
            // The uniform-rep mask gates the uniform-rep label and checkbox, but not the
            // expanders. DisplayRepExpanders reads the data flag instead.
            m_CheckUniformRepMask.IsChecked = m_DialogData.m_DimDataMask.m_bUniformRepMask;

            if (m_DialogData.m_DimDataMask.m_bUniformRepMask) {
                m_LabelUniformRep.IsEnabled = true;
                m_CheckUniformRep.IsEnabled = true;
            }
            else {
                m_LabelUniformRep.IsEnabled = false;
                m_CheckUniformRep.IsEnabled = false;
            }
        }

        public void UpdateUniformRepCheck ()
        {
            // Changing the uniform flag does not refresh the expanders by itself.
            // DisplayRepExpanders has to run for the visible groups to follow.
            m_CheckUniformRep.IsChecked = m_DialogData.m_DimData.m_bUniformRep;
        }


        // Standard graphics attributes

        public void UpdateStdLayerMaskCheck ()
        {
            // The standard rep has its own mask object, m_StdRep, separate from the dimension-line
            // and extension-line masks below.
            m_CheckStdLayerMask.IsChecked = m_DialogData.m_DimDataMask.m_StdRep.m_bLayerMask;

            if (m_DialogData.m_DimDataMask.m_StdRep.m_bLayerMask) {
                m_LabelStdLayer.IsEnabled = true;
                m_ComboStdLayer.IsEnabled = true;
            }
            else {
                m_LabelStdLayer.IsEnabled = false;
                m_ComboStdLayer.IsEnabled = false;
            }
        }

        public void UpdateStdLayerCombo ()
        {
            // The standard layer index is mapped to a combo position through GetLayerSel, the same
            // helper the dimension-line layer uses.
            m_ComboStdLayer.SelectedIndex = GetLayerSel( m_DialogData.m_DimData.m_StdRep.m_nLayer ); 
        }
   

        public void UpdateStdColorMaskCheck()
        {
            m_CheckStdColorMask.IsChecked = m_DialogData.m_DimDataMask.m_StdRep.m_bColorMask;

            // Colour, pen and stroke masks enable a grid rather than a single combo. So the combo
            // and its by-layer checkbox inside that grid are switched together.
            if (m_DialogData.m_DimDataMask.m_StdRep.m_bColorMask) {
                m_LabelStdColor.IsEnabled = true;
                m_GridStdColor.IsEnabled = true;
            }
            else {
                m_LabelStdColor.IsEnabled = false;
                m_GridStdColor.IsEnabled = false;
            }
        }


        public void UpdateStdColorCombo ()
        {
          // The colour combo and its by-layer checkbox are filled by the shared UpdateRepCombo,
          // which also receives the standard rep's layer. How the two controls are set from value
          // and layer is decided there.
          UpdateRepCombo( eRepType.repCOLOR, m_ComboStdColor, m_CheckStdColorByLayer, m_DialogData.m_DimData.m_StdRep.m_nColor, m_DialogData.m_DimData.m_StdRep.m_nLayer );
         }


         public void UpdateStdPenMaskCheck ()
        {
            m_CheckStdPenMask.IsChecked = m_DialogData.m_DimDataMask.m_StdRep.m_bPenMask;

            if (m_DialogData.m_DimDataMask.m_StdRep.m_bPenMask) {
                m_LabelStdPen.IsEnabled = true;
                m_GridStdPen.IsEnabled = true;
            }
            else {
                m_LabelStdPen.IsEnabled = false;
                m_GridStdPen.IsEnabled = false;
            }
        }


         public void UpdateStdPenCombo ()
        {
          // The same shared routine as for colour, here with the pen value and the pen by-layer
          // checkbox.
          UpdateRepCombo( eRepType.repPEN, m_ComboStdPen, m_CheckStdPenByLayer, m_DialogData.m_DimData.m_StdRep.m_nPen, m_DialogData.m_DimData.m_StdRep.m_nLayer );
         }


         public void UpdateStdStrokeMaskCheck ()
        {
            m_CheckStdStrokeMask.IsChecked = m_DialogData.m_DimDataMask.m_StdRep.m_bStrokeMask;

            if (m_DialogData.m_DimDataMask.m_StdRep.m_bStrokeMask) {
                m_LabelStdStroke.IsEnabled = true;
                m_GridStdStroke.IsEnabled = true;
            }
            else {
                m_LabelStdStroke.IsEnabled = false;
                m_GridStdStroke.IsEnabled = false;
            }
        }


         public void UpdateStdStrokeCombo ()
        {
          // The stroke goes through the same shared routine, with the same layer argument.
          UpdateRepCombo( eRepType.repSTROKE, m_ComboStdStroke, m_CheckStdStrokeByLayer, m_DialogData.m_DimData.m_StdRep.m_nStroke, m_DialogData.m_DimData.m_StdRep.m_nLayer );
         }
     
         
         public void UpdateStdSurfaceMaskCheck()
         {
             // The surface mask gates the surface label and the grid that holds the surface
             // button.
             m_CheckStdSurfaceMask.IsChecked = m_DialogData.m_DimDataMask.m_StdRep.m_bSurfaceMask;

            if (m_DialogData.m_DimDataMask.m_StdRep.m_bSurfaceMask) {
                m_LabelStdSurface.IsEnabled = true;
                m_GridStdSurface.IsEnabled = true;
            }
            else {
                m_LabelStdSurface.IsEnabled = false;
                m_GridStdSurface.IsEnabled = false;
            }
        }

         public void UpdateStdSurfaceButton ()
         {
             // A new TextBlock is built on every call and replaces the button's content. Its
             // CharacterEllipsis trimming cuts a long name with an ellipsis inside the button's
             // width.
             TextBlock	text			= new TextBlock();
             text.TextTrimming			= TextTrimming.CharacterEllipsis;

             // The button shows what Utils.stripMaterial returns for the stored surface string,
             // not the raw m_sSurface.
             string surface  = Utils.stripMaterial( m_DialogData.m_DimData.m_StdRep.m_sSurface);
             text.Text = surface;
            m_ButtonStdSurface.Content			= text;
         }



         // Dimension line graphic attributes

         public void UpdateDimLineLayerMaskCheck ()
         {
             // The dimension-line methods repeat the standard-rep pattern. They read m_DimLineRep
             // in both the mask and the data, so each part keeps its own flags and values.
             m_CheckDimLineLayerMask.IsChecked = m_DialogData.m_DimDataMask.m_DimLineRep.m_bLayerMask;

             if (m_DialogData.m_DimDataMask.m_DimLineRep.m_bLayerMask) {
                 m_LabelDimLineLayer.IsEnabled = true;
                 m_ComboDimLineLayer.IsEnabled = true;
             }
             else {
                 m_LabelDimLineLayer.IsEnabled = false;
                 m_ComboDimLineLayer.IsEnabled = false;
             }
         }

         public void UpdateDimLineLayerCombo ()
         {
             // The layer index for the dimension line is mapped through GetLayerSel, just as for
             // the standard rep.
             m_ComboDimLineLayer.SelectedIndex = GetLayerSel(m_DialogData.m_DimData.m_DimLineRep.m_nLayer);
         }
  
         public void UpdateDimLineColorMaskCheck ()
         {
             m_CheckDimLineColorMask.IsChecked = m_DialogData.m_DimDataMask.m_DimLineRep.m_bColorMask;

             // Gates the colour grid for the dimension line only. The standard rep's colour grid
             // is unaffected.
             if (m_DialogData.m_DimDataMask.m_DimLineRep.m_bColorMask) {
                 m_LabelDimLineColor.IsEnabled = true;
                 m_GridDimLineColor.IsEnabled = true;
             }
             else {
                 m_LabelDimLineColor.IsEnabled = false;
                 m_GridDimLineColor.IsEnabled = false;
             }
         }


         public void UpdateDimLineColorCombo ()
         {
           // Passes the dimension line's own layer, not the standard rep's, so the by-layer
           // resolution follows this part's layer.
           UpdateRepCombo( eRepType.repCOLOR, m_ComboDimLineColor, m_CheckDimLineColorByLayer, m_DialogData.m_DimData.m_DimLineRep.m_nColor, m_DialogData.m_DimData.m_DimLineRep.m_nLayer );
          }


          public void UpdateDimLinePenMaskCheck ()
         {
             m_CheckDimLinePenMask.IsChecked = m_DialogData.m_DimDataMask.m_DimLineRep.m_bPenMask;

             if (m_DialogData.m_DimDataMask.m_DimLineRep.m_bPenMask) {
                 m_LabelDimLinePen.IsEnabled = true;
                 m_GridDimLinePen.IsEnabled = true;
             }
             else {
                 m_LabelDimLinePen.IsEnabled = false;
                 m_GridDimLinePen.IsEnabled = false;
             }
         }


          public void UpdateDimLinePenCombo ()
         {
           // The same call for the dimension-line pen, with that part's layer.
           UpdateRepCombo( eRepType.repPEN, m_ComboDimLinePen, m_CheckDimLinePenByLayer, m_DialogData.m_DimData.m_DimLineRep.m_nPen, m_DialogData.m_DimData.m_DimLineRep.m_nLayer );
          }


          public void UpdateDimLineStrokeMaskCheck ()
         {
             m_CheckDimLineStrokeMask.IsChecked = m_DialogData.m_DimDataMask.m_DimLineRep.m_bStrokeMask;

             if (m_DialogData.m_DimDataMask.m_DimLineRep.m_bStrokeMask) {
                 m_LabelDimLineStroke.IsEnabled = true;
                 m_GridDimLineStroke.IsEnabled = true;
             }
             else {
                 m_LabelDimLineStroke.IsEnabled = false;
                 m_GridDimLineStroke.IsEnabled = false;
             }
         }


          public void UpdateDimLineStrokeCombo ()
         {
           // The same call for the dimension-line stroke, with that part's layer.
           UpdateRepCombo( eRepType.repSTROKE, m_ComboDimLineStroke, m_CheckDimLineStrokeByLayer, m_DialogData.m_DimData.m_DimLineRep.m_nStroke, m_DialogData.m_DimData.m_DimLineRep.m_nLayer );
          }
  
          public void UpdateDimLineSurfaceMaskCheck()
          {
              m_CheckDimLineSurfaceMask.IsChecked = m_DialogData.m_DimDataMask.m_DimLineRep.m_bSurfaceMask;

            // The surface mask for the dimension line gates its surface label and button grid.
            if (m_DialogData.m_DimDataMask.m_DimLineRep.m_bSurfaceMask) {
                m_LabelDimLineSurface.IsEnabled = true;
                m_GridDimLineSurface.IsEnabled = true;
            }
            else {
                m_LabelDimLineSurface.IsEnabled = false;
                m_GridDimLineSurface.IsEnabled = false;
            }
        }

         public void UpdateDimLineSurfaceButton ()
         {
             TextBlock	text			= new TextBlock();
             text.TextTrimming			= TextTrimming.CharacterEllipsis;

             // As for the standard surface, the button text is the stripped form of
             // m_DimLineRep.m_sSurface, shown in a fresh trimmed TextBlock.
             string surface = Utils.stripMaterial( m_DialogData.m_DimData.m_DimLineRep.m_sSurface);
             text.Text = surface;
             m_ButtonDimLineSurface.Content = text;
         }


         // Extension line graphic attributes
         public void UpdateExtLineLayerMaskCheck()
         {

             // The extension-line group follows the same pattern from m_ExtLineRep. Only its layer
             // mask is updated here.
             m_CheckExtLineLayerMask.IsChecked = m_DialogData.m_DimDataMask.m_ExtLineRep.m_bLayerMask;

             if (m_DialogData.m_DimDataMask.m_ExtLineRep.m_bLayerMask)
             {
                 m_LabelExtLineLayer.IsEnabled = true;
                 m_ComboExtLineLayer.IsEnabled = true;
             }
             else
             {
                 m_LabelExtLineLayer.IsEnabled = false;
                 m_ComboExtLineLayer.IsEnabled = false;
             }
         }
        #endregion
    }
}
