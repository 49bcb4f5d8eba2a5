/*
 * Lets the user pick a print preview template from a folder of ".previewx" files and returns it
 * loaded as a PrintPreviewTemplate, or null if the dialog is cancelled. GetPrintPreviewTemplate
 * shows a TemplatesForm and wires its add, remove and edit events to handlers. These write a bare
 * PrintPreview XML file, delete the file, or open a preview of sample content whose settings are
 * saved back on OK. Both picking and editing load through the same XmlStorage path, which falls
 * back to a default template.
 */
using System;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.Odbc;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

using DordaTro.DataStorage;
using DordaTro.Common;
using DevExpress.XtraPrinting;

namespace DordaTro.Dialogs
{
	public static class PrintPreviewUtils
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static PrintPreviewTemplate GetPrintPreviewTemplate(IWin32Window owner, string templateRootFolder)
		{
			string templateDirectory;

			// Templates live in a "PrintPreview" subfolder of the given root, not in the root
			// itself.
			templateDirectory = Path.Combine(templateRootFolder, "PrintPreview");

			using (TemplatesForm form = new TemplatesForm(templateDirectory, ".previewx"))
			{
				// Creates the folder up front so the dialog can list it and new templates can be
				// written there.
				Utils.ForceDirectories(form.TemplateDirectory);

				// Attach event handlers.
				form.TemplateAdd += new EventHandler<TemplatesForm.TemplateEventArgs>(OnTemplateAdd);
				form.TemplateRemove += new EventHandler<TemplatesForm.TemplateEventArgs>(OnTemplateRemove);
				form.TemplateEdit += new EventHandler<TemplatesForm.TemplateEventArgs>(OnTemplateEdit);
				try
				{
					if (form.ShowDialog(owner) == DialogResult.OK)
						return LoadPrintPreviewTemplate(form.TemplateFullFileName);
					else
						return null;
				}
				finally
				{
					// Unsubscribing in finally removes the handlers even if the dialog or the load
					// throws; a new delegate matches because delegates compare by target and
					// method.
					form.TemplateAdd -= new EventHandler<TemplatesForm.TemplateEventArgs>(OnTemplateAdd);
					form.TemplateRemove -= new EventHandler<TemplatesForm.TemplateEventArgs>(OnTemplateRemove);
					form.TemplateEdit -= new EventHandler<TemplatesForm.TemplateEventArgs>(OnTemplateEdit);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void OnTemplateAdd(object sender, TemplatesForm.TemplateEventArgs e)
		{
			XmlDocument doc;
			doc = new XmlDocument();
			doc.AppendChild(doc.CreateElement("PrintPreview"));
			// A new template starts as a document with just an empty PrintPreview root element.
			doc.Save(e.FullFileName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void OnTemplateRemove(object sender, TemplatesForm.TemplateEventArgs e)
		{
			// The existence check means removing an already missing file is not an error.
			if (File.Exists(e.FullFileName))
				File.Delete(e.FullFileName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static PrintPreviewTemplate LoadPrintPreviewTemplate(string fileName)
		{
			PrintPreviewTemplate template = null;
			if (File.Exists(fileName))
			{
				XmlStorage<PrintPreviewTemplate> storage = new XmlStorage<PrintPreviewTemplate>(fileName);
				template = storage.LoadSingleObject();
			}

			// A missing file or a null result from storage both give a fresh default template, so
			// this method never returns null.
			if (template == null)
			{
				template = new PrintPreviewTemplate();
			}

			return template;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void SavePrintPreviewTemplate(PrintPreviewTemplate template, string fileName)
		{
			XmlStorage<PrintPreviewTemplate> storage = new XmlStorage<PrintPreviewTemplate>(fileName);
			storage.SaveSingleObject(template);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void OnTemplateEdit(object sender, TemplatesForm.TemplateEventArgs e)
		{
			WaitCursor waitCursor = null;
			try
			{
				waitCursor = new WaitCursor();
				PrintPreviewTemplate template = LoadPrintPreviewTemplate(e.FullFileName);

				using (PrintingSystem printingSystem = new PrintingSystem())
				{
					PrintPreviewForm form = new PrintPreviewForm();
					try
					{
						// The editor allows close-and-save but hides find and the template picker,
						// so editing cannot switch to another template.
						form.CanCloseAndSave = true;
						form.FindVisible = false;
						form.TemplateVisible = false;

						using (SampleContentLink link = new SampleContentLink(printingSystem))
						{
							// The link is added to the printing system before the form gets it, so
							// the sample page belongs to what the form previews.
							printingSystem.Links.Add(link);

							form.PrintingSystem = printingSystem;
							form.LoadTemplate(template);
							// The sample page is built only after the form has loaded the
							// template.
							link.CreateDocument(printingSystem);

							// The cursor is cleared before the modal dialog; setting it to null
							// keeps the outer finally from disposing it twice.
							waitCursor.Dispose();
							waitCursor = null;

							// Any result other than OK returns early and leaves the file
							// unchanged.
							if (form.ShowDialog(sender as IWin32Window) != DialogResult.OK)
								return;

							// The form writes its current settings into the same template object,
							// which is then saved over the file it came from.
							form.SaveTemplate(template);
							SavePrintPreviewTemplate(template, e.FullFileName);
						}// using
					}
					finally
					{
						if (form != null)
							form.Dispose();
					}// finally
				}// using
			}
			finally
			{
				if (waitCursor != null)
					waitCursor.Dispose();
			}
		}

		private class SampleContentLink : Link
		{
			public SampleContentLink(PrintingSystem ps)
				: base(ps)
			{
			}
			internal static readonly Rectangle SampleBounds = new Rectangle(0, 0, 150, 50);
			internal const string SampleText = "Sample content";

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void CreateDocument(PrintingSystem ps)
			{
				// With a null printing system nothing is set up or drawn.
				if (ps != null)
				{
					BrickGraphics graph = ps.Graph;
					graph.BackColor = Color.White;
					graph.BorderColor = Color.Black;
					graph.Font = graph.DefaultFont;
					// Near line alignment puts the text at the top of its box.
					graph.StringFormat = graph.StringFormat.ChangeLineAlignment(StringAlignment.Near);
					base.CreateDocument(ps);
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected override void CreateDetail(BrickGraphics graph)
			{
				// Draws one 150 by 50 box at the origin with no border, giving the preview
				// something to lay out.
				graph.DrawString(SampleText, Color.Black, SampleBounds, DevExpress.XtraPrinting.BorderSide.None);
			}
		}
	}
}
