/*
 * Gives each tab, group and label caption a fixed index into the caption list. The values run from
 * 0 to 38 and then from 45 to 48, so 39 to 44 stay free for the previews. No id here uses 49 to
 * 51.
 */
namespace SpatialDimWpfDlg
{
    /// <summary>
    /// The index of each caption in the dialog data's m_Strings. 39-44 and 51 are the preview
    /// captions that InitDialog reads by number, so no id takes them.
    /// </summary>
    public static class DlgIds
    {
        public const int IDS_Tab_DimLine           = 0;
        public const int IDS_Tab_Text              = 1;
        public const int IDS_Tab_DimRepresentation = 2;
        public const int IDS_Tab_DimPosition       = 3;
        public const int IDS_Grp_RepDimType        = 4;
        public const int IDS_Grp_DimLine           = 5;
        public const int IDS_Grp_ExtLine           = 6;
        public const int IDS_Grp_Symbol            = 7;
        public const int IDS_Grp_DimText           = 8;
        public const int IDS_Grp_Standart          = 9;
        public const int IDS_Lbl_RepDimType        = 10;
        public const int IDS_Lbl_DimLineType       = 11;
        public const int IDS_Lbl_DimLineOffset     = 12;
        public const int IDS_Lbl_UniformSymbol     = 13;
        public const int IDS_Lbl_SymbolSize        = 14;
        public const int IDS_Lbl_TextFont          = 15;
        public const int IDS_Lbl_MinTextHeight     = 16;
        public const int IDS_Lbl_TextOffset        = 17;
        public const int IDS_Lbl_AdditionalText    = 18;
        public const int IDS_Lbl_DimXText          = 19;
        public const int IDS_Lbl_DimYText          = 20;
        public const int IDS_Lbl_DimText           = 21;
        public const int IDS_Lbl_Spot              = 22;
        public const int IDS_Lbl_DimTextUnit       = 23;
        public const int IDS_Lbl_RoundOff          = 24;
        public const int IDS_Lbl_Fractions         = 25;
        public const int IDS_Lbl_Decimals          = 26;
        public const int IDS_Lbl_Exponent          = 27;
        public const int IDS_Lbl_PositiveSign      = 28;
        public const int IDS_Lbl_ExtendNull        = 29;
        public const int IDS_Lbl_TrailingText      = 30;
        public const int IDS_Lbl_DimRotation       = 31;
        public const int IDS_Lbl_DimFlip           = 32;
        public const int IDS_Lbl_DimLayout0        = 33;
        public const int IDS_Lbl_DimLayout1        = 34;
        public const int IDS_Lbl_DimPointOffsetX   = 35;
        public const int IDS_Lbl_DimPointOffsetY   = 36;
        public const int IDS_Lbl_DimPointOffsetZ   = 37;
        public const int IDS_Lbl_Layer             = 38;
        /// <summary>
        /// The jump from 38 to 45 steps over the preview numbers, so a new id must not take 39 to
        /// 44 or 51.
        /// </summary>
        public const int IDS_Lbl_Color             = 45;
        public const int IDS_Lbl_PenNr             = 46;
        public const int IDS_Lbl_Stroke            = 47;
        /// <summary>
        /// The highest id is 48, so a caption list needs at least 49 entries to hold every id; the
        /// sample builds 52 so that it also reaches preview 51.
        /// </summary>
        public const int IDS_Lbl_Surface           = 48;
    }
}
