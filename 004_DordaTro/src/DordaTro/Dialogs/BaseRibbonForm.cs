/*
 * Gives ribbon forms the same load-time opacity and icon as BaseForm by reading its shared static
 * settings.
 */
namespace DordaTro.Dialogs
{
    using System;
    using DordaTro.Common;
    using DevExpress.XtraBars.Ribbon;

    public class BaseRibbonForm:DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Dividing by 100.0 turns the percentage into the 0..1 fraction that Opacity expects.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            //Make form semitransparent
            Opacity = Utils.ValueInRange(BaseForm.DialogOpacity, 20, 100) / 100.0;

            if (!(BaseForm.ApplicationIcon == null))
                Icon = BaseForm.ApplicationIcon;

            base.OnLoad(e);
        }
    }
}
