// Stand-in for the CAD host's control library: the plain controls, each the WPF control its
// name says, and the attached style flags.

using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace AllplanWpfControls
{
    public class AllplanCheckBox : CheckBox
    {
    }

    public class AllplanLabel : Label
    {
    }

    public class AllplanButton : Button
    {
    }

    public class AllplanToggleButton : ToggleButton
    {
    }

    /// <summary>
    /// Style flags the host's theme reads; here they are only stored.
    /// </summary>
    public static class AllplanStyles
    {
        public static readonly DependencyProperty IsHoverSensitiveControlProperty =
            DependencyProperty.RegisterAttached("IsHoverSensitiveControl", typeof(bool), typeof(AllplanStyles));

        public static readonly DependencyProperty IsTransformedTabItemProperty =
            DependencyProperty.RegisterAttached("IsTransformedTabItem", typeof(bool), typeof(AllplanStyles));

        public static readonly DependencyProperty IsScrollableTabItemProperty =
            DependencyProperty.RegisterAttached("IsScrollableTabItem", typeof(bool), typeof(AllplanStyles));

        public static void SetIsHoverSensitiveControl(DependencyObject element, bool value)
        {
            element.SetValue(IsHoverSensitiveControlProperty, value);
        }

        public static void SetIsTransformedTabItem(DependencyObject element, bool value)
        {
            element.SetValue(IsTransformedTabItemProperty, value);
        }

        public static void SetIsScrollableTabItem(DependencyObject element, bool value)
        {
            element.SetValue(IsScrollableTabItemProperty, value);
        }
    }

    /// <summary>
    /// The host's pointers and document id, handed on to the controls.
    /// </summary>
    public class WpfControlInitObject
    {
        public System.IntPtr AllplanArrayDataPointer { get; set; }

        public int AllplanDocID { get; set; }

        public System.IntPtr AllplanStwPointer { get; set; }
    }

    /// <summary>
    /// The same pointers and document id as the host fills them in.
    /// </summary>
    public class CommonControlsInitInfoManaged
    {
        public System.IntPtr m_ptrArrayData;
        public int m_DocId;
        public System.IntPtr m_Stw;
    }
}
