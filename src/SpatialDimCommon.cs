using System;

namespace SpatialDimWpfDlg
{
  /// <summary>
  /// Definition of dimension line type
  /// </summary>
  enum eDimLineType
  {
    /// <summary>
    /// Hide
    /// </summary>
    dimLineHIDE = 0,

    /// <summary>
    /// Standard
    /// </summary>
    dimLineSTANDARD = 1,

    /// <summary>
    /// With radius
    /// </summary>
    dimLineRAD = 2,

    /// <summary>
    /// With radius and arc length
    /// </summary>
    dimLineRADLEN = 3,

    /// <summary>
    /// Diameter
    /// </summary>
    dimLineDIAM = 4,

    /// <summary>
    /// Arch lenth
    /// </summary>
    dimLineARC = 5,

    /// <summary>
    /// 90 deg with start and end node
    /// </summary>
    dimLine90N = 6,

    /// <summary>
    /// 60 deg with start and end node
    /// </summary>
    dimLine60N = 7,

    /// <summary>
    /// 45 deg with start and end node
    /// </summary>
    dimLine45N = 8,

    /// <summary>
    /// 30 deg with start and end node
    /// </summary>
    dimLine30N = 9,

    /// <summary>
    /// 0 deg without nodes
    /// </summary>
    dimLine00 = 10,

    /// <summary>
    /// 30 deg without nodes
    /// </summary>
    dimLine30 = 11,

    /// <summary>
    /// 45 deg without nodes
    /// </summary>
    dimLine45 = 12,

    /// <summary>
    /// 60 deg without nodes
    /// </summary>
    dimLine60 = 13,

    /// <summary>
    /// 90 deg without nodes
    /// </summary>
    dimLine90 = 14,
  };

  /// <summary>
  /// Definition of dimension types, combinable as flags
  /// </summary>
  public enum eDimType
  {
    /// <summary>
    /// Each basic type is one bit: LIN 1, ELV 2, ANG 4, SLP 8, RAD 16, PNT 32, TXT 64. The combined
    /// members are bitwise ORs of these, so test them with (value &amp; bit) != 0, not with
    /// equality.
    /// </summary>
    typeLIN                = 1,
    /// <summary>
    /// ELV is bit 1 (value 2). New basic types must take the next free power of two, 128, so
    /// existing combinations stay valid.
    /// </summary>
    typeELV                = 2,
    /// <summary>
    /// 3 = LIN 1 | ELV 2.
    /// </summary>
    typeLINELV             = 3,
    typeANG                = 4,
    /// <summary>
    /// 7 = LIN 1 | ELV 2 | ANG 4.
    /// </summary>
    typeLINELVANG          = 7,
    typeSLP                = 8,
    /// <summary>
    /// 15 = LIN | ELV | ANG | SLP, that is 1 + 2 + 4 + 8.
    /// </summary>
    typeLINELVANGSLP       = 15,
    typeRAD                = 16,
    /// <summary>
    /// 19 = LIN 1 | ELV 2 | RAD 16, without ANG and SLP.
    /// </summary>
    typeLINELVRAD          = 19,
    typeLINELVANGRAD       = 23,
    /// <summary>
    /// 31 = the five lowest bits, everything except PNT and TXT.
    /// </summary>
    typeLINELVANGSLPRAD    = 31,
    typePNT                = 32,
    /// <summary>
    /// Each ...PNT value is its partner without PNT plus 32, e.g. 33 = LIN 1 + PNT 32.
    /// </summary>
    typeLINPNT             = 33,
    typeELVPNT             = 34,
    typeLINELVPNT          = 35,
    typeANGPNT             = 36,
    /// <summary>
    /// 39 = LINELVANG 7 + PNT 32.
    /// </summary>
    typeLINELVANGPNT       = 39,
    typeLINELVANGSLPPNT    = 47,
    /// <summary>
    /// 51 = LINELVRAD 19 + PNT 32.
    /// </summary>
    typeLINELVRADPNT       = 51,
    /// <summary>
    /// 63 = all bits except TXT 64.
    /// </summary>
    typeLINELVANGSLPRADPNT = 63,
    typeTXT                = 64,
    /// <summary>
    /// 79 = LINELVANGSLP 15 + TXT 64.
    /// </summary>
    typeLINELVANGSLPTXT    = 79,
    /// <summary>
    /// 95 = 31 + 64, everything except PNT.
    /// </summary>
    typeLINELVANGSLPRADTXT = 95,
    /// <summary>
    /// 96 = PNT 32 + TXT 64.
    /// </summary>
    typePNTTXT             = 96,
    /// <summary>
    /// 99 = LIN 1 + ELV 2 + PNT 32 + TXT 64.
    /// </summary>
    typeLINELVPNTTXT       = 99,
    /// <summary>
    /// 127 = all seven bits set. A value above 127 matches no named combination.
    /// </summary>
    typeALL                = 127,
  };

  /// <summary>
  /// Definition of extension line type
  /// </summary>
  enum eExtLineType
  {
    /// <summary>
    /// Hidden
    /// </summary>
    extLineHIDE = 0,

    /// <summary>
    /// Centered offset
    /// </summary>
    extLineOFFSET = 1,

    /// <summary>
    /// Perpendicular
    /// </summary>
    extLineEXTPERP = 2,

    /// <summary>
    /// Along dimension axis
    /// </summary>
    extLineEXTDIR = 3,

    /// <summary>
    /// Along surface
    /// </summary>
    extLineLENGTH = 4,

    /// <summary>
    /// On body center
    /// </summary>
    extLineCENTER = 5,
  };

  /// <summary>
  /// definition of stroke types, colors and PEn numbers
  /// </summary>
  enum eRepType
  {
    /// <summary>
    /// Stroke
    /// </summary>
    repSTROKE = 0,

    /// <summary>
    /// Color
    /// </summary>
    repCOLOR = 1,

    /// <summary>
    /// PEN
    /// </summary>
    repPEN = 2,
  };

  /// <summary>
  /// Definintion of unit types
  /// </summary>
  enum eUnitType
  {
    /// <summary>
    /// MM
    /// </summary>
    unitMM = 0,

    /// <summary>
    /// CM
    /// </summary>
    unitCM = 1,

    /// <summary>
    /// DM
    /// </summary>
    unitDM = 2,

    /// <summary>
    /// M
    /// </summary>
    unitM = 3,

    /// <summary>
    /// M2
    /// </summary>
    unitMCM = 4,

    /// <summary>
    /// M3
    /// </summary>
    unitZLIN = 5,

    /// <summary>
    /// INCH
    /// </summary>
    unitINCH = 6,

    /// <summary>
    /// DEG
    /// </summary>
    unitDEG = 7,

    /// <summary>
    /// GON
    /// </summary>
    unitGON = 8,

    /// <summary>
    /// RAD
    /// </summary>
    unitRAD = 9,

    /// <summary>
    /// PERCENT
    /// </summary>
    unitPERC = 10,

    /// <summary>
    /// Fraction
    /// </summary>
    unitFRAC = 11,
  };

  /// <summary>
  /// Type of Dialog
  /// </summary>
  enum eDlgType
  {
    /// <summary>
    /// Create
    /// </summary>
    dlgCREATE = 1,

    /// <summary>
    /// Modify
    /// </summary>
    dlgMODI = 2,

    /// <summary>
    /// Translate
    /// </summary>
    dlgTRNS = 4,
  };

  /// <summary>
  /// Definition of element type
  /// </summary>
  enum eElemType
  {
    /// <summary>
    /// Position point element
    /// </summary>
    elemPOS = 1,

    /// <summary>
    /// Dimension line element
    /// </summary>
    elemDIMLINE = 2,

    /// <summary>
    /// Extension line element
    /// </summary>
    elemEXTLINE = 4,

    /// <summary>
    /// Symbol element
    /// </summary>
    elemSYMBOL = 8,

    /// <summary>
    /// Text element
    /// </summary>
    elemTEXT = 16,

    /// <summary>
    /// Number element
    /// </summary>
    elemNUMBER = 32,
  };

  /// <summary>
  /// Defines the dimension image names used as texture image
  /// </summary>
  public enum eImgType
  {
    /// <summary>
    /// Undefined type
    /// </summary>
    imgEMPTY = 0,

    /// <summary>
    /// Off symbol
    /// </summary>
    imgOFF = 1,

    /// <summary>
    /// Slash symbol
    /// </summary>
    imgSYM_SLSH = 2,

    /// <summary>
    /// Circle symbol
    /// </summary>
    imgSYM_CRCL = 3,

    /// <summary>
    /// Arrow 45 deg symbol
    /// </summary>
    imgSYM_ARRW45 = 4,

    /// <summary>
    /// Arrow 30 deg symbol
    /// </summary>
    imgSYM_ARRW30 = 5,

    /// <summary>
    /// Arrow 15 deg symbol
    /// </summary>
    imgSYM_ARRW15 = 6,

    /// <summary>
    /// Arrow 7 deg symbol
    /// </summary>
    imgSYM_ARRW7 = 7,

    /// <summary>
    /// Elevation top symbol
    /// </summary>
    imgSYM_ELVT = 8,

    /// <summary>
    /// Elevation bottom symbol
    /// </summary>
    imgSYM_ELVB = 9,

    /// <summary>
    /// Standard dimension line
    /// </summary>
    imgDIM_STND = 10,

    /// <summary>
    /// Length of dimension line
    /// </summary>
    imgDIM_LNGT = 11,

    /// <summary>
    /// Centered offset
    /// </summary>
    imgEXT_OFFS = 12,

    /// <summary>
    /// Extension line perpendicular
    /// </summary>
    imgEXT_PERP = 13,

    /// <summary>
    /// Extension line direction of dimension axis
    /// </summary>
    imgEXT_DAXS = 14,

    /// <summary>
    /// Length of extension line
    /// </summary>
    imgEXT_LNGT = 15,

    /// <summary>
    /// Center extension line
    /// </summary>
    imgEXT_CNTR = 16,

    /// <summary>
    /// Show repres. by line
    /// </summary>
    imgREP_LINE = 17,

    /// <summary>
    /// Show repres. by face
    /// </summary>
    imgREP_FACE = 18,

    /// <summary>
    /// Show repres. by cube
    /// </summary>
    imgREP_CUBE = 19,

    /// <summary>
    /// Position text at top
    /// </summary>
    imgDIM_TOP = 20,

    /// <summary>
    /// Position text at bottom
    /// </summary>
    imgDIM_BOT = 21,

    /// <summary>
    /// Position text at right
    /// </summary>
    imgDIM_RGT = 22,

    /// <summary>
    /// Position text right top
    /// </summary>
    imgDIM_RTP = 23,

    /// <summary>
    /// Position text right bottom
    /// </summary>
    imgDIM_RBT = 24,

    /// <summary>
    /// Dimension line with radius
    /// </summary>
    imgDIM_RAD = 25,

    /// <summary>
    /// Dimension line with radius and arch length
    /// </summary>
    imgDIM_RADLEN = 26,

    /// <summary>
    /// Dimension with diameter
    /// </summary>
    imgDIM_DIAM = 27,

    /// <summary>
    /// Dimension with arch length
    /// </summary>
    imgDIM_ARC = 28,

    /// <summary>
    /// Elevation symbol with distance to point
    /// </summary>
    imgSYM_ELVTW = 29,

    /// <summary>
    /// Elevation symbol with distance to point
    /// </summary>
    imgSYM_ELVBW = 30,
  };
}
