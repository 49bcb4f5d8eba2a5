using System;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraReports;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors;
using DordaTro.Common;
using DordaTro.Plugins.Base;
using System.IO;

namespace DordaTro.Plugins.Report.Forms
{
	/// <summary>
	/// Hosts an XRDesignPanel that shows a project's report layout; only InitializeProjectFile does
	/// any work, the other ITaskHolder members are empty.
	/// </summary>
	public class ReportCompileControl : XtraUserControl, ITaskHolder
	{
		private ReportTemplate _report;
		private readonly object _reportLock = new object();

		/// <summary> Required designer variable.    </summary>
		private IContainer components = null;
		private DevExpress.XtraReports.UserDesigner.XRDesignPanel ReportDesigner;

		public ReportCompileControl()
		{
			InitializeComponent();
		}

		#region ITaskHolder Members

		/// <summary>
		/// (Geerbt von ITaskHolder) 
		/// </summary>
		/// <param name="file">
		/// (Geerbt von ITaskHolder) 
		/// </param>
		void ITaskHolder.InitializeProjectFile(ProjectFile file)
		{
			String reportPath = null;
			XtraReport report = null;

			reportPath = file.GetFullPath();
			report = new DevExpress.XtraReports.UI.XtraReport();

			// Any failure (missing file, unreadable layout) is swallowed, leaving the designer as
			// it was before the call.
			try
			{
				using (WaitCursor waitCursor = new WaitCursor())
				{
					lock (_reportLock)
					{
						// FileMode.Open throws if the file does not exist, which lands in the
						// empty catch.
						using (FileStream s = new FileStream(reportPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
						{
							ReportUtils.LoadReport(report, s);
							// The report is opened while the stream is still open, inside the
							// lock.
							ReportDesigner.OpenReport(report);
						}
					}

					// Disabling keeps the layout read-only; it runs only when loading succeeded.
					ReportDesigner.Enabled = false;
				}
			}
			catch (Exception)
			{
				;
			}
		}
		/// <summary>
		/// (Geerbt von ITaskHolder) 
		/// </summary>
		/// <param name="task">
		/// (Geerbt von ITaskHolder) 
		/// </param>
		void ITaskHolder.ActivateTask(Task task)
		{
			;
		}
		/// <summary>
		/// (Geerbt von ITaskHolder) 
		/// </summary>
		void ITaskHolder.ClearTask()
		{
			;
		}
		#endregion
		
		/// <summary>	Clean up any resources being used.	</summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>	Required method for Designer support - do not modify	the contents of this method with the code editor.	</summary>
		private void InitializeComponent()
		{
			this.ReportDesigner = new XRDesignPanel();
			((System.ComponentModel.ISupportInitialize)(this.ReportDesigner)).BeginInit();
			this.SuspendLayout();
			// 
			// ReportDesigner
			// 
			this.ReportDesigner.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ReportDesigner.Enabled = false;
			this.ReportDesigner.Location = new System.Drawing.Point(0, 0);
			this.ReportDesigner.Name = "ReportDesigner";
			this.ReportDesigner.Padding = new System.Windows.Forms.Padding(1);
			this.ReportDesigner.Size = new System.Drawing.Size(587, 409);
			this.ReportDesigner.TabIndex = 0;
			// 
			// ReportCompileControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ReportDesigner);
			this.Name = "ReportCompileControl";
			this.Size = new System.Drawing.Size(587, 409);
			((System.ComponentModel.ISupportInitialize)(this.ReportDesigner)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
