using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraPrinting;
namespace DordaTro.Plugins.Base.Tasks {
    /// <summary>
    /// Converts the value of page border options to the corresponding string.
    /// </summary>
    public class HtmlPageBorderColorConverter : ColorConverter {
        /// <summary>
        /// Returns whether the specified value with the specified type can be converted 
        /// from another type.
        /// </summary>
        /// <param name="context">An <see cref="ITypeDescriptorContext"/> which provides a context.</param>
        /// <param name="sourceType">A <see cref="Type"/> specifying the current Type.</param>
        /// <returns>true if this type can be converted from the specified sourceType to the type specified 
        /// by this converter; otherwise, false.</returns>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) {
            // Without a context there is no task instance to check, so only plain string
            // conversion is offered.
            if (context == null)
                return sourceType == typeof(string);
            // When the HTML task exports to a single file, all conversion is refused, which leaves
            // the border color field read-only in the settings grid.
            if (this.GetOptionsDisableValue(context))
                return false;
            if (sourceType == typeof(string))
                return true;
            return base.CanConvertFrom(context, sourceType);
        }

        /// <summary>
        /// Returns whether the specified color must be converted to an empty string.
        /// </summary>
        /// <param name="context">An <see cref="ITypeDescriptorContext"/> that specifies the context.</param>
        /// <returns>true if the specified color must be converted to an empty string; 
        /// otherwise, false.</returns>
        protected virtual bool GetOptionsDisableValue(ITypeDescriptorContext context) {
            ExportToHtmlTask html = context.Instance as ExportToHtmlTask;
            // Any instance that is not an HTML export task never disables the field.
            if (html != null && html.ExportMode == HtmlExportMode.SingleFile )
                return true;
            else
                return false;
        }
    }
}
