/*
 * Pairs a combo entry's display text with an integer image type.
 */
namespace SpatialDimWpfDlg
{
    public class DrwImageComboData
    {
        public string Text
        {
            get; set;
        }
        public int ImgType
        {
            get; set;
        }
    }
}
