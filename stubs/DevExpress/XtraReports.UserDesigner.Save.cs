// Stand-in for more of DevExpress.XtraReports.UserDesigner (DevExpress WinForms suite): the design
// panel's report state, and saving and closing its report. Saving writes the report's XML layout to
// FileName, asking for a .repx file first when the panel has none.
using System.Windows.Forms;

namespace DevExpress.XtraReports.UserDesigner
{
    public partial class XRDesignPanel
    {
        public XRDesignPanel() { ReportStateChanged += delegate(object sender, ReportStateEventArgs e) { ReportState = e.ReportState; }; }

        public ReportState ReportState { get; private set; }

        public void SaveReport()
        {
            if (Report == null) return;
            if (string.IsNullOrEmpty(FileName))
            {
                using (SaveFileDialog dialog = new SaveFileDialog { Filter = "Report files (*.repx)|*.repx", DefaultExt = ".repx" })
                {
                    if (dialog.ShowDialog(FindForm()) != DialogResult.OK) return;
                    FileName = dialog.FileName;
                }
            }
            Report.SaveLayoutToXml(FileName);
            OnReportStateChanged(ReportState.Saved);
        }

        public void CloseReport()
        {
            Report = null;
            OnReportStateChanged(ReportState.None);
        }

        void OnReportStateChanged(ReportState state)
        {
            if (ReportStateChanged != null) ReportStateChanged(this, new ReportStateEventArgs(state));
        }
    }
}
