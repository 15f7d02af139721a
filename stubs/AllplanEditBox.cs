// Stand-in for the CAD host's control library: the edit box that reads and writes numbers.

using System;
using System.Globalization;
using System.Windows.Controls;
using System.Windows.Input;

namespace AllplanWpfControls
{
    /// <summary>
    /// A TextBox whose text holds a number or a string in the current culture.
    /// </summary>
    public class AllplanEditBox : TextBox
    {
        public class EditFinishEventArgs : EventArgs
        {
        }

        /// <summary>
        /// Raised when the user ends an edit with Return.
        /// </summary>
        public event EventHandler<EditFinishEventArgs> EditationHasFinishedEvent;

        public void SetDoubleValue(double value)
        {
            Text = value.ToString(CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Text that is no number reads as 0.
        /// </summary>
        public double GetDoubleValue()
        {
            double value;
            return double.TryParse(Text, NumberStyles.Float, CultureInfo.CurrentCulture, out value) ? value : 0.0;
        }

        public void SetIntValue(int value)
        {
            Text = value.ToString(CultureInfo.CurrentCulture);
        }

        public int GetIntValue()
        {
            int value;
            return int.TryParse(Text, NumberStyles.Integer, CultureInfo.CurrentCulture, out value) ? value : 0;
        }

        public void SetStringValue(string value)
        {
            Text = value;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            if (e.Key == Key.Return && EditationHasFinishedEvent != null)
                EditationHasFinishedEvent(this, new EditFinishEventArgs());
        }
    }
}
