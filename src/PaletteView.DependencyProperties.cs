/*
 * Registers the palette view's WPF dependency properties so XAML can bind to them. One read-only
 * property holds the controls init object. Five read-write properties hold the mode, dialog type,
 * dimension type and Apply button flags.
 */
using System.ComponentModel;
using System.Windows.Markup;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace SpatialDimWpfDlg
{
  /// <summary>
  /// Interaction logic for PaletteView.xaml
  /// </summary>
  public partial class PaletteView: WpfGuiHelpers.AllplanPaletteContentBase, INotifyPropertyChanged, IComponentConnector
  {
    #region Dependency Properties

    /// <summary>
    /// The key stays internal, so only code in this assembly can set the value through SetValue
    /// with this key. The value is null until then.
    /// </summary>
    internal static readonly DependencyPropertyKey WpfControlsInitObjectPropertyKey =
      DependencyProperty.RegisterReadOnly ( "WpfControlsInitObject", typeof ( AllplanWpfControls.WpfControlInitObject), typeof ( PaletteView), new UIPropertyMetadata ( null));

    /// <summary>
    /// The public identifier allows reads and bindings but cannot be used to set the value.
    /// </summary>
    public static readonly DependencyProperty WpfControlsInitObjectProperty = WpfControlsInitObjectPropertyKey.DependencyProperty;

    /// <summary>
    /// Registered without metadata, so the bool and int properties default to false and 0.
    /// </summary>
    public static readonly DependencyProperty ModelessProperty    = DependencyProperty.Register ( "Modeless",    typeof ( bool), typeof ( PaletteView));
    public static readonly DependencyProperty DialogTypeProperty  = DependencyProperty.Register ( "DialogType",  typeof ( int),  typeof ( PaletteView));
    public static readonly DependencyProperty DimTypeProperty     = DependencyProperty.Register ( "DimType",     typeof ( int),  typeof ( PaletteView));
    public static readonly DependencyProperty ApplyButtonProperty = DependencyProperty.Register ( "ApplyButton", typeof ( bool), typeof ( PaletteView));
    public static readonly DependencyProperty EnableApplyProperty = DependencyProperty.Register ( "EnableApply", typeof ( bool), typeof ( PaletteView));

    #endregion
  }
}
