/*
 * A one-way WPF converter that turns an integer image type into a DrawingImage for display.
 * Convert casts the number to eImgType and uses a switch to pick a resource key string for that
 * value. It then loads the DrawingImages.xaml resource dictionary from the SpatialDimWpfDlg
 * assembly and looks the key up there. The method returns the matching DrawingImage, or null when
 * the key is absent or the entry is another kind of object. ConvertBack is not supported.
 */
using System.Windows;
using System.Windows.Data;
using System;
using System.Globalization;

namespace SpatialDimWpfDlg
{
    internal class ImgTypeToDrawingConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // An unboxing cast, so the source must be a boxed int; a null value throws
            // NullReferenceException and any other type throws InvalidCastException.
            int ImgType = (int)value;
            // Starting from "empty" means any number without its own case, including numbers that
            // match no eImgType member, still ends up with a usable key.
            string IconName = "empty";

            // Casting an int to an enum does not check the value, so unknown numbers reach the
            // default branch and keep "empty". For example, imgSYM_ARRW45 selects "sym_arrow45",
            // which must match an x:Key in DrawingImages.xaml.
            switch ((eImgType)ImgType)
            {
                case eImgType.imgEMPTY:
                IconName = "empty";
                    break;
                case eImgType.imgOFF:
                IconName = "off";
                    break;
                case eImgType.imgSYM_SLSH:
                IconName = "sym_slash";
                    break;
                case eImgType.imgSYM_CRCL:
                IconName = "sym_circle";
                    break;
                case eImgType.imgSYM_ARRW45:
                IconName = "sym_arrow45";
                    break;
                case eImgType.imgSYM_ARRW30:
                IconName = "sym_arrow30";
                    break;
                case eImgType.imgSYM_ARRW15:
                IconName = "sym_arrow15";
                    break;
                case eImgType.imgSYM_ARRW7:
                IconName = "sym_arrow7";
                    break;
                case eImgType.imgSYM_ELVT:
                IconName = "sym_elv_top";
                    break;
                case eImgType.imgSYM_ELVB:
                IconName = "sym_elv_bottom";
                    break;
                case eImgType.imgSYM_ELVTW:
                IconName = "sym_elv_top_w";
                    break;
                case eImgType.imgSYM_ELVBW:
                IconName = "sym_elv_bottom_w";
                    break;
                case eImgType.imgDIM_STND:
                IconName = "dim_standard";
                    break;
                case eImgType.imgDIM_LNGT:
                IconName = "dim_length";
                    break;
                case eImgType.imgEXT_OFFS:
                IconName = "ext_offset";
                    break;
                case eImgType.imgEXT_PERP:
                IconName = "ext_perp";
                    break;
                case eImgType.imgEXT_DAXS:
                IconName = "ext_axis";
                    break;
                case eImgType.imgEXT_LNGT:
                IconName = "ext_length";
                    break;
                case eImgType.imgEXT_CNTR:
                IconName = "ext_center";
                    break;
                case eImgType.imgREP_LINE:
                IconName = "rep_line";
                    break;
                case eImgType.imgREP_FACE:
                IconName = "rep_face";
                    break;
                case eImgType.imgREP_CUBE:
                IconName = "rep_cube";
                    break;
                case eImgType.imgDIM_TOP:
                IconName = "dim_top";
                    break;
                case eImgType.imgDIM_BOT:
                IconName = "dim_bottom";
                    break;
                case eImgType.imgDIM_RGT:
                IconName = "dim_right";
                    break;
                case eImgType.imgDIM_RTP:
                IconName = "dim_right_top";
                    break;
                case eImgType.imgDIM_RBT:
                IconName = "dim_right_bottom";
                    break;
                case eImgType.imgDIM_RAD:
                IconName = "dim_rad";
                    break;
                case eImgType.imgDIM_RADLEN:
                IconName = "dim_radlen";
                    break;
                case eImgType.imgDIM_DIAM:
                IconName = "dim_diam";
                    break;
                case eImgType.imgDIM_ARC:
                IconName = "dim_arc";
                    break;
                // Leaves IconName as set before the switch, so the lookup below uses "empty".
                default:
                    break;
            }

            // The dictionary is parsed again on every call, and nothing here caches it. If the
            // root of the XAML is not a ResourceDictionary, the as-cast yields null and the
            // Contains call below throws.
            ResourceDictionary resource = Application.LoadComponent(new Uri("/SpatialDimWpfDlg;component/Resources/DrawingImages.xaml", UriKind.Relative)) as ResourceDictionary;

            System.Windows.Media.DrawingImage Image = null;

            // Checking the key first leaves Image null for a key that is not in the dictionary. An
            // entry of another type also gives null through the as-cast.
            if (resource.Contains(IconName))
            {
                Image = resource[IconName] as System.Windows.Media.DrawingImage;
            }

            return Image;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Because of this, the converter works only in OneWay or OneTime bindings; a TwoWay
            // binding throws as soon as the target pushes a value back.
            throw new NotSupportedException();
        }
    }
}
