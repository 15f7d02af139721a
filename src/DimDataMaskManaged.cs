/*
 * Holds one bool flag per editable value, marking whether that value counts as edited when several
 * elements are edited together. DimDataMaskManaged covers the values of DimDataManaged and nests
 * one RepDataMaskManaged for each of the five graphic parts. It has no flag for m_nType, the three
 * offset-enabled switches or the leading texts. Every flag starts false, and the copy constructors
 * build new nested masks, so a copy shares no mask object with its source.
 */
namespace SpatialDimWpfDlg
{
    /// <summary>
    /// Which graphic attributes of one part are edited when several elements are edited at once.
    /// </summary>
    public class RepDataMaskManaged
    {
        /// <summary>
        /// Every bool starts false, so a new RepDataMaskManaged marks nothing as edited;
        /// SampleData.AllMasks sets all five.
        /// </summary>
        public bool m_bLayerMask;
        public bool m_bColorMask;
        public bool m_bPenMask;
        public bool m_bStrokeMask;
        public bool m_bSurfaceMask;

        public RepDataMaskManaged()
        {
        }

        /// <summary>
        /// Copies the five flags one by one; a null src throws NullReferenceException.
        /// </summary>
        public RepDataMaskManaged(RepDataMaskManaged src)
        {
            m_bLayerMask   = src.m_bLayerMask;
            m_bColorMask   = src.m_bColorMask;
            m_bPenMask     = src.m_bPenMask;
            m_bStrokeMask  = src.m_bStrokeMask;
            m_bSurfaceMask = src.m_bSurfaceMask;
        }
    }

    /// <summary>
    /// Which dimension values are edited when several elements are edited at once.
    /// </summary>
    public class DimDataMaskManaged
    {
        public bool m_bRepDimTypeMask;

        public bool m_bDimLineTypeMask;
        public bool m_bDimLineOffsetMask;
        public bool m_bExtLineTypeMask;
        public bool m_bExtLineOffsetMask;

        public bool m_bOffsetXMask;
        public bool m_bOffsetYMask;
        public bool m_bOffsetZMask;

        public bool m_bUniformSymbolMask;
        public bool m_bSymbolMask;
        public bool m_bSymbolSizeMask;

        public bool m_bTextFontMask;
        public bool m_bTextHeightMask;
        public bool m_bTextOffsetMask;
        public bool m_bAdditionalTextMask;
        public bool m_bDimTextMask;
        public bool m_bDimXTextMask;
        public bool m_bDimYTextMask;

        public bool m_bUnitTypeMask;
        public bool m_bRoundOffMask;
        public bool m_bFractionsMask;
        public bool m_bDecimalsMask;
        public bool m_bExponentMask;
        public bool m_bPositiveSignMask;
        public bool m_bExtendNullMask;
        public bool m_bTrailingTextMask;

        public bool m_bUniformRepMask;
        /// <summary>
        /// Each part gets its own mask object from the start, so setting one part's flag never
        /// touches another part's.
        /// </summary>
        public RepDataMaskManaged m_StdRep = new RepDataMaskManaged();
        public RepDataMaskManaged m_DimLineRep = new RepDataMaskManaged();
        public RepDataMaskManaged m_ExtLineRep = new RepDataMaskManaged();
        public RepDataMaskManaged m_SymbolRep = new RepDataMaskManaged();
        public RepDataMaskManaged m_TextRep = new RepDataMaskManaged();

        public DimDataMaskManaged()
        {
        }

        public DimDataMaskManaged(DimDataMaskManaged src)
        {
            m_bRepDimTypeMask     = src.m_bRepDimTypeMask;

            m_bDimLineTypeMask    = src.m_bDimLineTypeMask;
            m_bDimLineOffsetMask  = src.m_bDimLineOffsetMask;
            m_bExtLineTypeMask    = src.m_bExtLineTypeMask;
            m_bExtLineOffsetMask  = src.m_bExtLineOffsetMask;

            m_bOffsetXMask        = src.m_bOffsetXMask;
            m_bOffsetYMask        = src.m_bOffsetYMask;
            m_bOffsetZMask        = src.m_bOffsetZMask;

            m_bUniformSymbolMask  = src.m_bUniformSymbolMask;
            m_bSymbolMask         = src.m_bSymbolMask;
            m_bSymbolSizeMask     = src.m_bSymbolSizeMask;

            m_bTextFontMask       = src.m_bTextFontMask;
            m_bTextHeightMask     = src.m_bTextHeightMask;
            m_bTextOffsetMask     = src.m_bTextOffsetMask;
            m_bAdditionalTextMask = src.m_bAdditionalTextMask;
            m_bDimTextMask        = src.m_bDimTextMask;
            m_bDimXTextMask       = src.m_bDimXTextMask;
            m_bDimYTextMask       = src.m_bDimYTextMask;

            m_bUnitTypeMask       = src.m_bUnitTypeMask;
            m_bRoundOffMask       = src.m_bRoundOffMask;
            m_bFractionsMask      = src.m_bFractionsMask;
            m_bDecimalsMask       = src.m_bDecimalsMask;
            m_bExponentMask       = src.m_bExponentMask;
            m_bPositiveSignMask   = src.m_bPositiveSignMask;
            m_bExtendNullMask     = src.m_bExtendNullMask;
            m_bTrailingTextMask   = src.m_bTrailingTextMask;

            m_bUniformRepMask     = src.m_bUniformRepMask;
            // New objects per part; taking src's references instead would let a change to, say,
            // the copy's text surface flag reach src.
            m_StdRep              = new RepDataMaskManaged(src.m_StdRep);
            m_DimLineRep          = new RepDataMaskManaged(src.m_DimLineRep);
            m_ExtLineRep          = new RepDataMaskManaged(src.m_ExtLineRep);
            m_SymbolRep           = new RepDataMaskManaged(src.m_SymbolRep);
            m_TextRep             = new RepDataMaskManaged(src.m_TextRep);
        }
    }
}
