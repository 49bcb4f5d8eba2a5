/*
 * An info box with a numeric input; Value, MinimumValue and MaximumValue pass straight through to
 * it.
 */
using System;
using System.Windows.Forms;

namespace DordaTro.Dialogs.InfoBoxDialogs
{
    /// <summary>Info box with a number input kept between MinimumValue and MaximumValue.</summary>
    public class SpinEditInfoBox : InfoBoxDialog
    {
        /// <summary>
        /// Shows two decimal places and starts with the full decimal range, so no limit applies
        /// until MinimumValue or MaximumValue is set.
        /// </summary>
        private readonly NumericUpDown editor = new NumericUpDown { DecimalPlaces = 2, Minimum = decimal.MinValue, Maximum = decimal.MaxValue };

        public SpinEditInfoBox()
        {
            SetEditor(editor, editor.PreferredHeight);
        }

        public decimal Value
        {
            get { return editor.Value; }
            set { editor.Value = value; }
        }

        public decimal MinimumValue
        {
            get { return editor.Minimum; }
            set { editor.Minimum = value; }
        }

        public decimal MaximumValue
        {
            get { return editor.Maximum; }
            set { editor.Maximum = value; }
        }
    }
}
