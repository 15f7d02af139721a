/*
 * Holds the dimension's distance, rotation and two flips, and beside them a mask type with one
 * flag per value. Both classes have only value fields and copy constructors that copy each one.
 */
namespace SpatialDimWpfDlg
{
    /// <summary>
    /// Position of the dimension: distance, rotation and flips.
    /// </summary>
    public class DimPosManaged
    {
        public double m_dDistance;
        public double m_dRotation;
        public bool m_bFlipHorizontal;
        public bool m_bFlipVertical;

        public DimPosManaged()
        {
        }

        /// <summary>
        /// Only value fields, so the copy shares nothing with src; a null src throws
        /// NullReferenceException.
        /// </summary>
        public DimPosManaged(DimPosManaged src)
        {
            m_dDistance       = src.m_dDistance;
            m_dRotation       = src.m_dRotation;
            m_bFlipHorizontal = src.m_bFlipHorizontal;
            m_bFlipVertical   = src.m_bFlipVertical;
        }
    }

    /// <summary>
    /// Which position values are edited when several elements are edited at once.
    /// </summary>
    public class DimPosMaskManaged
    {
        public bool m_bPositionMask;
        public bool m_bRotationMask;
        public bool m_bFlipHorizontalMask;
        public bool m_bFlipVerticalMask;

        public DimPosMaskManaged()
        {
        }

        public DimPosMaskManaged(DimPosMaskManaged src)
        {
            m_bPositionMask       = src.m_bPositionMask;
            m_bRotationMask       = src.m_bRotationMask;
            m_bFlipHorizontalMask = src.m_bFlipHorizontalMask;
            m_bFlipVerticalMask   = src.m_bFlipVerticalMask;
        }
    }
}
