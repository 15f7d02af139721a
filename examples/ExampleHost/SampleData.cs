// Stands in for the CAD host: the dialog data it would read from the document and the element.

using System;
using System.Collections.Generic;
using SpatialDimWpfDlg;

namespace ExampleHost
{
    /// <summary>
    /// Each call builds new objects, so Element and OtherElement never share an instance, and a
    /// change the host makes to one result cannot show up in another.
    /// </summary>
    public static class SampleData
    {
        /// <summary>
        /// The data of the element being edited. Type bits (eDimType) decide which entries the
        /// palette offers for the dimension kind; ids are eDimLineType, eExtLineType and
        /// eUnitType numbers, icons eImgType numbers.
        /// </summary>
        public static SpatialDimDialogDataManaged Element(int dimType)
        {
            // The default constructor already creates the nested dimension and mask objects and
            // empty lists, so the code below fills those in place; only m_DimPos and m_DimPosMask
            // get new objects.
            SpatialDimDialogDataManaged data = new SpatialDimDialogDataManaged();

            // Mask 127 is 1+2+4+8+16+32+64, every eDimType bit, so "Lines" fits each kind; 31
            // stops at bit 16, and 9 is only 1 and 8. m_nRepDimType = 0 below picks "Lines" and so
            // fits any dimType.
            data.m_RepDimTypes.Add(Type(0, 127, (int)eImgType.imgREP_LINE, "Lines"));
            data.m_RepDimTypes.Add(Type(1, 31,  (int)eImgType.imgREP_FACE, "Faces"));
            data.m_RepDimTypes.Add(Type(2, 9,   (int)eImgType.imgREP_CUBE, "Cube"));

            // 111 is 127 minus 16, so "Standard" lacks only bit 16. Ids 2 to 4 carry just 16, and
            // 20 is 4 plus 16.
            data.m_DimLineTypes.Add(Type(0, 127, (int)eImgType.imgOFF,        "Hidden"));
            data.m_DimLineTypes.Add(Type(1, 111, (int)eImgType.imgDIM_STND,   "Standard"));
            data.m_DimLineTypes.Add(Type(2, 16,  (int)eImgType.imgDIM_RAD,    "Radius"));
            data.m_DimLineTypes.Add(Type(3, 16,  (int)eImgType.imgDIM_RADLEN, "Radius and arc length"));
            data.m_DimLineTypes.Add(Type(4, 16,  (int)eImgType.imgDIM_DIAM,   "Diameter"));
            data.m_DimLineTypes.Add(Type(5, 20,  (int)eImgType.imgDIM_ARC,    "Arc length"));

            // 15 is bits 1 to 8 and 9 is 1 plus 8, so for kinds 16, 32 and 64 only "Hidden" has a
            // matching bit; m_nExtLineType below uses the same 15 test.
            data.m_ExtLineTypes.Add(Type(0, 127, (int)eImgType.imgOFF,      "Hidden"));
            data.m_ExtLineTypes.Add(Type(1, 15,  (int)eImgType.imgEXT_OFFS, "Centred offset"));
            data.m_ExtLineTypes.Add(Type(2, 15,  (int)eImgType.imgEXT_PERP, "Perpendicular"));
            data.m_ExtLineTypes.Add(Type(3, 9,   (int)eImgType.imgEXT_DAXS, "Along the axis"));
            data.m_ExtLineTypes.Add(Type(4, 15,  (int)eImgType.imgEXT_LNGT, "Along the surface"));
            data.m_ExtLineTypes.Add(Type(5, 1,   (int)eImgType.imgEXT_CNTR, "On the body centre"));

            // The ids equal the list positions 0 to 5, which lets the m_Symbol choice below index
            // m_Symbols directly. 95 is 127 minus 32, and 34 is 2 plus 32.
            data.m_Symbols.Add(Symbol(0, 127, (int)eImgType.imgOFF,        "None"));
            data.m_Symbols.Add(Symbol(1, 31,  (int)eImgType.imgSYM_SLSH,   "Slash"));
            data.m_Symbols.Add(Symbol(2, 31,  (int)eImgType.imgSYM_CRCL,   "Circle"));
            data.m_Symbols.Add(Symbol(3, 95,  (int)eImgType.imgSYM_ARRW30, "Arrow 30°"));
            data.m_Symbols.Add(Symbol(4, 34,  (int)eImgType.imgSYM_ELVT,   "Elevation, top"));
            data.m_Symbols.Add(Symbol(5, 34,  (int)eImgType.imgSYM_ELVB,   "Elevation, bottom"));

            // The ids skip 2, 4 and 5, so an id is not a list position: "m" sits at index 2 with
            // id 3. m_nUnitType below holds ids, and 7, "degree", sits at index 4. 123 is 127
            // minus 4, and 12 is 4 plus 8.
            data.m_UnitTypes.Add(Unit(0,  123, "mm"));
            data.m_UnitTypes.Add(Unit(1,  123, "cm"));
            data.m_UnitTypes.Add(Unit(3,  123, "m"));
            data.m_UnitTypes.Add(Unit(6,  123, "inch"));
            data.m_UnitTypes.Add(Unit(7,  12,  "degree"));
            data.m_UnitTypes.Add(Unit(8,  12,  "gon"));
            data.m_UnitTypes.Add(Unit(9,  12,  "radian"));
            data.m_UnitTypes.Add(Unit(10, 8,   "percent"));
            data.m_UnitTypes.Add(Unit(11, 1,   "fraction"));

            // Both text fonts used here, "Arial" in Element and "Courier New" in OtherElement, are
            // entries of this list.
            data.m_Fonts.AddRange(new[] { "Arial", "Courier New", "Times New Roman" });

            // The ids 3701 to 3703 are the values that the m_nLayer fields of the five parts below
            // refer to.
            data.m_Layers.Add(new LayerDataManaged() { m_nID = 3701, m_nState = 0, m_sShortName = "DIM",  m_nColor = 1, m_nPen = 1, m_nStroke = 1 });
            data.m_Layers.Add(new LayerDataManaged() { m_nID = 3702, m_nState = 1, m_sShortName = "TEXT", m_nColor = 4, m_nPen = 2, m_nStroke = 1 });
            data.m_Layers.Add(new LayerDataManaged() { m_nID = 3703, m_nState = 3, m_sShortName = "AUX",  m_nColor = 6, m_nPen = 1, m_nStroke = 2 });

            // Strings() returns 52 slots, some left null, and AddRange appends them all in order,
            // so each DlgIds value stays a valid index.
            data.m_Strings.AddRange(Strings());

            // m_bFlipVertical is true while its mask flag is false, so the sample has one position
            // value that is set but not marked as edited.
            data.m_DimPos = new DimPosManaged() { m_dDistance = 500.0, m_dRotation = 0.0, m_bFlipHorizontal = false, m_bFlipVertical = true };
            data.m_DimPosMask = new DimPosMaskManaged() { m_bPositionMask = true, m_bRotationMask = true, m_bFlipHorizontalMask = true, m_bFlipVerticalMask = false };

            // An exact comparison, so a dimType with several bits set, such as 5, does not count
            // as an angle; the angle defaults below apply only to typeANG itself.
            bool bAngle = dimType == (int)eDimType.typeANG;
            DimDataManaged dim = data.m_DimData;
            dim.m_nType           = dimType;
            dim.m_nRepDimType     = 0;
            // Only typeRAD itself gets id 2, whose entry carries mask 16; every other value gets
            // id 1, "Standard".
            dim.m_nDimLineType    = dimType == (int)eDimType.typeRAD ? 2 : 1;
            dim.m_dDimLineOffset  = 5.0;
            // Any of bits 1 to 8 gives id 2, "Perpendicular", and otherwise id 0, "Hidden". For
            // example, 8 & 15 = 8 gives 2, while 32 & 15 = 0 gives 0.
            dim.m_nExtLineType    = (dimType & 15) != 0 ? 2 : 0;
            dim.m_dExtLineOffset  = 10.0;
            dim.m_bOffsetXEnabled = true;
            dim.m_bOffsetYEnabled = false;
            dim.m_bOffsetZEnabled = true;
            dim.m_dOffsetX        = 0.5;
            dim.m_dOffsetY        = 1.0;
            dim.m_dOffsetZ        = 1.5;
            dim.m_bUniformSymbol  = true;
            // Picks by list position. Any bit of 34 (2 or 32) selects index 4, "Elevation, top",
            // before the typeTXT test is reached. typeTXT alone selects 3, "Arrow 30°", and every
            // other value selects 1, "Slash". For dimType 2, 2 & 34 = 2, which gives index 4.
            dim.m_Symbol          = new SymbolDataManaged(data.m_Symbols[(dimType & 34) != 0 ? 4 : dimType == (int)eDimType.typeTXT ? 3 : 1]);
            dim.m_dSymbolSize     = 3.0;
            dim.m_sTextFont       = "Arial";
            dim.m_dTextHeight     = 2.5;
            dim.m_dTextOffset     = 1.0;
            dim.m_sAdditionalText = "approx.";
            dim.m_bDimText        = true;
            dim.m_sLeadingText    = "";
            dim.m_bDimXText       = true;
            dim.m_sLeadingXText   = "x=";
            dim.m_bDimYText       = false;
            dim.m_sLeadingYText   = "y=";
            // 7 is the unit id of "degree"; 0 is "mm".
            dim.m_nUnitType       = bAngle ? 7 : 0;
            // For an angle, the round off is half a degree expressed in radians, 0.5 × π / 180 ≈
            // 0.00873; other kinds round to 1.0.
            dim.m_dRoundOff       = bAngle ? 0.5 * Math.PI / 180 : 1.0;
            dim.m_nFractions      = 2;
            dim.m_nDecimals       = 1;
            dim.m_bExponent       = false;
            dim.m_bPositiveSign   = true;
            dim.m_bExtendNull     = false;
            // No trailing unit text for an angle; other kinds get "mm", which matches unit id 0.
            dim.m_sTrailingText   = bAngle ? "" : "mm";
            dim.m_bUniformRep     = false;
            // A colour, pen or line type of -2 is taken from layer 3701. The extension line and
            // text parts mix -2 with fixed values, so the sample has both cases within one part.
            dim.m_StdRep          = new RepDataManaged() { m_nLayer = 3701, m_nColor = -2, m_nPen = -2, m_nStroke = -2, m_sSurface = "" };
            dim.m_DimLineRep      = new RepDataManaged() { m_nLayer = 3701, m_nColor = 1, m_nPen = 2, m_nStroke = 1, m_sSurface = "Materials\\Stone/Granite grey" };
            dim.m_ExtLineRep      = new RepDataManaged() { m_nLayer = 3703, m_nColor = -2, m_nPen = 1, m_nStroke = 2, m_sSurface = "" };
            dim.m_SymbolRep       = new RepDataManaged() { m_nLayer = 3701, m_nColor = 3, m_nPen = 1, m_nStroke = 1, m_sSurface = "" };
            dim.m_TextRep         = new RepDataManaged() { m_nLayer = 3702, m_nColor = 4, m_nPen = -2, m_nStroke = 1, m_sSurface = "Materials/Wood\\Oak" };

            // mask refers to the object already inside data, so the assignments below change
            // data.m_DimDataMask itself. Among the plain flags, only m_bOffsetZMask and
            // m_bAdditionalTextMask stay false.
            DimDataMaskManaged mask = data.m_DimDataMask;
            mask.m_bRepDimTypeMask     = true;
            mask.m_bDimLineTypeMask    = true;
            mask.m_bDimLineOffsetMask  = true;
            mask.m_bExtLineTypeMask    = true;
            mask.m_bExtLineOffsetMask  = true;
            mask.m_bOffsetXMask        = true;
            mask.m_bOffsetYMask        = true;
            mask.m_bOffsetZMask        = false;
            mask.m_bUniformSymbolMask  = true;
            mask.m_bSymbolMask         = true;
            mask.m_bSymbolSizeMask     = true;
            mask.m_bTextFontMask       = true;
            mask.m_bTextHeightMask     = true;
            mask.m_bTextOffsetMask     = true;
            mask.m_bAdditionalTextMask = false;
            mask.m_bDimTextMask        = true;
            mask.m_bDimXTextMask       = true;
            mask.m_bDimYTextMask       = true;
            mask.m_bUnitTypeMask       = true;
            mask.m_bRoundOffMask       = true;
            mask.m_bFractionsMask      = true;
            mask.m_bDecimalsMask       = true;
            mask.m_bExponentMask       = true;
            mask.m_bPositiveSignMask   = true;
            mask.m_bExtendNullMask     = true;
            mask.m_bTrailingTextMask   = true;
            mask.m_bUniformRepMask     = true;
            // Each AllMasks call returns a new object. If the five parts shared one instance,
            // clearing the text surface flag below would clear it for all five.
            mask.m_StdRep              = AllMasks();
            mask.m_DimLineRep          = AllMasks();
            mask.m_ExtLineRep          = AllMasks();
            mask.m_SymbolRep           = AllMasks();
            mask.m_TextRep             = AllMasks();
            mask.m_TextRep.m_bSurfaceMask = false;

            return data;
        }

        /// <summary>
        /// A second element of the same kind, whose values "adopt" takes over.
        /// </summary>
        public static SpatialDimDialogDataManaged OtherElement(int dimType)
        {
            // Starts from a complete, freshly built Element and changes only some values, so the
            // lists, captions and masks of both results match.
            SpatialDimDialogDataManaged data = Element(dimType);
            DimDataManaged dim = data.m_DimData;

            data.m_DimPos.m_dDistance = 750.0;
            // Id 0, "Hidden", replaces the 2 that Element gives kinds with bits 1 to 8; for other
            // kinds it was 0 already.
            dim.m_nExtLineType        = 0;
            dim.m_dSymbolSize         = 4.5;
            dim.m_sTextFont           = "Courier New";
            dim.m_dTextHeight         = 3.5;
            dim.m_sAdditionalText     = "";
            dim.m_nDecimals           = 0;
            dim.m_bUniformRep         = true;
            // The standard part is replaced by a new object as a whole rather than changed field
            // by field.
            dim.m_StdRep              = new RepDataManaged() { m_nLayer = 3702, m_nColor = 7, m_nPen = 3, m_nStroke = 1, m_sSurface = "Materials\\Glass/Clear" };

            return data;
        }

        /// <summary>
        /// Type, Symbol and Unit each build one combo entry; type is an eDimType bit mask and can
        /// name several kinds at once.
        /// </summary>
        private static TypeDataManaged Type(int id, int type, int icon, string name)
        {
            return new TypeDataManaged() { m_nID = id, m_nType = type, m_nIcon = icon, m_sName = name };
        }

        private static SymbolDataManaged Symbol(int id, int type, int icon, string name)
        {
            return new SymbolDataManaged() { m_nID = id, m_nType = type, m_nIcon = icon, m_sName = name };
        }

        private static UnitDataManaged Unit(int id, int type, string name)
        {
            return new UnitDataManaged() { m_nID = id, m_nType = type, m_sName = name };
        }

        /// <summary>
        /// Sets every flag true, so the layer, colour, pen, line type and surface of a part all
        /// count as edited.
        /// </summary>
        private static RepDataMaskManaged AllMasks()
        {
            return new RepDataMaskManaged() { m_bLayerMask = true, m_bColorMask = true, m_bPenMask = true, m_bStrokeMask = true, m_bSurfaceMask = true };
        }

        /// <summary>
        /// The captions, at their DlgIds index, and the preview captions at 39-44 and 51.
        /// </summary>
        private static string[] Strings()
        {
            // 52 is the highest preview index, 51, plus one. DlgIds takes 0 to 38 and 45 to 48,
            // and the previews take 39 to 44 and 51, so slots 49 and 50 stay null.
            string[] s = new string[52];

            s[DlgIds.IDS_Tab_DimLine]           = "Lines";
            s[DlgIds.IDS_Tab_Text]              = "Text";
            s[DlgIds.IDS_Tab_DimRepresentation] = "Representation";
            s[DlgIds.IDS_Tab_DimPosition]       = "Position";
            s[DlgIds.IDS_Grp_RepDimType]        = "Representation type";
            s[DlgIds.IDS_Grp_DimLine]           = "Dimension line";
            s[DlgIds.IDS_Grp_ExtLine]           = "Extension line";
            s[DlgIds.IDS_Grp_Symbol]            = "Symbol";
            s[DlgIds.IDS_Grp_DimText]           = "Number format";
            s[DlgIds.IDS_Grp_Standart]          = "Standard";
            s[DlgIds.IDS_Lbl_RepDimType]        = "Shown as";
            s[DlgIds.IDS_Lbl_DimLineType]       = "Type";
            s[DlgIds.IDS_Lbl_DimLineOffset]     = "Line offset";
            s[DlgIds.IDS_Lbl_UniformSymbol]     = "Uniform";
            s[DlgIds.IDS_Lbl_SymbolSize]        = "Size";
            s[DlgIds.IDS_Lbl_TextFont]          = "Font";
            s[DlgIds.IDS_Lbl_MinTextHeight]     = "Text height";
            s[DlgIds.IDS_Lbl_TextOffset]        = "Text offset";
            s[DlgIds.IDS_Lbl_AdditionalText]    = "Additional text";
            s[DlgIds.IDS_Lbl_DimXText]          = "X value";
            s[DlgIds.IDS_Lbl_DimYText]          = "Y value";
            s[DlgIds.IDS_Lbl_DimText]           = "Dimension value";
            s[DlgIds.IDS_Lbl_Spot]              = "Spot value";
            s[DlgIds.IDS_Lbl_DimTextUnit]       = "Unit";
            s[DlgIds.IDS_Lbl_RoundOff]          = "Round off";
            s[DlgIds.IDS_Lbl_Fractions]         = "Fractions";
            s[DlgIds.IDS_Lbl_Decimals]          = "Decimals";
            s[DlgIds.IDS_Lbl_Exponent]          = "Exponent";
            s[DlgIds.IDS_Lbl_PositiveSign]      = "Plus sign";
            s[DlgIds.IDS_Lbl_ExtendNull]        = "Leading zero";
            s[DlgIds.IDS_Lbl_TrailingText]      = "Trailing text";
            s[DlgIds.IDS_Lbl_DimRotation]       = "Rotation";
            s[DlgIds.IDS_Lbl_DimFlip]           = "Flip";
            s[DlgIds.IDS_Lbl_DimLayout0]        = "Horizontal";
            s[DlgIds.IDS_Lbl_DimLayout1]        = "Vertical";
            s[DlgIds.IDS_Lbl_DimPointOffsetX]   = "Offset X";
            s[DlgIds.IDS_Lbl_DimPointOffsetY]   = "Offset Y";
            s[DlgIds.IDS_Lbl_DimPointOffsetZ]   = "Offset Z";
            s[DlgIds.IDS_Lbl_Layer]             = "Layer";
            s[DlgIds.IDS_Lbl_Color]             = "Colour";
            s[DlgIds.IDS_Lbl_PenNr]             = "Pen";
            s[DlgIds.IDS_Lbl_Stroke]            = "Line type";
            s[DlgIds.IDS_Lbl_Surface]           = "Surface";

            // Set by number, since DlgIds names none of these indexes.
            s[39] = "Linear dimension";
            s[40] = "Elevation dimension";
            s[41] = "Angle dimension";
            s[42] = "Slope dimension";
            s[43] = "Radius dimension";
            s[44] = "Spot dimension";
            s[51] = "Text dimension";

            return s;
        }
    }
}
