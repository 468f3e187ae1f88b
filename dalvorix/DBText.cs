using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace dalvorix
{
    /// <summary>
    /// A text box bound by name to a MetaField. With Numeric set it holds a number between
    /// MinValue and MaxValue; an entry outside that range, or an empty entry where AllowEmpty is
    /// false, is refused when the box is left.
    /// </summary>
    public class DBText : TextBox
    {
        public bool AllowEmpty = true;
        public bool Numeric = false;
        public double MinValue = -9e+99;
        public double MaxValue = 9e+99;
        public string FormatString = "";

        public string AsString
        {
            get { return Text; }
            set { Text = value; }
        }

        /// <summary>
        /// Text that is not a number reads as 0. A value is written in the numeric format
        /// FormatString (e.g. "C"), or with MetaField.DoubleFormatString when that is empty.
        /// </summary>
        public double AsDouble
        {
            get
            {
                double d;
                if (double.TryParse(Text, NumberStyles.Any, CultureInfo.CurrentCulture, out d))
                    return d;
                return 0;
            }
            set
            {
                Text = FormatString.Length > 0 ? value.ToString(FormatString) : string.Format(MetaField.DoubleFormatString, value);
            }
        }

        public void SetFocus()
        {
            Focus();
            SelectAll();
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
            double d;
            bool ok = true;
            if (Text.Trim().Length == 0)
                ok = AllowEmpty;
            else if (Numeric)
                ok = double.TryParse(Text, NumberStyles.Any, CultureInfo.CurrentCulture, out d) && d >= MinValue && d <= MaxValue;
            e.Cancel = !ok;
            BackColor = ok ? SystemColors.Window : Color.MistyRose;
        }
    }
}
