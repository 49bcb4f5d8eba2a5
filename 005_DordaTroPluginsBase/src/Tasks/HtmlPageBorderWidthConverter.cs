using System;
using System.ComponentModel;
using DevExpress.XtraPrinting;
namespace DordaTro.Plugins.Base.Tasks {
    /// <summary>
    /// Converts an <see cref="Int32"/> value to or from a string.
    /// </summary>
    public class HtmlPageBorderWidthConverter : Int32Converter {
        /// <summary>
        /// Returns whether the specified value with the specified type can be converted 
        /// from another type.
        /// </summary>
        /// <param name="context">An <see cref="ITypeDescriptorContext"/> which provides a context.</param>
        /// <param name="sourceType">A <see cref="Type"/> specifying the current Type.</param>
        /// <returns>true if this Type can be converted from the specified sourceType to the Type specified 
        /// by this converter; otherwise, false.</returns>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) {
            // Without a context there is no task instance to check, so only plain string
            // conversion is offered.
            if (context == null)
                return sourceType == typeof(string);
            // In single-file HTML export, conversion is refused, which locks the border width
            // field in the settings grid.
            if (this.GetOptionsDisableValue(context))
                return false;
            if (sourceType != typeof(string))
                return base.CanConvertFrom(context, sourceType);
            return true;
        }
        /// <summary>
        /// Returns whether the page border width property must be converted to an empty string.
        /// </summary>
        /// <param name="context">An <see cref="ITypeDescriptorContext"/> that specifies the context.</param>
        /// <returns>true if the page border width property must be converted to an empty string; 
        /// otherwise, false.</returns>
        protected virtual bool GetOptionsDisableValue(ITypeDescriptorContext context) {
            ExportToHtmlTask instance = context.Instance as ExportToHtmlTask;
            // Only an HTML export task in single-file mode disables the field; a null or other
            // instance leaves it editable.
            if (instance == null || instance.ExportMode != HtmlExportMode.SingleFile)
                return false;
            return true;
        }
    }
}
