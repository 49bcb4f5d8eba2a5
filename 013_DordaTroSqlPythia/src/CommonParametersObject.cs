using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraTab;
using DordaTro.Common;
using DordaTro.DataStorage;
using DordaTro.Plugins.Base;

namespace DordaTro.SqlPythia
{
    /// <summary>
    /// The program's own settings (the "Common" group of the parameters file): the look of the
    /// main window, the banks the explorers open with and the window's last state and bounds.
    /// </summary>
    public class CommonParametersObject : ParametersObject
    {
        public override string Name
        {
            get { return "Common"; }
        }

        [Category("Appearance"), DisplayName("Skin")]
        [XmlStorageProperty]
        public string SkinName { get; set; }

        [Category("Appearance"), DisplayName("Ribbon style")]
        [XmlStorageProperty]
        public RibbonControlStyle RibbonStyle { get; set; }

        [Category("Appearance"), DisplayName("Tab close buttons")]
        [XmlStorageProperty]
        public ClosePageButtonShowMode TabCloseButtonMode { get; set; }

        [Browsable(false)]
        [XmlStorageProperty]
        public string DefaultDataSourceBank { get; set; }

        [Browsable(false)]
        [XmlStorageProperty]
        public string DefaultSnippetBank { get; set; }

        [Browsable(false)]
        [XmlStorageProperty]
        public FormWindowState WindowState { get; set; }

        /// <summary>"left;top;right;bottom" of the main window.</summary>
        [Browsable(false)]
        [XmlStorageProperty]
        public string WindowBounds { get; set; }

        public override void Clear()
        {
            SkinName = null;
            RibbonStyle = RibbonControlStyle.Default;
            TabCloseButtonMode = ClosePageButtonShowMode.Default;
            DefaultDataSourceBank = null;
            DefaultSnippetBank = null;
            WindowState = FormWindowState.Normal;
            WindowBounds = null;
        }

        public override void ApplyParameters()
        {
            if (!string.IsNullOrEmpty(SkinName))
                UserLookAndFeel.Default.SetSkinStyle(SkinName);

            Parameters.RibbonStyle = (int)RibbonStyle;
            Parameters.ClosePageButtonShowMode = (int)TabCloseButtonMode;

            MainForm form = Program.MainForm;
            if (form != null)
            {
                form.RibbonStyle = RibbonStyle;
                form.TabCloseButtonMode = TabCloseButtonMode;
            }
        }
    }
}
