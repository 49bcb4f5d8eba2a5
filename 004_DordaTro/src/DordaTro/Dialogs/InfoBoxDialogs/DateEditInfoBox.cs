/*
 * An info box with a date picker. Its limits are clamped to the range the picker accepts before
 * they are set.
 */
using System;
using System.Windows.Forms;

namespace DordaTro.Dialogs.InfoBoxDialogs
{
    /// <summary>Info box with a date input kept between MinimumValue and MaximumValue.</summary>
    public class DateEditInfoBox : InfoBoxDialog
    {
        private readonly DateTimePicker editor = new DateTimePicker();

        public DateEditInfoBox()
        {
            SetEditor(editor, editor.PreferredHeight);
        }

        public DateTime Value
        {
            get { return editor.Value; }
            set { editor.Value = value; }
        }

        public DateTime MinimumValue
        {
            get { return editor.MinDate; }
            // For example, DateTime.MinValue becomes DateTimePicker.MinimumDateTime instead of a
            // value the picker rejects.
            set { editor.MinDate = value < DateTimePicker.MinimumDateTime ? DateTimePicker.MinimumDateTime : value; }
        }

        public DateTime MaximumValue
        {
            get { return editor.MaxDate; }
            // Clamped the same way at the top: a date past DateTimePicker.MaximumDateTime becomes
            // that maximum.
            set { editor.MaxDate = value > DateTimePicker.MaximumDateTime ? DateTimePicker.MaximumDateTime : value; }
        }
    }
}
