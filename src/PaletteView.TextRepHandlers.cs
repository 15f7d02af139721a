/*
 * Handles the text-representation controls in the palette: a stroke combo box, by-layer checkboxes
 * for color, pen and stroke, a surface-mask checkbox, and buttons that pick or clear a surface.
 * Each handler acts only while bHandleEvents is true. It clears that flag while it writes into
 * m_DialogData, calls UpdateDialogData and then Apply with the same flag value, sets bChanged, and
 * finally restores bHandleEvents. Control changes raised during that update are therefore ignored
 * by these handlers. Most handlers return early when the control already matches the stored value.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

using SpatialDimWpfDlg;

namespace SpatialDimWpfDlg
{
    /// <summary>
	/// Interaction logic for PaletteView.xaml
	/// </summary>
    public partial class PaletteView : WpfGuiHelpers.AllplanPaletteContentBase, INotifyPropertyChanged
    {
        private void OnSelChanged_ComboTextStroke(object sender, RoutedEventArgs e)
        {
            // Marks the routed event handled before any check, so it stops bubbling even when
            // nothing below runs.
            e.Handled = true;

            if (bHandleEvents == true)
            {
                ComboBox CB = sender as ComboBox;
                // A null SelectedValue (no selection) becomes -1, which the check below rejects.
                int nVal = (int?)CB.SelectedValue ?? -1;

                if (CB.IsEnabled == false) // disabled
                    return;

                // Only a new, non-negative value is stored; reselecting the current stroke or
                // clearing the selection (-1) leaves the data untouched.
                if (nVal != m_DialogData.m_DimData.m_TextRep.m_nStroke &&
                    nVal >= 0)
                {
                    bHandleEvents = false;
                    m_DialogData.m_DimData.m_TextRep.m_nStroke = nVal;
                    // 1 << 4 is 16; every handler in this file passes this same value to both
                    // UpdateDialogData and Apply.
                    int nFlags = (1 << 4);
                    UpdateDialogData(nFlags);

                    bChanged = true;
                    Apply(nFlags);
                    bHandleEvents = true;
                }
            }
        }


        private void OnClicked_CheckTextColorByLayer(object sender, RoutedEventArgs e)
        {
            if (bHandleEvents == true)
            {
                CheckBox CB = sender as CheckBox;

                if (CB != null)
                {
                    bool bChecked = (bool)CB.IsChecked;
                    // A mismatch between the checkbox and whether the stored color equals
                    // ATTRIB_BY_LAYER means the user toggled it.
                    bool bColorByLayer = m_DialogData.m_DimData.m_TextRep.m_nColor == ATTRIB_BY_LAYER;
                    if (bChecked != bColorByLayer)
                    {
                        bHandleEvents = false;
                        if (bChecked == true)
                        {
                            m_DialogData.m_DimData.m_TextRep.m_nColor = ATTRIB_BY_LAYER;
                        }
                        else
                        {
                            // Unchecking replaces the by-layer marker with 1; the color held
                            // before by-layer was chosen is not restored.
                            m_DialogData.m_DimData.m_TextRep.m_nColor = 1;
                        }
                        int nFlags = (1 << 4);
                        UpdateDialogData(nFlags);
                        // Refreshes the color combo after the data update so it shows the new
                        // color value.
                        UpdateTextColorCombo();

                        bChanged = true;
                        Apply(nFlags);
                        bHandleEvents = true;
                    }
                }
            }
        }


        private void OnClicked_CheckTextPenByLayer(object sender, RoutedEventArgs e)
        {
            if (bHandleEvents == true)
            {
                CheckBox CB = sender as CheckBox;

                if (CB != null)
                {
                    bool bChecked = (bool)CB.IsChecked;
                    // Pen follows the same rule as color: it is compared with ATTRIB_BY_LAYER, and
                    // unchecking sets it to 1.
                    bool bPenByLayer = m_DialogData.m_DimData.m_TextRep.m_nPen == ATTRIB_BY_LAYER;
                    if (bChecked != bPenByLayer)
                    {
                        bHandleEvents = false;
                        if (bChecked == true)
                        {
                            m_DialogData.m_DimData.m_TextRep.m_nPen = ATTRIB_BY_LAYER;
                        }
                        else
                        {
                            m_DialogData.m_DimData.m_TextRep.m_nPen = 1;
                        }
                        int nFlags = (1 << 4);
                        UpdateDialogData(nFlags);
                        // Refreshes the pen combo to match the new pen value.
                        UpdateTextPenCombo();

                        bChanged = true;
                        Apply(nFlags);
                        bHandleEvents = true;
                    }
                }
            }
        }


        private void OnClicked_CheckTextStrokeByLayer(object sender, RoutedEventArgs e)
        {
            if (bHandleEvents == true)
            {
                CheckBox CB = sender as CheckBox;

                if (CB != null)
                {
                    bool bChecked = (bool)CB.IsChecked;
                    // Stroke follows the same rule: by-layer is the ATTRIB_BY_LAYER marker, and
                    // unchecking sets stroke to 1.
                    bool bStrokeByLayer = m_DialogData.m_DimData.m_TextRep.m_nStroke == ATTRIB_BY_LAYER;
                    if (bChecked != bStrokeByLayer)
                    {
                        bHandleEvents = false;
                        if (bChecked == true)
                            m_DialogData.m_DimData.m_TextRep.m_nStroke = ATTRIB_BY_LAYER;
                        else
                            m_DialogData.m_DimData.m_TextRep.m_nStroke = 1;

                        int nFlags = (1 << 4);
                        UpdateDialogData(nFlags);
                        // Refreshes the stroke combo to match the new stroke value.
                        UpdateTextStrokeCombo();

                        bChanged = true;
                        Apply(nFlags);
                        bHandleEvents = true;
                    }
                }
            }
        }


        private void OnClicked_CheckTextSurfaceMask(object sender, RoutedEventArgs e)
        {
            if (bHandleEvents == true)
            {
                bool bChecked;
                CheckBox CB = sender as CheckBox;
                if (CB != null)
                {
                    bChecked = (bool)CB.IsChecked;
                    // The surface-mask flag is read from and written to m_DimDataMask, not
                    // m_DimData like the other text settings here.
                    if (bChecked != m_DialogData.m_DimDataMask.m_TextRep.m_bSurfaceMask)
                    {
                        bHandleEvents = false;

                        m_DialogData.m_DimDataMask.m_TextRep.m_bSurfaceMask = bChecked;
                        // This checkbox is refreshed before UpdateDialogData, whereas the other
                        // handlers refresh their control afterwards.
                        UpdateTextSurfaceMaskCheck();

                        int nFlags = (1 << 4);
                        UpdateDialogData(nFlags);

                        bChanged = true;
                        Apply(nFlags);
                        bHandleEvents = true;
                    }
                }
            }
        }


        private void OnClicked_ButtonTextSurface(object sender, RoutedEventArgs e)
        {
            if (bHandleEvents == true)
            {
                bHandleEvents = false;
                // Here the event is marked handled only after passing the bHandleEvents guard.
                e.Handled = true;

                // m_nFunction holds funcGET_MAT only for the duration of UpdateDialogData and is
                // reset to funcUNDEF before Apply runs.
                m_DialogData.m_nFunction = (int)eDlgFunction.funcGET_MAT;
                int nFlags = (1 << 4);
                UpdateDialogData(nFlags);
                m_DialogData.m_nFunction = (int)eDlgFunction.funcUNDEF;

                bChanged = true;
                Apply(nFlags);
                bHandleEvents = true;
            }
        }


        private void OnClicked_ButtonTextSurfaceOff(object sender, RoutedEventArgs e)
        {
            if (bHandleEvents == true)
            {
                // Clearing the surface means storing an empty name; if the stored name is already
                // empty, nothing is updated or applied.
                string sSurface = "";
                if (sSurface != m_DialogData.m_DimData.m_TextRep.m_sSurface)
                {
                    bHandleEvents = false;

                    m_DialogData.m_DimData.m_TextRep.m_sSurface = sSurface;
                    int nFlags = (1 << 4);
                    UpdateDialogData(nFlags);
                    // Refreshes the surface button after the update so it reflects the cleared
                    // surface.
                    UpdateTextSurfaceButton();

                    bChanged = true;
                    Apply(nFlags);
                    bHandleEvents = true;
                }
            }
        }
    }
}
