/*
 * Holds a combo entry's display text and an integer icon ID.
 */
namespace SpatialDimWpfDlg
{
    public class AllplanImageComboData
    {
        public string Text
        {
            get; set;
        }

        public int IconID
        {
            get; set;
        }
    }
}
