/*
 * Event handlers for the representation controls of the dimension line, extension line, symbol and
 * text groups. Each handler reads its control and compares the result with m_DialogData. Only a
 * real change goes on: value controls write into m_DimData, and mask check boxes write into
 * m_DimDataMask. The handler then runs a fixed sequence: clear bHandleEvents, store the value,
 * call UpdateDialogData(nStatus), refresh any dependent controls, set bChanged, call
 * Apply(nStatus) with the same nStatus, and finally set bHandleEvents again. The shared
 * bHandleEvents flag makes any handler here that is entered during that sequence return at once.
 * This stops refreshes from writing back into the data that is being applied.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using WpfGuiHelpers;

namespace SpatialDimWpfDlg
{
	public partial class PaletteView : AllplanPaletteContentBase, INotifyPropertyChanged
    {
        // handle events

        private void OnSelChanged_ComboDimLineStroke(object sender, RoutedEventArgs e)
        {
            // Stores a dimension-line stroke picked in the combo. The event is marked handled
            // before the guard is tested, so the selection change stops routing here even when
            // bHandleEvents is false and nothing gets stored.
            e.Handled = true;

            // bHandleEvents is the reentrancy guard shared by every handler in this file. It is
            // false from the first write until Apply has returned, so a selection or click event
            // raised during that time skips the whole body.
            if (bHandleEvents)
            {
                ComboBox Box = sender as ComboBox;
                // The selected value is read before the enabled check. No selection reads as -1,
                // which the negative check below never writes.
                int nStroke = (int?)Box.SelectedValue ?? -1;

                // A disabled combo leaves the stroke and bChanged untouched, although the event
                // has already been marked handled above.
                if (!Box.IsEnabled)
                    return;

                // Only a new, non-negative value is stored. Example: with a stored stroke of 3,
                // selecting 3 does nothing and selecting 5 stores 5.
                if (nStroke != m_DialogData.m_DimData.m_DimLineRep.m_nStroke && nStroke >= 0)
                {
                    // The guard is cleared before the stroke is written. Any event raised by
                    // UpdateDialogData or Apply then returns at the test above instead of storing
                    // a second value.
                    bHandleEvents = false;

                    m_DialogData.m_DimData.m_DimLineRep.m_nStroke = nStroke;

                    int nStatus = 2;

                    // UpdateDialogData runs after the new stroke is in m_DialogData and before
                    // Apply, so both calls see the same stored value.
                    UpdateDialogData(nStatus);

                    // bChanged is set before Apply, so it already reads true while Apply runs.
                    bChanged = true;

                    Apply(nStatus);

                    // The guard is restored only after Apply returns, which keeps events raised
                    // inside Apply ignored.
                    bHandleEvents = true;
                }
            }
        }

        /// <summary>
        /// Switches the dimension-line color between ATTRIB_BY_LAYER and an explicit value. The
        /// check box state is compared with whether the stored color currently equals
        /// ATTRIB_BY_LAYER.
        /// </summary>
        private void OnClicked_CheckDimLineColorByLayer(object sender, RoutedEventArgs e)
        {
            if (bHandleEvents)
            {
                CheckBox check = sender as CheckBox;
                if (check != null)
                {
                    bool b = check.IsChecked.Value;

                    // Example: with a stored color of 5, checking the box gives b true against
                    // false, so the color becomes ATTRIB_BY_LAYER. Unchecking while it is
                    // ATTRIB_BY_LAYER gives false against true, so the color becomes 1. Checking
                    // when it is already ATTRIB_BY_LAYER changes nothing.
                    if (b != (m_DialogData.m_DimData.m_DimLineRep.m_nColor == ATTRIB_BY_LAYER))
                    {
                        bHandleEvents = false;

                        // Unchecking always writes 1; the explicit color held before by-layer was
                        // chosen is not kept anywhere in this handler.
                        if (b)
                            m_DialogData.m_DimData.m_DimLineRep.m_nColor = ATTRIB_BY_LAYER;
                        else
                            m_DialogData.m_DimData.m_DimLineRep.m_nColor = 1;

                        int nStatus = 2;

                        UpdateDialogData(nStatus);

                        // The color combo is refreshed after UpdateDialogData has seen the new
                        // value. Because the guard is still false, a selection change raised by
                        // this refresh does not store anything.
                        UpdateDimLineColorCombo();

                        bChanged = true;

                        Apply(nStatus);

                        bHandleEvents = true;
                    }
                }
            }
        }

        /// <summary>
        /// Same by-layer switch as the color handler, applied to the dimension-line pen. Checking
        /// stores ATTRIB_BY_LAYER, and unchecking stores 1.
        /// </summary>
        private void OnClicked_CheckDimLinePenByLayer(object sender, RoutedEventArgs e)
        {
            if (bHandleEvents)
            {
                CheckBox check = sender as CheckBox;
                if (check != null)
                {
                    bool b = check.IsChecked.Value;

                    // Example: with a pen of ATTRIB_BY_LAYER and the box unchecked, the two sides
                    // differ and the pen becomes 1. If the box is already checked, the sides match
                    // and nothing runs.
                    if (b != (m_DialogData.m_DimData.m_DimLineRep.m_nPen == ATTRIB_BY_LAYER))
                    {
                        bHandleEvents = false;

                        if (b)
                            m_DialogData.m_DimData.m_DimLineRep.m_nPen = ATTRIB_BY_LAYER;
                        else
                            m_DialogData.m_DimData.m_DimLineRep.m_nPen = 1;

                        int nStatus = 2;

                        UpdateDialogData(nStatus);

                        // The pen combo is refreshed only after the data update, while events are
                        // still suppressed.
                        UpdateDimLinePenCombo();

                        bChanged = true;

                        Apply(nStatus);

                        bHandleEvents = true;
                    }
                }
            }
        }

        /// <summary>
        /// By-layer switch for the dimension-line stroke, following the same compare-then-write
        /// rule as the color and pen handlers.
        /// </summary>
        private void OnClicked_CheckDimLineStrokeByLayer(object sender, RoutedEventArgs e)
        {
            if (bHandleEvents)
            {
                CheckBox check = sender as CheckBox;
                if (check != null)
                {
                    bool b = check.IsChecked.Value;

                    if (b != (m_DialogData.m_DimData.m_DimLineRep.m_nStroke == ATTRIB_BY_LAYER))
                    {
                        bHandleEvents = false;

                        if (b)
                            m_DialogData.m_DimData.m_DimLineRep.m_nStroke = ATTRIB_BY_LAYER;
                        else
                            m_DialogData.m_DimData.m_DimLineRep.m_nStroke = 1;

                        int nStatus = 2;

                        UpdateDialogData(nStatus);

                        // This refresh touches the same combo that OnSelChanged_ComboDimLineStroke
                        // listens to. With the guard false, any selection change it raises returns
                        // at that handler's test instead of writing the combo's value over the
                        // stroke just stored.
                        UpdateDimLineStrokeCombo();

                        bChanged = true;

                        Apply(nStatus);

                        bHandleEvents = true;
                    }
                }
            }
        }

        /// <summary>
        /// Toggles the dimension-line surface flag in m_DimDataMask, not in m_DimData. Like every
        /// mask check box here it passes 16, not the dimension-line value 2.
        /// </summary>
        private void OnClicked_CheckDimLineSurfaceMask(object sender, RoutedEventArgs e)
        {
            if (bHandleEvents)
            {
                CheckBox check = sender as CheckBox;
                if (check != null)
                {
                    bool b = check.IsChecked.Value;

                    // Nothing runs when the check box already agrees with the stored mask flag, so
                    // a repeated click state does not call Apply again.
                    if (b != m_DialogData.m_DimDataMask.m_DimLineRep.m_bSurfaceMask)
                    {
                        bHandleEvents = false;

                        m_DialogData.m_DimDataMask.m_DimLineRep.m_bSurfaceMask = b;

                        // In the mask handlers the check box is refreshed before UpdateDialogData.
                        // The by-layer handlers do the reverse and refresh their combo after it.
                        UpdateDimLineSurfaceMaskCheck();

                        int nStatus = 16;

                        UpdateDialogData(nStatus);

                        bChanged = true;

                        Apply(nStatus);

                        bHandleEvents = true;
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the value handlers, this button reads no control and tests for no change. Every
        /// click while the guard is true runs UpdateDialogData and Apply.
        /// </summary>
        private void OnClicked_ButtonDimLineSurface(object sender, RoutedEventArgs e)
        {
            if (bHandleEvents)
            {
                // The guard is cleared before the event is marked handled. A click that arrives
                // while the guard is false is therefore left unhandled and keeps routing.
                bHandleEvents = false;
                e.Handled = true;

                // m_nFunction holds funcGET_MAT only for the UpdateDialogData call below. That
                // call is the only one in this handler that sees it.
                m_DialogData.m_nFunction = (int)eDlgFunction.funcGET_MAT;

                int nStatus = 2;

                UpdateDialogData(nStatus);

                // m_nFunction is reset to funcUNDEF before Apply, so Apply runs with funcUNDEF and
                // not with the requested function.
                m_DialogData.m_nFunction = (int)eDlgFunction.funcUNDEF;

                // bChanged is set even though this handler writes nothing into m_DimData itself.
                bChanged = true;

                Apply(nStatus);

                bHandleEvents = true;
            }
        }

        /// <summary>
        /// Clears the dimension-line surface by writing NO_SURFACE into m_sSurface. It stops
        /// without any call when the surface already equals NO_SURFACE.
        /// </summary>
        private void OnClicked_ButtonDimLineSurfaceOff(object sender, RoutedEventArgs e)
        {
            if (bHandleEvents)
            {
				string NO_SURFACE = "";
                // C# string != compares by value. A null m_sSurface differs from the NO_SURFACE
                // literal, so it is replaced as well.
                if (NO_SURFACE != m_DialogData.m_DimData.m_DimLineRep.m_sSurface)
                {
                    bHandleEvents = false;

                    m_DialogData.m_DimData.m_DimLineRep.m_sSurface = NO_SURFACE;

                    int nStatus = 2;

                    UpdateDialogData(nStatus);

                    // The surface button is refreshed after UpdateDialogData. This handler never
                    // sets e.Handled.
                    UpdateDimLineSurfaceButton();

                    bChanged = true;

                    Apply(nStatus);

                    bHandleEvents = true;
                }
            }
        }

        /// <summary>
        /// Extension-line layer mask flag. It follows the mask pattern: refresh the check box, then
        /// UpdateDialogData and Apply with 16.
        /// </summary>
        private void OnClicked_CheckExtLineLayerMask(object sender, RoutedEventArgs e)
        {
            if (bHandleEvents)
            {
                CheckBox check = sender as CheckBox;
                if (check != null)
                {
                    bool b = check.IsChecked.Value;

                    // A click that leaves the box in the state already stored in m_bLayerMask
                    // changes nothing.
                    if (b != m_DialogData.m_DimDataMask.m_ExtLineRep.m_bLayerMask)
                    {
                        bHandleEvents = false;

                        m_DialogData.m_DimDataMask.m_ExtLineRep.m_bLayerMask = b;

                        UpdateExtLineLayerMaskCheck();

                        int nStatus = 16;

                        UpdateDialogData(nStatus);

                        bChanged = true;

                        Apply(nStatus);

                        bHandleEvents = true;
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the value combos, the layer combo is read by SelectedIndex. The index is then
        /// mapped through m_DialogData.m_Layers to a layer ID.
        /// </summary>
        private void OnSelChanged_ComboExtLineLayer(object sender, RoutedEventArgs e)
        {
            e.Handled = true;

            if (bHandleEvents)
            {
                ComboBox Box = sender as ComboBox;
                // SelectedIndex is -1 when nothing is selected, and the range test below rejects
                // that value.
                int nSel = Box.SelectedIndex;

                // The index must differ from GetLayerSel of the stored layer ID and must lie
                // within m_Layers. Example: with three layers, -1 and 3 are rejected, and index 1
                // stores m_Layers[1].m_nID. This combo has no IsEnabled test.
                if (nSel != GetLayerSel(m_DialogData.m_DimData.m_ExtLineRep.m_nLayer) &&
                        nSel >= 0 && nSel < m_DialogData.m_Layers.Count)
                {
                    bHandleEvents = false;

                    // The stored value is the layer's m_nID, not the list index, so reordering
                    // m_Layers does not change what was stored.
                    m_DialogData.m_DimData.m_ExtLineRep.m_nLayer = m_DialogData.m_Layers[nSel].m_nID;

                    // Extension-line handlers pass 4 to both UpdateDialogData and Apply.
                    int nStatus = 4;

                    UpdateDialogData(nStatus);

                    // After the layer changes, all three extension-line attribute combos are
                    // refreshed while events are still suppressed.
                    UpdateExtLineColorCombo();
                    UpdateExtLinePenCombo();
                    UpdateExtLineStrokeCombo();

                    bChanged = true;

                    Apply(nStatus);

                    bHandleEvents = true;
                }
            }
        }

        /// <summary>
        /// Extension-line color mask flag. It writes m_DimDataMask and passes 16.
        /// </summary>
        private void OnClicked_CheckExtLineColorMask(object sender, RoutedEventArgs e)
        {
            if (bHandleEvents)
            {
                CheckBox check = sender as CheckBox;
                if (check != null)
                {
                    bool b = check.IsChecked.Value;

                    // A click that leaves the box in the state already stored in m_bColorMask
                    // changes nothing.
                    if (b != m_DialogData.m_DimDataMask.m_ExtLineRep.m_bColorMask)
                    {
                        bHandleEvents = false;

                        m_DialogData.m_DimDataMask.m_ExtLineRep.m_bColorMask = b;

                        UpdateExtLineColorMaskCheck();

                        int nStatus = 16;

                        UpdateDialogData(nStatus);

                        bChanged = true;

                        Apply(nStatus);

                        bHandleEvents = true;
                    }
                }
            }
        }

        /// <summary>
        /// Stores an extension-line color taken from the combo's SelectedValue. The event is marked
        /// handled before the guard, as in the other value combos.
        /// </summary>
        private void OnSelChanged_ComboExtLineColor(object sender, RoutedEventArgs e)
        {
            e.Handled = true;

            if (bHandleEvents)
            {
                ComboBox Box = sender as ComboBox;
                // An unset SelectedValue becomes -1, which the test below never stores.
                int nColor = (int?)Box.SelectedValue ?? -1;

                // A disabled combo returns here without storing anything or setting bChanged.
                if (!Box.IsEnabled)
                    return;

                // Example: with a stored color of 7, selecting 7 does nothing and selecting 2
                // stores 2. A -1 from an empty selection fails the >= 0 test.
                if (nColor != m_DialogData.m_DimData.m_ExtLineRep.m_nColor && nColor >= 0)
                {
                    bHandleEvents = false;

                    m_DialogData.m_DimData.m_ExtLineRep.m_nColor = nColor;

                    int nStatus = 4;

                    UpdateDialogData(nStatus);

                    bChanged = true;

                    Apply(nStatus);

                    bHandleEvents = true;
                }
            }
        }

        /// <summary>
        /// Extension-line pen mask flag. It refreshes its check box before UpdateDialogData and
        /// passes 16.
        /// </summary>
        private void OnClicked_CheckExtLinePenMask(object sender, RoutedEventArgs e)
        {
            if (bHandleEvents)
            {
                CheckBox check = sender as CheckBox;
                if (check != null)
                {
                    bool b = check.IsChecked.Value;

                    if (b != m_DialogData.m_DimDataMask.m_ExtLineRep.m_bPenMask)
                    {
                        bHandleEvents = false;

                        m_DialogData.m_DimDataMask.m_ExtLineRep.m_bPenMask = b;

                        UpdateExtLinePenMaskCheck();

                        int nStatus = 16;

                        UpdateDialogData(nStatus);

                        bChanged = true;

                        Apply(nStatus);

                        bHandleEvents = true;
                    }
                }
            }
        }

        /// <summary>
        /// Stores an extension-line pen from SelectedValue. The checks are the same as for the
        /// color combo: it must be enabled, differ from the stored pen and be non-negative.
        /// </summary>
        private void OnSelChanged_ComboExtLinePen(object sender, RoutedEventArgs e)
        {
            e.Handled = true;

            if (bHandleEvents)
            {
                ComboBox Box = sender as ComboBox;
                int nPen = (int?)Box.SelectedValue ?? -1;

                if (!Box.IsEnabled)
                    return;

                // A selection equal to the stored pen, or an empty selection read as -1, stops
                // here.
                if (nPen != m_DialogData.m_DimData.m_ExtLineRep.m_nPen && nPen >= 0)
                {
                    bHandleEvents = false;

                    m_DialogData.m_DimData.m_ExtLineRep.m_nPen = nPen;

                    int nStatus = 4;

                    UpdateDialogData(nStatus);

                    bChanged = true;

                    Apply(nStatus);

                    bHandleEvents = true;
                }
            }
        }

        /// <summary>
        /// Extension-line stroke mask flag. It only writes when the box state differs from
        /// m_bStrokeMask.
        /// </summary>
        private void OnClicked_CheckExtLineStrokeMask(object sender, RoutedEventArgs e)
        {
            if (bHandleEvents)
            {
                CheckBox check = sender as CheckBox;
                if (check != null)
                {
                    bool b = check.IsChecked.Value;

                    if (b != m_DialogData.m_DimDataMask.m_ExtLineRep.m_bStrokeMask)
                    {
                        bHandleEvents = false;

                        m_DialogData.m_DimDataMask.m_ExtLineRep.m_bStrokeMask = b;

                        UpdateExtLineStrokeMaskCheck();

                        int nStatus = 16;

                        UpdateDialogData(nStatus);

                        bChanged = true;

                        Apply(nStatus);

                        bHandleEvents = true;
                    }
                }
            }
        }

        /// <summary>
        /// Stores an extension-line stroke from SelectedValue. UpdateExtLineStrokeCombo in the
        /// by-layer handler below refreshes this same combo while the guard is false.
        /// </summary>
        private void OnSelChanged_ComboExtLineStroke(object sender, RoutedEventArgs e)
        {
            e.Handled = true;

            if (bHandleEvents)
            {
                ComboBox Box = sender as ComboBox;
                int nStroke = (int?)Box.SelectedValue ?? -1;

                if (!Box.IsEnabled)
                    return;

                // Example: with a stored stroke of 1, selecting 4 stores 4 and selecting 1 does
                // nothing.
                if (nStroke != m_DialogData.m_DimData.m_ExtLineRep.m_nStroke && nStroke >= 0)
                {
                    bHandleEvents = false;

                    m_DialogData.m_DimData.m_ExtLineRep.m_nStroke = nStroke;

                    int nStatus = 4;

                    UpdateDialogData(nStatus);

                    bChanged = true;

                    Apply(nStatus);

                    bHandleEvents = true;
                }
            }
        }

        /// <summary>
        /// By-layer switch for the extension-line color. Checking stores ATTRIB_BY_LAYER, and
        /// unchecking stores 1 regardless of the color used earlier.
        /// </summary>
        private void OnClicked_CheckExtLineColorByLayer(object sender, RoutedEventArgs e)
        {
            if (bHandleEvents)
            {
                CheckBox check = sender as CheckBox;
                if (check != null)
                {
                    bool b = check.IsChecked.Value;

                    // The write happens only when the box state disagrees with whether the color
                    // equals ATTRIB_BY_LAYER.
                    if (b != (m_DialogData.m_DimData.m_ExtLineRep.m_nColor == ATTRIB_BY_LAYER))
                    {
                        bHandleEvents = false;

                        if (b)
                            m_DialogData.m_DimData.m_ExtLineRep.m_nColor = ATTRIB_BY_LAYER;
                        else
                            m_DialogData.m_DimData.m_ExtLineRep.m_nColor = 1;

                        int nStatus = 4;

                        UpdateDialogData(nStatus);

                        // Refreshing the color combo here cannot write back through
                        // OnSelChanged_ComboExtLineColor, because that handler returns at its
                        // guard.
                        UpdateExtLineColorCombo();

                        bChanged = true;

                        Apply(nStatus);

                        bHandleEvents = true;
                    }
                }
            }
        }

        /// <summary>
        /// By-layer switch for the extension-line pen. It uses the same compare rule and writes 1
        /// on uncheck.
        /// </summary>
        private void OnClicked_CheckExtLinePenByLayer(object sender, RoutedEventArgs e)
        {
            if (bHandleEvents)
            {
                CheckBox check = sender as CheckBox;
                if (check != null)
                {
                    bool b = check.IsChecked.Value;

                    if (b != (m_DialogData.m_DimData.m_ExtLineRep.m_nPen == ATTRIB_BY_LAYER))
                    {
                        bHandleEvents = false;

                        if (b)
                            m_DialogData.m_DimData.m_ExtLineRep.m_nPen = ATTRIB_BY_LAYER;
                        else
                            m_DialogData.m_DimData.m_ExtLineRep.m_nPen = 1;

                        int nStatus = 4;

                        UpdateDialogData(nStatus);

                        // The pen combo is refreshed after UpdateDialogData, with events still
                        // suppressed.
                        UpdateExtLinePenCombo();

                        bChanged = true;

                        Apply(nStatus);

                        bHandleEvents = true;
                    }
                }
            }
        }

        /// <summary>
        /// By-layer switch for the extension-line stroke. It writes ATTRIB_BY_LAYER or 1, and only
        /// when the state changes.
        /// </summary>
        private void OnClicked_CheckExtLineStrokeByLayer(object sender, RoutedEventArgs e)
        {
            if (bHandleEvents)
            {
                CheckBox check = sender as CheckBox;
                if (check != null)
                {
                    bool b = check.IsChecked.Value;

                    if (b != (m_DialogData.m_DimData.m_ExtLineRep.m_nStroke == ATTRIB_BY_LAYER))
                    {
                        bHandleEvents = false;

                        if (b)
                            m_DialogData.m_DimData.m_ExtLineRep.m_nStroke = ATTRIB_BY_LAYER;
                        else
                            m_DialogData.m_DimData.m_ExtLineRep.m_nStroke = 1;

                        int nStatus = 4;

                        UpdateDialogData(nStatus);

                        // The stroke combo is refreshed after the data update. Its own selection
                        // handler is held off by the guard.
                        UpdateExtLineStrokeCombo();

                        bChanged = true;

                        Apply(nStatus);

                        bHandleEvents = true;
                    }
                }
            }
        }

        /// <summary>
        /// Extension-line surface mask flag in m_DimDataMask. It passes 16 like every mask check
        /// box.
        /// </summary>
        private void OnClicked_CheckExtLineSurfaceMask(object sender, RoutedEventArgs e)
        {
            if (bHandleEvents)
            {
                CheckBox check = sender as CheckBox;
                if (check != null)
                {
                    bool b = check.IsChecked.Value;

                    if (b != m_DialogData.m_DimDataMask.m_ExtLineRep.m_bSurfaceMask)
                    {
                        bHandleEvents = false;

                        m_DialogData.m_DimDataMask.m_ExtLineRep.m_bSurfaceMask = b;

                        UpdateExtLineSurfaceMaskCheck();

                        int nStatus = 16;

                        UpdateDialogData(nStatus);

                        bChanged = true;

                        Apply(nStatus);

                        bHandleEvents = true;
                    }
                }
            }
        }

        /// <summary>
        /// The extension-line surface button follows the dimension-line version. It runs on every
        /// click while the guard is true, with no change test.
        /// </summary>
        private void OnClicked_ButtonExtLineSurface(object sender, RoutedEventArgs e)
        {
            if (bHandleEvents)
            {
                bHandleEvents = false;
                e.Handled = true;

                // funcGET_MAT is visible only to the UpdateDialogData call that follows.
                m_DialogData.m_nFunction = (int)eDlgFunction.funcGET_MAT;

                int nStatus = 4;

                UpdateDialogData(nStatus);

                // Reset to funcUNDEF before Apply, so Apply never sees funcGET_MAT from this
                // handler.
                m_DialogData.m_nFunction = (int)eDlgFunction.funcUNDEF;

                bChanged = true;

                Apply(nStatus);

                bHandleEvents = true;
            }
        }

        /// <summary>
        /// Clears the extension-line surface to NO_SURFACE. It does nothing when the surface
        /// already equals NO_SURFACE.
        /// </summary>
        private void OnClicked_ButtonExtLineSurfaceOff(object sender, RoutedEventArgs e)
        {
            if (bHandleEvents)
            {
                string NO_SURFACE = "";
                if (NO_SURFACE != m_DialogData.m_DimData.m_ExtLineRep.m_sSurface)
                {
                    bHandleEvents = false;

                    m_DialogData.m_DimData.m_ExtLineRep.m_sSurface = NO_SURFACE;

                    int nStatus = 4;

                    UpdateDialogData(nStatus);

                    // The surface button is refreshed after UpdateDialogData has seen the cleared
                    // value.
                    UpdateExtLineSurfaceButton();

                    bChanged = true;

                    Apply(nStatus);

                    bHandleEvents = true;
                }
            }
        }

        /// <summary>
        /// Symbol layer mask flag. The check box is refreshed first, then UpdateDialogData and
        /// Apply run with 16.
        /// </summary>
        private void OnClicked_CheckSymbolLayerMask(object sender, RoutedEventArgs e)
        {
            if (bHandleEvents)
            {
                CheckBox check = sender as CheckBox;
                if (check != null)
                {
                    bool b = check.IsChecked.Value;

                    if (b != m_DialogData.m_DimDataMask.m_SymbolRep.m_bLayerMask)
                    {
                        bHandleEvents = false;

                        m_DialogData.m_DimDataMask.m_SymbolRep.m_bLayerMask = b;

                        UpdateSymbolLayerMaskCheck();

                        int nStatus = 16;

                        UpdateDialogData(nStatus);

                        bChanged = true;

                        Apply(nStatus);

                        bHandleEvents = true;
                    }
                }
            }
        }

        /// <summary>
        /// The symbol layer combo is read by index and mapped to an m_Layers ID, as in the
        /// extension-line layer handler.
        /// </summary>
        private void OnSelChanged_ComboSymbolLayer(object sender, RoutedEventArgs e)
        {
            e.Handled = true;

            if (bHandleEvents)
            {
                ComboBox Box = sender as ComboBox;
                int nSel = Box.SelectedIndex;

                // The index is rejected when it matches GetLayerSel of the stored layer or falls
                // outside 0 to m_Layers.Count - 1. Example: with two layers, only 0 and 1 can
                // pass.
                if (nSel != GetLayerSel(m_DialogData.m_DimData.m_SymbolRep.m_nLayer) &&
                        nSel >= 0 && nSel < m_DialogData.m_Layers.Count)
                {
                    bHandleEvents = false;

                    // Stores the layer ID from m_Layers, not the combo index.
                    m_DialogData.m_DimData.m_SymbolRep.m_nLayer = m_DialogData.m_Layers[nSel].m_nID;

                    // Symbol handlers pass 8 to both UpdateDialogData and Apply.
                    int nStatus = 8;

                    UpdateDialogData(nStatus);

                    // All three symbol attribute combos are refreshed after the layer is stored,
                    // with events still suppressed.
                    UpdateSymbolColorCombo();
                    UpdateSymbolPenCombo();
                    UpdateSymbolStrokeCombo();

                    bChanged = true;

                    Apply(nStatus);

                    bHandleEvents = true;
                }
            }
        }

        /// <summary>
        /// Symbol color mask flag. It writes only when the box state differs from m_bColorMask.
        /// </summary>
        private void OnClicked_CheckSymbolColorMask(object sender, RoutedEventArgs e)
        {
            if (bHandleEvents)
            {
                CheckBox check = sender as CheckBox;
                if (check != null)
                {
                    bool b = check.IsChecked.Value;

                    if (b != m_DialogData.m_DimDataMask.m_SymbolRep.m_bColorMask)
                    {
                        bHandleEvents = false;

                        m_DialogData.m_DimDataMask.m_SymbolRep.m_bColorMask = b;

                        UpdateSymbolColorMaskCheck();

                        int nStatus = 16;

                        UpdateDialogData(nStatus);

                        bChanged = true;

                        Apply(nStatus);

                        bHandleEvents = true;
                    }
                }
            }
        }

        /// <summary>
        /// Stores a symbol color from SelectedValue. The combo must be enabled, and the value must
        /// be new and non-negative.
        /// </summary>
        private void OnSelChanged_ComboSymbolColor(object sender, RoutedEventArgs e)
        {
            e.Handled = true;

            if (bHandleEvents)
            {
                ComboBox Box = sender as ComboBox;
                int nColor = (int?)Box.SelectedValue ?? -1;

                if (!Box.IsEnabled)
                    return;

                // Example: with a stored color of ATTRIB_BY_LAYER and a selection of 3, the values
                // differ and 3 is stored (provided 3 is non-negative and the combo is enabled).
                if (nColor != m_DialogData.m_DimData.m_SymbolRep.m_nColor && nColor >= 0)
                {
                    bHandleEvents = false;

                    m_DialogData.m_DimData.m_SymbolRep.m_nColor = nColor;

                    int nStatus = 8;

                    UpdateDialogData(nStatus);

                    bChanged = true;

                    Apply(nStatus);

                    bHandleEvents = true;
                }
            }
        }

        /// <summary>
        /// Symbol pen mask flag. It passes 16 like the other mask handlers.
        /// </summary>
        private void OnClicked_CheckSymbolPenMask(object sender, RoutedEventArgs e)
        {
            if (bHandleEvents)
            {
                CheckBox check = sender as CheckBox;
                if (check != null)
                {
                    bool b = check.IsChecked.Value;

                    if (b != m_DialogData.m_DimDataMask.m_SymbolRep.m_bPenMask)
                    {
                        bHandleEvents = false;

                        m_DialogData.m_DimDataMask.m_SymbolRep.m_bPenMask = b;

                        UpdateSymbolPenMaskCheck();

                        int nStatus = 16;

                        UpdateDialogData(nStatus);

                        bChanged = true;

                        Apply(nStatus);

                        bHandleEvents = true;
                    }
                }
            }
        }

        /// <summary>
        /// Stores a symbol pen from SelectedValue. An empty selection reads as -1 and is never
        /// stored.
        /// </summary>
        private void OnSelChanged_ComboSymbolPen(object sender, RoutedEventArgs e)
        {
            e.Handled = true;

            if (bHandleEvents)
            {
                ComboBox Box = sender as ComboBox;
                int nPen = (int?)Box.SelectedValue ?? -1;

                if (!Box.IsEnabled)
                    return;

                // Only a pen that differs from the stored one and is at least 0 gets past this
                // test.
                if (nPen != m_DialogData.m_DimData.m_SymbolRep.m_nPen && nPen >= 0)
                {
                    bHandleEvents = false;

                    m_DialogData.m_DimData.m_SymbolRep.m_nPen = nPen;

                    int nStatus = 8;

                    UpdateDialogData(nStatus);

                    bChanged = true;

                    Apply(nStatus);

                    bHandleEvents = true;
                }
            }
        }

        /// <summary>
        /// Symbol stroke mask flag. The check box is refreshed before UpdateDialogData.
        /// </summary>
        private void OnClicked_CheckSymbolStrokeMask(object sender, RoutedEventArgs e)
        {
            if (bHandleEvents)
            {
                CheckBox check = sender as CheckBox;
                if (check != null)
                {
                    bool b = check.IsChecked.Value;

                    if (b != m_DialogData.m_DimDataMask.m_SymbolRep.m_bStrokeMask)
                    {
                        bHandleEvents = false;

                        m_DialogData.m_DimDataMask.m_SymbolRep.m_bStrokeMask = b;

                        UpdateSymbolStrokeMaskCheck();

                        int nStatus = 16;

                        UpdateDialogData(nStatus);

                        bChanged = true;

                        Apply(nStatus);

                        bHandleEvents = true;
                    }
                }
            }
        }

        /// <summary>
        /// Stores a symbol stroke from SelectedValue, using the same enabled, changed and
        /// non-negative tests as the other value combos.
        /// </summary>
        private void OnSelChanged_ComboSymbolStroke(object sender, RoutedEventArgs e)
        {
            e.Handled = true;

            if (bHandleEvents)
            {
                ComboBox Box = sender as ComboBox;
                int nStroke = (int?)Box.SelectedValue ?? -1;

                if (!Box.IsEnabled)
                    return;

                if (nStroke != m_DialogData.m_DimData.m_SymbolRep.m_nStroke && nStroke >= 0)
                {
                    bHandleEvents = false;

                    m_DialogData.m_DimData.m_SymbolRep.m_nStroke = nStroke;

                    int nStatus = 8;

                    UpdateDialogData(nStatus);

                    bChanged = true;

                    Apply(nStatus);

                    bHandleEvents = true;
                }
            }
        }

        /// <summary>
        /// By-layer switch for the symbol color. Checking stores ATTRIB_BY_LAYER, and unchecking
        /// stores 1.
        /// </summary>
        private void OnClicked_CheckSymbolColorByLayer(object sender, RoutedEventArgs e)
        {
            if (bHandleEvents)
            {
                CheckBox check = sender as CheckBox;
                if (check != null)
                {
                    bool b = check.IsChecked.Value;

                    // Example: with a color of 4, checking stores ATTRIB_BY_LAYER. A second click
                    // that unchecks it stores 1, not 4.
                    if (b != (m_DialogData.m_DimData.m_SymbolRep.m_nColor == ATTRIB_BY_LAYER))
                    {
                        bHandleEvents = false;

                        if (b)
                            m_DialogData.m_DimData.m_SymbolRep.m_nColor = ATTRIB_BY_LAYER;
                        else
                            m_DialogData.m_DimData.m_SymbolRep.m_nColor = 1;

                        int nStatus = 8;

                        UpdateDialogData(nStatus);

                        UpdateSymbolColorCombo();

                        bChanged = true;

                        Apply(nStatus);

                        bHandleEvents = true;
                    }
                }
            }
        }

        /// <summary>
        /// By-layer switch for the symbol pen. It writes only when the box state changes whether
        /// the pen equals ATTRIB_BY_LAYER.
        /// </summary>
        private void OnClicked_CheckSymbolPenByLayer(object sender, RoutedEventArgs e)
        {
            if (bHandleEvents)
            {
                CheckBox check = sender as CheckBox;
                if (check != null)
                {
                    bool b = check.IsChecked.Value;

                    if (b != (m_DialogData.m_DimData.m_SymbolRep.m_nPen == ATTRIB_BY_LAYER))
                    {
                        bHandleEvents = false;

                        if (b)
                            m_DialogData.m_DimData.m_SymbolRep.m_nPen = ATTRIB_BY_LAYER;
                        else
                            m_DialogData.m_DimData.m_SymbolRep.m_nPen = 1;

                        int nStatus = 8;

                        UpdateDialogData(nStatus);

                        UpdateSymbolPenCombo();

                        bChanged = true;

                        Apply(nStatus);

                        bHandleEvents = true;
                    }
                }
            }
        }

        /// <summary>
        /// By-layer switch for the symbol stroke. It is followed by a refresh of the symbol stroke
        /// combo while events are suppressed.
        /// </summary>
        private void OnClicked_CheckSymbolStrokeByLayer(object sender, RoutedEventArgs e)
        {
            if (bHandleEvents)
            {
                CheckBox check = sender as CheckBox;
                if (check != null)
                {
                    bool b = check.IsChecked.Value;

                    if (b != (m_DialogData.m_DimData.m_SymbolRep.m_nStroke == ATTRIB_BY_LAYER))
                    {
                        bHandleEvents = false;

                        if (b)
                            m_DialogData.m_DimData.m_SymbolRep.m_nStroke = ATTRIB_BY_LAYER;
                        else
                            m_DialogData.m_DimData.m_SymbolRep.m_nStroke = 1;

                        int nStatus = 8;

                        UpdateDialogData(nStatus);

                        UpdateSymbolStrokeCombo();

                        bChanged = true;

                        Apply(nStatus);

                        bHandleEvents = true;
                    }
                }
            }
        }

        /// <summary>
        /// Symbol surface mask flag in m_DimDataMask, applied with 16.
        /// </summary>
        private void OnClicked_CheckSymbolSurfaceMask(object sender, RoutedEventArgs e)
        {
            if (bHandleEvents)
            {
                CheckBox check = sender as CheckBox;
                if (check != null)
                {
                    bool b = check.IsChecked.Value;

                    if (b != m_DialogData.m_DimDataMask.m_SymbolRep.m_bSurfaceMask)
                    {
                        bHandleEvents = false;

                        m_DialogData.m_DimDataMask.m_SymbolRep.m_bSurfaceMask = b;

                        UpdateSymbolSurfaceMaskCheck();

                        int nStatus = 16;

                        UpdateDialogData(nStatus);

                        bChanged = true;

                        Apply(nStatus);

                        bHandleEvents = true;
                    }
                }
            }
        }

        /// <summary>
        /// The symbol surface button runs UpdateDialogData with funcGET_MAT and Apply with
        /// funcUNDEF on every click while the guard is true.
        /// </summary>
        private void OnClicked_ButtonSymbolSurface(object sender, RoutedEventArgs e)
        {
            if (bHandleEvents)
            {
                bHandleEvents = false;
                e.Handled = true;

                // Set only around the UpdateDialogData call below and reset right after it.
                m_DialogData.m_nFunction = (int)eDlgFunction.funcGET_MAT;

                int nStatus = 8;

                UpdateDialogData(nStatus);

                m_DialogData.m_nFunction = (int)eDlgFunction.funcUNDEF;

                bChanged = true;

                Apply(nStatus);

                bHandleEvents = true;
            }
        }

        /// <summary>
        /// Clears the symbol surface to NO_SURFACE. When it already matches, nothing is updated or
        /// applied.
        /// </summary>
        private void OnClicked_ButtonSymbolSurfaceOff(object sender, RoutedEventArgs e)
        {
            if (bHandleEvents)
            {
                string NO_SURFACE = "";
                if (NO_SURFACE != m_DialogData.m_DimData.m_SymbolRep.m_sSurface)
                {
                    bHandleEvents = false;

                    m_DialogData.m_DimData.m_SymbolRep.m_sSurface = NO_SURFACE;

                    int nStatus = 8;

                    UpdateDialogData(nStatus);

                    // The surface button is refreshed after the cleared value has gone through
                    // UpdateDialogData.
                    UpdateSymbolSurfaceButton();

                    bChanged = true;

                    Apply(nStatus);

                    bHandleEvents = true;
                }
            }
        }

        /// <summary>
        /// Text layer mask flag. The check box is refreshed first, then UpdateDialogData and Apply
        /// run with 16.
        /// </summary>
        private void OnClicked_CheckTextLayerMask(object sender, RoutedEventArgs e)
        {
            if (bHandleEvents)
            {
                CheckBox check = sender as CheckBox;
                if (check != null)
                {
                    bool b = check.IsChecked.Value;

                    if (b != m_DialogData.m_DimDataMask.m_TextRep.m_bLayerMask)
                    {
                        bHandleEvents = false;

                        m_DialogData.m_DimDataMask.m_TextRep.m_bLayerMask = b;

                        UpdateTextLayerMaskCheck();

                        int nStatus = 16;

                        UpdateDialogData(nStatus);

                        bChanged = true;

                        Apply(nStatus);

                        bHandleEvents = true;
                    }
                }
            }
        }

        /// <summary>
        /// The text layer combo is read by index and mapped to an m_Layers ID, with the same range
        /// and change tests as the other layer combos.
        /// </summary>
        private void OnSelChanged_ComboTextLayer(object sender, RoutedEventArgs e)
        {
            e.Handled = true;

            if (bHandleEvents)
            {
                ComboBox Box = sender as ComboBox;
                int nSel = Box.SelectedIndex;

                // Example: with four layers and a stored layer whose GetLayerSel is 2, selecting
                // index 2 does nothing, while index 0 stores m_Layers[0].m_nID.
                if (nSel != GetLayerSel(m_DialogData.m_DimData.m_TextRep.m_nLayer) &&
                        nSel >= 0 && nSel < m_DialogData.m_Layers.Count)
                {
                    bHandleEvents = false;

                    m_DialogData.m_DimData.m_TextRep.m_nLayer = m_DialogData.m_Layers[nSel].m_nID;

                    // Text handlers pass 16, the same value every mask check box passes.
                    int nStatus = 16;

                    UpdateDialogData(nStatus);

                    // All three text attribute combos are refreshed after the layer is stored,
                    // with the guard still false.
                    UpdateTextColorCombo();
                    UpdateTextPenCombo();
                    UpdateTextStrokeCombo();

                    bChanged = true;

                    Apply(nStatus);

                    bHandleEvents = true;
                }
            }
        }

        /// <summary>
        /// Text color mask flag. It writes only when the box state differs from m_bColorMask.
        /// </summary>
        private void OnClicked_CheckTextColorMask(object sender, RoutedEventArgs e)
        {
            if (bHandleEvents)
            {
                CheckBox check = sender as CheckBox;
                if (check != null)
                {
                    bool b = check.IsChecked.Value;

                    if (b != m_DialogData.m_DimDataMask.m_TextRep.m_bColorMask)
                    {
                        bHandleEvents = false;

                        m_DialogData.m_DimDataMask.m_TextRep.m_bColorMask = b;

                        UpdateTextColorMaskCheck();

                        int nStatus = 16;

                        UpdateDialogData(nStatus);

                        bChanged = true;

                        Apply(nStatus);

                        bHandleEvents = true;
                    }
                }
            }
        }

        /// <summary>
        /// Stores a text color from SelectedValue. A disabled combo or a value of -1 stores
        /// nothing.
        /// </summary>
        private void OnSelChanged_ComboTextColor(object sender, RoutedEventArgs e)
        {
            e.Handled = true;

            if (bHandleEvents)
            {
                ComboBox Box = sender as ComboBox;
                int nColor = (int?)Box.SelectedValue ?? -1;

                if (!Box.IsEnabled)
                    return;

                // Only a new, non-negative color passes. Example: stored 6, selecting 6 does
                // nothing, selecting 0 stores 0.
                if (nColor != m_DialogData.m_DimData.m_TextRep.m_nColor && nColor >= 0)
                {
                    bHandleEvents = false;

                    m_DialogData.m_DimData.m_TextRep.m_nColor = nColor;

                    int nStatus = 16;

                    UpdateDialogData(nStatus);

                    bChanged = true;

                    Apply(nStatus);

                    bHandleEvents = true;
                }
            }
        }

        /// <summary>
        /// Text pen mask flag. It passes 16 and refreshes its check box before UpdateDialogData.
        /// </summary>
        private void OnClicked_CheckTextPenMask(object sender, RoutedEventArgs e)
        {
            if (bHandleEvents)
            {
                CheckBox check = sender as CheckBox;
                if (check != null)
                {
                    bool b = check.IsChecked.Value;

                    if (b != m_DialogData.m_DimDataMask.m_TextRep.m_bPenMask)
                    {
                        bHandleEvents = false;

                        m_DialogData.m_DimDataMask.m_TextRep.m_bPenMask = b;

                        UpdateTextPenMaskCheck();

                        int nStatus = 16;

                        UpdateDialogData(nStatus);

                        bChanged = true;

                        Apply(nStatus);

                        bHandleEvents = true;
                    }
                }
            }
        }

        /// <summary>
        /// Stores a text pen from SelectedValue. The event is marked handled even when the guard or
        /// the enabled test stops it.
        /// </summary>
        private void OnSelChanged_ComboTextPen(object sender, RoutedEventArgs e)
        {
            e.Handled = true;

            if (bHandleEvents)
            {
                ComboBox Box = sender as ComboBox;
                int nPen = (int?)Box.SelectedValue ?? -1;

                if (!Box.IsEnabled)
                    return;

                // A pen equal to the stored one, or an empty selection read as -1, stops here.
                if (nPen != m_DialogData.m_DimData.m_TextRep.m_nPen && nPen >= 0)
                {
                    bHandleEvents = false;

                    m_DialogData.m_DimData.m_TextRep.m_nPen = nPen;

                    int nStatus = 16;

                    UpdateDialogData(nStatus);

                    bChanged = true;

                    Apply(nStatus);

                    bHandleEvents = true;
                }
            }
        }

        /// <summary>
        /// Text stroke mask flag. It writes m_DimDataMask.m_TextRep.m_bStrokeMask only on a real
        /// change.
        /// </summary>
        private void OnClicked_CheckTextStrokeMask(object sender, RoutedEventArgs e)
        {
            if (bHandleEvents)
            {
                CheckBox check = sender as CheckBox;
                if (check != null)
                {
                    bool b = check.IsChecked.Value;

                    if (b != m_DialogData.m_DimDataMask.m_TextRep.m_bStrokeMask)
                    {
                        bHandleEvents = false;

                        m_DialogData.m_DimDataMask.m_TextRep.m_bStrokeMask = b;

                        // The check box is refreshed before UpdateDialogData, as in every mask
                        // handler in this file.
                        UpdateTextStrokeMaskCheck();

                        int nStatus = 16;

                        UpdateDialogData(nStatus);

                        bChanged = true;

                        // Apply receives the same 16 that UpdateDialogData just received, while
                        // bHandleEvents is still false.
                        Apply(nStatus);

                        bHandleEvents = true;
                    }
                }
            }
        }

    }
}
