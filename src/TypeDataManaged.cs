namespace SpatialDimWpfDlg
{
    /// <summary>
    /// One entry of a type list the host offers: the id stored in the dimension data, the type
    /// bits of the dimension kinds it fits, its icon and its name.
    /// </summary>
    public class TypeDataManaged
    {
        public int m_nID;
        public int m_nType;
        public int m_nIcon;
        public string m_sName = "";

        public TypeDataManaged()
        {
        }

        public TypeDataManaged(TypeDataManaged src)
        {
            m_nID   = src.m_nID;
            m_nType = src.m_nType;
            m_nIcon = src.m_nIcon;
            m_sName = src.m_sName;
        }
    }

    /// <summary>
    /// One symbol the host offers.
    /// </summary>
    public class SymbolDataManaged : TypeDataManaged
    {
        public SymbolDataManaged()
        {
        }

        public SymbolDataManaged(SymbolDataManaged src) : base(src)
        {
        }
    }

    /// <summary>
    /// One unit the host offers; its id is an eUnitType number.
    /// </summary>
    public class UnitDataManaged : TypeDataManaged
    {
        public UnitDataManaged()
        {
        }

        public UnitDataManaged(UnitDataManaged src) : base(src)
        {
        }
    }

    /// <summary>
    /// One layer of the document: its state picks the icon, and its colour, pen and line type
    /// are shown when an attribute is taken from the layer.
    /// </summary>
    public class LayerDataManaged
    {
        public int m_nID;
        public int m_nState;
        public string m_sShortName = "";
        public int m_nColor;
        public int m_nPen;
        public int m_nStroke;

        public LayerDataManaged()
        {
        }

        public LayerDataManaged(LayerDataManaged src)
        {
            m_nID        = src.m_nID;
            m_nState     = src.m_nState;
            m_sShortName = src.m_sShortName;
            m_nColor     = src.m_nColor;
            m_nPen       = src.m_nPen;
            m_nStroke    = src.m_nStroke;
        }
    }
}
