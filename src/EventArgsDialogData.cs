/*
 * Defines event argument classes and an attribute that marks their public fields for native host
 * handlers. Three classes carry a single bool, int or double value. EventArgsDialogData carries a
 * type number plus dialog data. Each marked field gets an order number, counting from 1 within its
 * class.
 */
using System;

namespace SpatialDimWpfDlg
{
    /// <summary>
    /// Marks a field that native host handlers read; the number gives the field's order.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class VisibleToNativeHandlersAttribute : Attribute
    {
        public VisibleToNativeHandlersAttribute(int order)
        {
            Order = order;
        }

        /// <summary>
        /// Set only by the constructor, so an applied attribute's order cannot change afterwards.
        /// </summary>
        public int Order { get; private set; }
    }

    public class SimpleBoolArgs : EventArgs
    {
        [VisibleToNativeHandlers(1)]
        public bool Value;
    }

    public class SimpleIntArgs   : EventArgs
    {
        [VisibleToNativeHandlers(1)]
        public int Value;
    }

    public class SimpleDoubleArgs : EventArgs
    {
        [VisibleToNativeHandlers(1)]
        public double Value;
    }

    public class EventArgsDialogData : EventArgs
    {
        [VisibleToNativeHandlers(1)]
        public int Type;

        /// <summary>
        /// Order 2 places this field after Type in the sequence that native handlers read.
        /// </summary>
        [VisibleToNativeHandlers(2)]
        public SpatialDimDialogDataManaged DialogData;
    }

}
