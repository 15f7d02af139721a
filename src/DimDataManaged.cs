/*
 * Holds the dimension's values as public fields. DimDataManaged carries the lines, offsets,
 * symbol, text and number format, plus five RepDataManaged objects for the graphic attributes of
 * its standard, dimension line, extension line, symbol and text parts. Field initializers give
 * every reference field an object or an empty string. Each copy constructor builds new nested
 * objects, so a copy and its source share no RepDataManaged or SymbolDataManaged instance.
 */
namespace SpatialDimWpfDlg
{
    /// <summary>
    /// Graphic attributes of one part of the dimension. A colour, pen or line type of -2 is taken
    /// from the layer; an empty surface is no surface.
    /// </summary>
    public class RepDataManaged
    {
        /// <summary>
        /// The sample data puts the m_nID of one of its m_Layers entries here, such as 3701.
        /// </summary>
        public int m_nLayer;
        public int m_nColor;
        public int m_nPen;
        public int m_nStroke;
        /// <summary>
        /// Starts as "", so a new part has no surface and never a null string.
        /// </summary>
        public string m_sSurface = "";

        public RepDataManaged()
        {
        }

        /// <summary>
        /// Copies field by field. The surface string is shared, but strings are immutable, so a
        /// later edit of either object does not reach the other. A null src throws
        /// NullReferenceException.
        /// </summary>
        public RepDataManaged(RepDataManaged src)
        {
            m_nLayer   = src.m_nLayer;
            m_nColor   = src.m_nColor;
            m_nPen     = src.m_nPen;
            m_nStroke  = src.m_nStroke;
            m_sSurface = src.m_sSurface;
        }
    }

    /// <summary>
    /// The values of the dimension: lines, symbol, text, number format and representation.
    /// </summary>
    public class DimDataManaged
    {
        public int m_nType;
        public int m_nRepDimType;

        public int m_nDimLineType;
        public double m_dDimLineOffset;
        public int m_nExtLineType;
        public double m_dExtLineOffset;

        public bool m_bOffsetXEnabled;
        public bool m_bOffsetYEnabled;
        public bool m_bOffsetZEnabled;
        public double m_dOffsetX;
        public double m_dOffsetY;
        public double m_dOffsetZ;

        public bool m_bUniformSymbol;
        /// <summary>
        /// Initialized, like the five parts below, so a newly built DimDataManaged never has a null
        /// symbol or part.
        /// </summary>
        public SymbolDataManaged m_Symbol = new SymbolDataManaged();
        public double m_dSymbolSize;

        public string m_sTextFont = "";
        public double m_dTextHeight;
        public double m_dTextOffset;
        public string m_sAdditionalText = "";
        public bool m_bDimText;
        public string m_sLeadingText = "";
        public bool m_bDimXText;
        public string m_sLeadingXText = "";
        public bool m_bDimYText;
        public string m_sLeadingYText = "";

        public int m_nUnitType;
        public double m_dRoundOff;
        public int m_nFractions;
        public int m_nDecimals;
        public bool m_bExponent;
        public bool m_bPositiveSign;
        public bool m_bExtendNull;
        public string m_sTrailingText = "";

        public bool m_bUniformRep;
        public RepDataManaged m_StdRep = new RepDataManaged();
        public RepDataManaged m_DimLineRep = new RepDataManaged();
        public RepDataManaged m_ExtLineRep = new RepDataManaged();
        public RepDataManaged m_SymbolRep = new RepDataManaged();
        public RepDataManaged m_TextRep = new RepDataManaged();

        public DimDataManaged()
        {
        }

        /// <summary>
        /// Builds a new SymbolDataManaged and five new RepDataManaged from src's instead of taking
        /// its references, so setting, for example, the copy's text layer leaves src unchanged.
        /// </summary>
        public DimDataManaged(DimDataManaged src)
        {
            m_nType           = src.m_nType;
            m_nRepDimType     = src.m_nRepDimType;

            m_nDimLineType    = src.m_nDimLineType;
            m_dDimLineOffset  = src.m_dDimLineOffset;
            m_nExtLineType    = src.m_nExtLineType;
            m_dExtLineOffset  = src.m_dExtLineOffset;

            m_bOffsetXEnabled = src.m_bOffsetXEnabled;
            m_bOffsetYEnabled = src.m_bOffsetYEnabled;
            m_bOffsetZEnabled = src.m_bOffsetZEnabled;
            m_dOffsetX        = src.m_dOffsetX;
            m_dOffsetY        = src.m_dOffsetY;
            m_dOffsetZ        = src.m_dOffsetZ;

            m_bUniformSymbol  = src.m_bUniformSymbol;
            m_Symbol          = new SymbolDataManaged(src.m_Symbol);
            m_dSymbolSize     = src.m_dSymbolSize;

            m_sTextFont       = src.m_sTextFont;
            m_dTextHeight     = src.m_dTextHeight;
            m_dTextOffset     = src.m_dTextOffset;
            m_sAdditionalText = src.m_sAdditionalText;
            m_bDimText        = src.m_bDimText;
            m_sLeadingText    = src.m_sLeadingText;
            m_bDimXText       = src.m_bDimXText;
            m_sLeadingXText   = src.m_sLeadingXText;
            m_bDimYText       = src.m_bDimYText;
            m_sLeadingYText   = src.m_sLeadingYText;

            m_nUnitType       = src.m_nUnitType;
            m_dRoundOff       = src.m_dRoundOff;
            m_nFractions      = src.m_nFractions;
            m_nDecimals       = src.m_nDecimals;
            m_bExponent       = src.m_bExponent;
            m_bPositiveSign   = src.m_bPositiveSign;
            m_bExtendNull     = src.m_bExtendNull;
            m_sTrailingText   = src.m_sTrailingText;

            m_bUniformRep     = src.m_bUniformRep;
            m_StdRep          = new RepDataManaged(src.m_StdRep);
            m_DimLineRep      = new RepDataManaged(src.m_DimLineRep);
            m_ExtLineRep      = new RepDataManaged(src.m_ExtLineRep);
            m_SymbolRep       = new RepDataManaged(src.m_SymbolRep);
            m_TextRep         = new RepDataManaged(src.m_TextRep);
        }
    }
}
