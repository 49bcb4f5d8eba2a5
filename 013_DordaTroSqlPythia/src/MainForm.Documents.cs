/*
 * Runs the main window's document and connection workflow: restoring saved window bounds, the
 * close sequence that persists settings and dock layout, and the menu handlers that gather
 * connection details and open SQL editor frames or file-based documents as MDI children.
 * Connection handlers build a Connection, open it, and only then pass it to OpenSqlEditor, so an
 * editor is given a connection only after it has opened once. Document titles come from file
 * names, with a shared counter supplying "Document N" names for untitled tabs. Several handlers
 * fix the provider to SQL Server CE and either open an editor or create a new database file.
 */
using System;
using System.IO;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;
using DordaTro.Plugins.Base;
using DordaTro.Plugins.Base.Forms;
using DordaTro.Plugins.SqlEditor.Forms;
using DordaTro.SqlPythia.Editors.Shared.DockControls;
using DordaTro.SqlPythia.Editors.Shared;
using DordaTro.Plugins;
using DordaTro.Common;
using DordaTro.Dialogs;
using DordaTro.Dialogs.InfoBoxDialogs;

namespace DordaTro.SqlPythia
{
	public partial class MainForm : DevExpress.XtraBars.Ribbon.RibbonForm, IFrameContainer
	{
		/// <summary>
		/// Expects "left;top;right;bottom" as four integers, where the last two are corner
		/// coordinates rather than a width and height. For example, "100;50;900;650" gives Location
		/// (100,50) and Size (800,600). Null, blank, wrong-count or unparsable input leaves the
		/// current bounds unchanged.
		/// </summary>
		private void RestoreWindowBounds(string value)
		{
			if (string.IsNullOrWhiteSpace(value))
				return;

			String[] items = Utils.SplitString(value, ';');
			if (items == null)
				return;

			if (items.Length != 4)
				return;

			try
			{
				int[] val = new int[4];

				if (!Int32.TryParse(items[0], out val[0]))
					return;

				if (!Int32.TryParse(items[1], out val[1]))
					return;

				if (!Int32.TryParse(items[2], out val[2]))
					return;

				if (!Int32.TryParse(items[3], out val[3]))
					return;

				// The left and top values must not lie before the virtual screen's origin, and
				// right and bottom must be strictly inside its far edges; otherwise the saved
				// bounds are ignored.
				if (val[0] < SystemInformation.VirtualScreen.Left)
					return;

				if (val[1] < SystemInformation.VirtualScreen.Top)
					return;

				if (val[2] >= SystemInformation.VirtualScreen.Right || val[3] >= SystemInformation.VirtualScreen.Bottom)
					return;

				this.Location = new Point(val[0], val[1]);
				this.Size = new Size(val[2] - val[0], val[3] - val[1]);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// With no solution loaded, loose frames are offered for saving first, and a null answer
		/// cancels the close. Otherwise TryCloseSolution decides. The MRU list, backup cleanup and
		/// settings are handled only once closing is certain.
		/// </summary>
		private void HandleFormClosing(object sender, FormClosingEventArgs e)
		{
			bool? answer = null;

			if (Solution.Current == null)
			{
				answer = PromptSaveUnsavedFrames();

				e.Cancel = !answer.HasValue;
				if (e.Cancel)
					return;
			}

			e.Cancel = !TryCloseSolution(false);
			if (e.Cancel)
				return;

			RebuildMruFiles();

			ClearBackupFiles();
			SaveSettings();
		}

		/// <summary>
		/// Save preferences
		/// </summary>
		private void SaveSettings()
		{
			try
			{
				// UpdateSettings fills the object first, and the explorer banks, window state and
				// bounds are then written over it. Preferences are saved before the dock layout,
				// so a layout failure cannot lose them.
				var pref = new CommonParametersObject();
				UpdateSettings(pref);

				pref.DefaultDataSourceBank = DordaTro.Dialogs.DockControls.DbExplorer.InitialBank;
				pref.DefaultSnippetBank = SnippetsExplorer.InitialBank;
				pref.WindowState = WindowState;
				pref.WindowBounds = WindowBoundsText;

				pref.Save();


				// The layout is written only when a layout file name is configured. Any exception
				// from either save is swallowed so the form can still close.
				var file = Parameters.LayoutFileName;
				if (!string.IsNullOrWhiteSpace(file))
				{
					try
					{
						dockManager.SaveLayoutToXml(file);
					}
					catch (Exception)
					{
					}
				}

			}
			catch (Exception)
			{
			}
		}

		private void HandleMenuCommand(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			ProcessSettings(this);
		}

		private void OnConnectionItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (e.Item.Tag == null)
				return;

			// Only menu items whose Tag holds a ConnectionFactory open a connection; items with
			// other tags do nothing.
			if (e.Item.Tag is ConnectionFactory)
			{
				var cf = (ConnectionFactory)e.Item.Tag;
				Connection db = cf.CreateConnection();

				db.ApplicationName = Program.Name;
				object conectiostringobject = db.DbConnectionString;
				bool busy = false;

				// The property browser edits conectiostringobject in place. Result 1 ends the loop
				// and connects, result 100 runs a test and shows the browser again, and any other
				// result returns without opening an editor.
				while (true)
				{
					int DialogResult = InfoBox.ShowPropertyBrowser(this, Program.Name,
						"Connection",
						"Enter connection properties",
						InfoBoxIcon.Question,
						InfoBoxButtons.OKCancel,
						new[] { "Test" }, 1, 2,
						conectiostringobject);

					switch (DialogResult)
					{
						case 1:
							busy = true;
							break;

						case 100:
							try
							{
								// The test applies the edited string, then closes, opens and
								// closes again. The extra Close after the try leaves db closed for
								// the next loop pass whether or not the test succeeded.
								using (new WaitCursor())
								{
									db.UpdateConnectionString(conectiostringobject);
									db.Close();
									db.Open();
									db.Close();
								}

								InfoBox.Show(this, Program.Name, "Success", "Connection is successfull.", InfoBoxIcon.Information, InfoBoxButtons.OK);
							}
							catch (Exception ex)
							{
								InfoBox.Show(this, Program.Name, "Connection failed.", ex.Message, InfoBoxIcon.Error, InfoBoxButtons.OK);
							}
							db.Close();
							break;

						default:
							return;
					}

					if (busy)
						break;
				}

				// The final string is applied to a closed connection and opened. On failure only a
				// message is shown, and no editor is created.
				using (new WaitCursor())
				{
					try
					{
						db.Close();
						db.UpdateConnectionString(conectiostringobject);
						db.Open();
					}
					catch (Exception ex)
					{
						InfoBox.Show(this, Program.Name, "Connection failed.", ex.Message, InfoBoxIcon.Error, InfoBoxButtons.OK);
						return;
					}
					OpenSqlEditor(cf, db);
				}
			}
		}

		/// <summary>
		/// The editor gets a sequential tab name and becomes an MDI child. Its Connection is set to
		/// the underlying DbConnection only when db is non-null; otherwise it opens unconnected.
		/// </summary>
		internal BaseFrame OpenSqlEditor(ConnectionFactory factory, Connection db)
		{
			var editor = new EditorHost();
			editor.Text = GetNewTabName();
			UpdatePageIcon(editor);
			editor.MdiParent = this;

			if (db != null)
				editor.Connection = db.DbConnection;

			editor.Show();
			return editor;
		}

		/// <summary>
		/// If the dialog is cancelled, an unconnected editor opens instead. If the chosen
		/// connection fails to open, null is returned and no editor is created.
		/// </summary>
		private BaseFrame PromptNewConnection()
		{
			using (var dlg = new ConnectionEditor())
			{
				dlg.ApplicationName = "SqlPythia";
				if (dlg.ShowDialog(this) != DialogResult.OK)
					return OpenSqlEditor(null, null);

				using (new WaitCursor())
				{
					var cf = new ConnectionFactory(dlg.SelectedFactory, dlg.SelectedFactoryName, dlg.SelectedFactoryInvariantName, dlg.SelectedFactoryDescription);
					var cn = new Connection(dlg.SelectedFactoryInvariantName, dlg.SelectedFactory, dlg.SelectedConnection);

					try
					{
						cn.Close();
						cn.Open();
					}
					catch (Exception ex)
					{
						InfoBox.Show(this, Program.Name, "Connection failed.", ex.Message, InfoBoxIcon.Error, InfoBoxButtons.OK);
						return null;
					}

					return OpenSqlEditor(cf, cn);
				}
			}
		}

		internal BaseFrame OpenDocument(ItemTemplate template, string fileName, ProjectFile owner)
		{
			BaseFrame result;

			// A file that is already open in a BaseFrame, matched by case-insensitive name, is
			// activated and returned instead of opening a second copy.
			if (!string.IsNullOrEmpty(fileName))
			{
				foreach (Form child in MdiChildren)
				{
					if (child is BaseFrame)
					{
						var editor = (BaseFrame)child;
						if (0 == string.Compare(editor.FileName, fileName, true))
						{
							editor.Activate();
							return editor;
						}
					}
				}
			}

			if (template == null)
			{
				InfoBox.Show(this, Solution.ProgramName,
					"Cannot open file.",
					string.Format("Cannot find template for file \"{0}\"", fileName),
					InfoBoxIcon.Error,
					InfoBoxButtons.OK);
				return null;
			}

			using (new WaitCursor())
			{
				// connect editor
				var editor = template.CreateEditor() as BaseFrame;
				if (editor == null)
					throw new ArgumentNullException("Cannot create editor for file " + fileName);

				editor.InitializeFrame(owner);
				if (!string.IsNullOrEmpty(fileName))
				{
					editor.LoadFromFile(fileName, true);
					editor.Text = GetDocumentTitle(fileName);
				}
				else
				{
					editor.Text = GetNewTabName();
				}

				UpdatePageIcon(editor);
				editor.MdiParent = this;
				editor.Show();
				// The solution explorer is synced to the newly shown editor.
				solutionExplorer.ActivateEditFile(editor);
				result = editor;
			}
			return result;
		}

		/// <summary>
		/// Post-increment: if documentCounter is 3, this returns "Document 3" and leaves the
		/// counter at 4, so every call uses up a number.
		/// </summary>
		private string GetNewTabName()
		{
			return string.Format("Document {0}", documentCounter++);
		}

		private string GetDocumentTitle(string fileName)
		{
			try
			{
				// For container paths, the title is the inner entry's name without its extension;
				// for example, an inner name "report.sql" gives "report". A blank inner name, a
				// blank path or any exception falls back to a new "Document N" name.
				if (ZipUtils.IsContainer(fileName))
				{
					string container;
					string fileOnly;
					string n;
					ZipUtils.SplitFileName(fileName, out container, out n);
					if (!string.IsNullOrWhiteSpace(n))
						fileOnly = Path.GetFileNameWithoutExtension(n);
					else
						fileOnly = GetNewTabName();
					return fileOnly;
				}
				else if (!string.IsNullOrWhiteSpace(fileName))
				{
					return Path.GetFileNameWithoutExtension(fileName);
				}
				return GetNewTabName();
			}
			catch (Exception)
			{
				return GetNewTabName();
			}
		}

		/// <summary>
		/// The dialog is locked to the SQL Server CE provider. If the connection opens, an editor
		/// is shown; otherwise an error message is shown and the method returns.
		/// </summary>
		private void OpenSqlCeConnection(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			using (var dlg = new ConnectionEditor("System.Data.SqlServerCe"))
			{
				dlg.ApplicationName = "SqlPythia";
				dlg.FixedProvider = true;

				if (dlg.ShowDialog(this) != DialogResult.OK)
					return;

				using (new WaitCursor())
				{
					string connectionString = dlg.SelectedConnectionString;
					var cf = new ConnectionFactory(dlg.SelectedFactory, dlg.SelectedFactoryName, dlg.SelectedFactoryInvariantName, dlg.SelectedFactoryDescription);
					var cn = new Connection(dlg.SelectedFactoryInvariantName, dlg.SelectedFactory, dlg.SelectedConnection);

					cn.Close();

					try
					{
						cn.Open();
					}
					catch (Exception ex)
					{
						InfoBox.Show(this, Program.Name, "Can not connect to database.", ex.Message, InfoBoxIcon.Error, InfoBoxButtons.OK);
						return;
					}

					OpenSqlEditor(cf, cn);
				}
			}
		}

		/// <summary>
		/// Same flow as OpenSqlCeConnection, except that Close is also inside the try, so errors
		/// from either call are reported.
		/// </summary>
		private void OpenSqlCeEditor(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			using (var dlg = new ConnectionEditor("System.Data.SqlServerCe"))
			{
				dlg.ApplicationName = "SqlPythia";
				dlg.FixedProvider = true;

				if (dlg.ShowDialog(this) != DialogResult.OK)
					return;

				using (new WaitCursor())
				{
					var cf = new ConnectionFactory(dlg.SelectedFactory, dlg.SelectedFactoryName, dlg.SelectedFactoryInvariantName, dlg.SelectedFactoryDescription);
					var cn = new Connection(dlg.SelectedFactoryInvariantName, dlg.SelectedFactory, dlg.SelectedConnection);

					try
					{
						cn.Close();
						cn.Open();
					}
					catch (Exception ex)
					{
						InfoBox.Show(this, "SqlPythia", "Can not connect to database.", ex.Message, InfoBoxIcon.Error, InfoBoxButtons.OK);
						return;
					}

					OpenSqlEditor(cf, cn);
				}
			}
		}

		/// <summary>
		/// Creates a new SQL Server CE database file from the chosen connection string with
		/// SqlCeEngine.CreateDatabase. The connection object is only closed, and no editor is
		/// opened.
		/// </summary>
		private void CreateSqlCeConnection(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			using (var dlg = new ConnectionEditor("System.Data.SqlServerCe"))
			{
				dlg.ApplicationName = Program.Name;
				dlg.FixedProvider = true;

				if (dlg.ShowDialog(this) != DialogResult.OK)
					return;

				using (new WaitCursor())
				{
					string connectionString = dlg.SelectedConnectionString;
					var cn = new Connection(dlg.SelectedFactoryInvariantName, dlg.SelectedFactory, dlg.SelectedConnection);

					cn.Close();
					new System.Data.SqlServerCe.SqlCeEngine(connectionString).CreateDatabase();
				}
			}
		}

		private void NoOpItemClick1(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
		}

		private void NoOpItemClick2(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
		}

		private void NoOpItemClick3(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
		}

		/// <summary>
		/// Same database-creation flow as CreateSqlCeConnection: the provider is fixed, cancelling
		/// returns, and on OK the database is created without opening an editor.
		/// </summary>
		private void PromptSqlCeConnection(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			using (var dlg = new ConnectionEditor("System.Data.SqlServerCe"))
			{
				dlg.ApplicationName = Program.Name;
				dlg.FixedProvider = true;

				if (dlg.ShowDialog(this) != DialogResult.OK)
					return;

				using (new WaitCursor())
				{
					string connectionString = dlg.SelectedConnectionString;
					var cn = new Connection(dlg.SelectedFactoryInvariantName, dlg.SelectedFactory, dlg.SelectedConnection);

					cn.Close();
					new System.Data.SqlServerCe.SqlCeEngine(connectionString).CreateDatabase();
				}
			}
		}

		private void NoOpItemClick4(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
		}
	}
}
