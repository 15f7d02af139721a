using System.Collections.Generic;
using System.Linq;

namespace SpatialDimWpfDlg
{
    /// <summary>
    /// All the host hands to the palette and gets back: the values and masks of the dimension,
    /// the lists the combos offer, and the captions. m_nFunction names the request that an
    /// event carries (eDlgFunction).
    /// </summary>
    public class SpatialDimDialogDataManaged
    {
        public int m_nFunction;

        public DimPosManaged m_DimPos = new DimPosManaged();
        public DimPosMaskManaged m_DimPosMask = new DimPosMaskManaged();
        public DimDataManaged m_DimData = new DimDataManaged();
        public DimDataMaskManaged m_DimDataMask = new DimDataMaskManaged();

        public List<TypeDataManaged> m_RepDimTypes = new List<TypeDataManaged>();
        public List<TypeDataManaged> m_DimLineTypes = new List<TypeDataManaged>();
        public List<TypeDataManaged> m_ExtLineTypes = new List<TypeDataManaged>();
        public List<UnitDataManaged> m_UnitTypes = new List<UnitDataManaged>();
        public List<SymbolDataManaged> m_Symbols = new List<SymbolDataManaged>();
        public List<LayerDataManaged> m_Layers = new List<LayerDataManaged>();
        public List<string> m_Fonts = new List<string>();

        /// <summary>
        /// The captions, indexed by DlgIds and by the preview numbers 39-44 and 51.
        /// </summary>
        public List<string> m_Strings = new List<string>();

        public SpatialDimDialogDataManaged()
        {
        }

        /// <summary>
        /// Copies every part, so that edits of the copy never reach src.
        /// </summary>
        public SpatialDimDialogDataManaged(SpatialDimDialogDataManaged src)
        {
            m_nFunction    = src.m_nFunction;

            m_DimPos       = new DimPosManaged(src.m_DimPos);
            m_DimPosMask   = new DimPosMaskManaged(src.m_DimPosMask);
            m_DimData      = new DimDataManaged(src.m_DimData);
            m_DimDataMask  = new DimDataMaskManaged(src.m_DimDataMask);

            m_RepDimTypes  = src.m_RepDimTypes.Select(t => new TypeDataManaged(t)).ToList();
            m_DimLineTypes = src.m_DimLineTypes.Select(t => new TypeDataManaged(t)).ToList();
            m_ExtLineTypes = src.m_ExtLineTypes.Select(t => new TypeDataManaged(t)).ToList();
            m_UnitTypes    = src.m_UnitTypes.Select(u => new UnitDataManaged(u)).ToList();
            m_Symbols      = src.m_Symbols.Select(s => new SymbolDataManaged(s)).ToList();
            m_Layers       = src.m_Layers.Select(l => new LayerDataManaged(l)).ToList();
            m_Fonts        = new List<string>(src.m_Fonts);
            m_Strings      = new List<string>(src.m_Strings);
        }
    }
}
