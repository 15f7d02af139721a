// Stand-in for the CAD host's control library: the base of every palette page.

using System.Windows.Controls;

namespace WpfGuiHelpers
{
    /// <summary>
    /// A palette page: a UserControl with the flags and names the host reads.
    /// </summary>
    public class AllplanPaletteContentBase : UserControl
    {
        public bool HasSearchSupport { get; set; }

        public bool IsBreadcrumbForbidden { get; set; }

        public virtual string GuiObjectCodeName
        {
            get { return GetType().FullName; }
        }

        public virtual int PaletteIconId
        {
            get { return 0; }
        }
    }
}
