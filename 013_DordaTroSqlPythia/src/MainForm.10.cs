using System.Xml.Serialization;
using System.Windows.Forms.Design;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.Skins;
using DevExpress.XtraBars;
using DevExpress.XtraLayout.Utils;
using DordaTro.Common;
using DordaTro.DataStorage;
using DordaTro.SqlScript;
using DordaTro.SqlScript.UI;
using DordaTro.Plugins.Base;
using DordaTro.Plugins.Base.Forms;
using DordaTro.Plugins.Base.Forms.Controls;
using DordaTro.Plugins.Grid;
using DordaTro.Plugins.Grid.Forms;
using DordaTro.Plugins.SqlEditor;
using DordaTro.Plugins.SqlEditor.Controls;
using DordaTro.Plugins.SqlEditor.Forms;
using DordaTro.Synchro;

namespace DordaTro.SqlPythia
{
	public partial class MainForm : DevExpress.XtraBars.Ribbon.RibbonForm, IFrameContainer
	{
	}
}
