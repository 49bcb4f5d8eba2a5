/*
 * Describes the report item type for the plugin host. It supplies the type's identity, file
 * extension, dialog filter, icons and editor, and it writes blank or edited report layouts as XML.
 * During task execution, BeginExecute loads the saved layout from the item's file into the _Report
 * field, binds it to a view of the context's dataset and builds the document. EndExecute disposes
 * it, so _Report holds a built report only between those two calls.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;

using System.Drawing;
using System.Data;
using System.Reflection;

using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Parameters;

using DordaTro.Plugins.Base;
using DordaTro.Plugins.Base.Forms;

using DordaTro.Plugins.Report.Forms;
using DordaTro.Plugins.Report.Tasks;

using DordaTro.Common;

namespace DordaTro.Plugins.Report
{
    public class ReportTemplate : ItemDataTemplate
    {
        public const string TemplateName = "Report";
                
        /// <summary>
        /// Holds two filter pairs separated by the bar. The first pair limits the dialog to the
        /// report extension, and the second shows all files.
        /// </summary>
        public const string PythiaReportFilter = "Pythia Report files (*.pythiareport)|*.pythiareport" +
                                                 "|All files (*.*)|*.*";        

        public const string PythiaReportExtension = "pythiareport";

        public static readonly ReportTemplate DefaultTemplate = new ReportTemplate();

        #region Properties
        /// <summary>
        /// Internal so other code in this assembly can reach the built report. It is null outside
        /// an execution, is set by BeginExecute and is cleared by CleanupExecute.
        /// </summary>
        internal XtraReport _Report; 

        public override Guid ID
        {
            // Parses the same fixed string on every get, so callers always see one constant
            // identifier.
            get { return Guid.Parse("{8784E773-07B3-43a6-91D9-05E742367E5C}"); }
        }

        public override string Name
        {
            get { return TemplateName; }
        }

        public override string Description
        {
            get { return "SQL Pythia Report"; }
        }

        public override string Extension
        {
            get { return PythiaReportExtension; }
        }

        public override string FileDialogFilter
        {
            get { return PythiaReportFilter; }
        }

        public override string NewFileName
        {
            get { return TemplateName; }
        }

        #endregion

        public override BaseFrame CreateEditor()
        {
            return new ReportHost();
        }        

        /// <summary>
        /// Only sizes 16, 32 and 48 have embedded icons. Any other size, such as 24, falls through
        /// to null.
        /// </summary>
        protected override Image LoadImage(int ImageSize)
        {
            switch (ImageSize)
            {
                case 16:
                    return Utils.GetEmbeddedResourceImage(Assembly.GetExecutingAssembly(), "Images.spread_sheet_16.png");
                case 32:
                    return Utils.GetEmbeddedResourceImage(Assembly.GetExecutingAssembly(), "Images.spread_sheet_32.png");
                case 48:
                    return Utils.GetEmbeddedResourceImage(Assembly.GetExecutingAssembly(), "Images.spread_sheet_48.png");
            }
            return null;
        }

        /// <summary>
        /// Writes the layout of an empty report to the caller's stream, then disposes the temporary
        /// report.
        /// </summary>
        public override void CreateNewFile(Stream stream)
        {
            using (XtraReport report = new XtraReport())
            {
                report.SaveLayoutToXml(stream);
                return;
            }
        }

        /// <summary>
        /// Creates the target directory if needed and removes an existing file before writing the
        /// layout to that path.
        /// </summary>
        public void SaveReportToFile(XtraReport report, string filePath)
        {
            string dir = Path.GetDirectoryName(filePath);
            Utils.ForceDirectories(dir);
            if (System.IO.File.Exists(filePath))
            {
                System.IO.File.Delete(filePath);
            }
            report.SaveLayoutToXml(filePath);
        }

        private void CleanupExecute()
        {
            if (_Report != null)
            {
                _Report.Dispose();
            }
            _Report = null;
        }

        public override void BeginExecute(TaskExecutionContext context)
        {
            string path;

            // Runs first, so a report from an earlier run that never reached EndExecute is
            // disposed, even when this call then returns early.
            CleanupExecute();

            // With no context or dataset, this returns without error and leaves _Report null.
            if (context == null || context.DataSet == null)
                return;

            if (File == null)
            {
                throw new Exception("File does not exist.");
            }

            path = File.GetFullPath();
            if (string.IsNullOrEmpty(path) || (!System.IO.File.Exists(path)))
            {
                throw new FileNotFoundException("Report file is not found.");
            }

            _Report = new XtraReport();

            lock (this)
            {
                // Stops the report from prompting for parameter values while it runs.
                _Report.RequestParameters = false;

                // FileShare.ReadWrite allows the file to be opened even while another handle has
                // it open for writing.
                using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {                    
                    ReportUtils.LoadReport(_Report, fs);
                }
            }

            DataView dv = CreateDataView(context.DataSet);
            _Report.DataSource = new DataViewWrapper(dv);

            ReportUtils.UpdateReportAfterLoad(_Report);
            // Builds the pages now, so the document is complete when BeginExecute returns.
            _Report.CreateDocument();
        }

        public override void EndExecute(TaskExecutionContext context)
        {
            CleanupExecute();
        }

        /// <summary>
        /// Builds a new list of ten export descriptors on each call.
        /// </summary>
        public override IList<TaskDescriptor> ListTaskDescriptors()
        {
            List<TaskDescriptor> Result = new List<TaskDescriptor>();
            Result.Add(new ReportExportHtmlTaskDescriptor());            
            Result.Add(new ReportExportMhtTaskDescriptor());
            Result.Add(new ReportExportTextTaskDescriptor());
            Result.Add(new ReportExportRtfTaskDescriptor());
            Result.Add(new ReportExportPdfTaskDescriptor());
            Result.Add(new ReportExportExcelTaskDescriptor());            
            Result.Add(new ReportExportExcelXTaskDescriptor());
            Result.Add(new ReportExportCsvTaskDescriptor());
            Result.Add(new ReportExportImageTaskDescriptor());
            Result.Add(new ReportExportXpsTaskDescriptor());
            return Result;
        }

        /// <summary>
        /// Returns null because this type provides no result control.
        /// </summary>
        public override Control CreateExecuteResultControl()
        {
            return null;
        }        
    }
}
