// Stand-in for the CAD host's control library: the dialog bar at the foot of a palette.

using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace AllplanWpfControls
{
    /// <summary>
    /// A row of buttons; each Has_..._BUTTON flag shows or hides one of them.
    /// </summary>
    public class AllplanStandardDialogBar : WrapPanel
    {
        public enum SDBButtonType
        {
            SDB_OK_BUTTON,
            SDB_APPLY_BUTTON,
            SDB_CANCEL_BUTTON,
            SDB_USE_IN_STD_FILE_BUTTON,
            SDB_FROM_STD_FILE_BUTTON,
            SDB_ADOPT_ELEMENT_PARAMETERS_BUTTON,
        }

        private readonly Dictionary<SDBButtonType, Button> m_Buttons = new Dictionary<SDBButtonType, Button>();

        public AllplanStandardDialogBar()
        {
            AddButton(SDBButtonType.SDB_USE_IN_STD_FILE_BUTTON, "Standard in");
            AddButton(SDBButtonType.SDB_FROM_STD_FILE_BUTTON, "Standard out");
            AddButton(SDBButtonType.SDB_ADOPT_ELEMENT_PARAMETERS_BUTTON, "Adopt");
            AddButton(SDBButtonType.SDB_OK_BUTTON, "OK");
            AddButton(SDBButtonType.SDB_APPLY_BUTTON, "Apply");
            AddButton(SDBButtonType.SDB_CANCEL_BUTTON, "Cancel");
        }

        public Button this[SDBButtonType type]
        {
            get { return m_Buttons[type]; }
        }

        public bool Has_OK_BUTTON
        {
            set { Show(SDBButtonType.SDB_OK_BUTTON, value); }
        }

        public bool Has_APPLY_BUTTON
        {
            set { Show(SDBButtonType.SDB_APPLY_BUTTON, value); }
        }

        public bool Has_CANCEL_BUTTON
        {
            set { Show(SDBButtonType.SDB_CANCEL_BUTTON, value); }
        }

        public bool Has_AR_STD_IN_BUTTON
        {
            set { Show(SDBButtonType.SDB_USE_IN_STD_FILE_BUTTON, value); }
        }

        public bool Has_AR_STD_OUT_BUTTON
        {
            set { Show(SDBButtonType.SDB_FROM_STD_FILE_BUTTON, value); }
        }

        public bool Has_ADOPT_BUTTON
        {
            set { Show(SDBButtonType.SDB_ADOPT_ELEMENT_PARAMETERS_BUTTON, value); }
        }

        private void AddButton(SDBButtonType type, string caption)
        {
            Button button = new Button() { Content = caption, Margin = new Thickness(2), Padding = new Thickness(6, 2, 6, 2) };
            m_Buttons[type] = button;
            Children.Add(button);
        }

        private void Show(SDBButtonType type, bool value)
        {
            m_Buttons[type].Visibility = value ? Visibility.Visible : Visibility.Collapsed;
        }
    }
}
