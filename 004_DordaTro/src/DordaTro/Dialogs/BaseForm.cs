namespace DordaTro.Dialogs
{
    using System;
    using System.Drawing;
    using DordaTro.Common;
    using DevExpress.XtraBars.Docking;
    using DevExpress.XtraEditors;

    public class BaseForm : DevExpress.XtraEditors.XtraForm
    {
        //Common variables

        public static int DialogOpacity = 90;               //Dialog opacity used when (re)loading. Unit: 0..100% , 100 = no opacity.
        /// <summary>
        /// Null leaves each form's own icon unchanged.
        /// </summary>
        public static Icon ApplicationIcon;                 //Icon used for this project
        public static DockManager MainDockManager;          //Docking manager referenc

        /// <summary>
        /// Opacity is set before base.OnLoad so Load handlers already see it; dividing by 100.0
        /// avoids integer division, so the default 90 becomes 0.9.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            //Make form semitransparent
            Opacity = Utils.ValueInRange(DialogOpacity, 20, 100) / 100.0;

            if (!(ApplicationIcon == null))
                Icon = ApplicationIcon;

            base.OnLoad(e);
        }
    }
}
