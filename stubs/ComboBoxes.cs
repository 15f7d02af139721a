// Stand-in for the CAD host's control library: the combo boxes. The host fills the colour, pen
// and line-type combos with its own numbers; a plain range of ints stands in for them.

using System.Linq;
using System.Windows.Controls;

namespace AllplanWpfControls
{
    public class AllplanComboBox : ComboBox
    {
    }

    /// <summary>
    /// A combo of attribute numbers; SelectedValue is the number itself.
    /// </summary>
    public class AllplanByLayerComboBox : AllplanComboBox
    {
        protected AllplanByLayerComboBox(int first, int count)
        {
            ItemsSource = Enumerable.Range(first, count).ToList();
        }
    }

    public class AllplanColorComboBox : AllplanByLayerComboBox
    {
        public AllplanColorComboBox() : base(0, 256)
        {
        }
    }

    public class AllplanLineThicknessComboBox : AllplanByLayerComboBox
    {
        public AllplanLineThicknessComboBox() : base(1, 15)
        {
        }
    }

    public class AllplanLineTypeComboBox : AllplanByLayerComboBox
    {
        public AllplanLineTypeComboBox() : base(1, 99)
        {
        }
    }
}
