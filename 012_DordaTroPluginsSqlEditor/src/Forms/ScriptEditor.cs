using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using Alsing.Windows.Forms.SyntaxBox;
using DordaTro.Dialogs;
using DordaTro.Plugins.Base;

namespace DordaTro.Plugins.SqlEditor.Forms
{
	/// <summary>
	/// Modal SQL editor for a short script (lookup commands of defines, runner scripts): the
	/// syntax editor with SQL highlighting and, on an open connection, the completion list on
	/// Ctrl+Space.
	/// </summary>
	public class ScriptEditor : SyntaxEditor, IMemoHolder, ILookupCommandEditorConnectionHolder
	{
		/// <summary>
		/// Makes this form the editor of the lookup commands of defines.
		/// </summary>
		public static void InitializeDefineLookupEditor()
		{
			LookupCommandEditor.EditorFormType = typeof(ScriptEditor);
		}

		public ScriptEditor()
		{
			SyntaxDefinition = SyntaxHighlighters.GetSyntaxDefinition(SyntaxHighlighters.SyntaxFile.Plsql);

			Control[] memo = Controls.Find("Memo", true);
			if (memo.Length > 0 && memo[0] is EditorControl)
			{
				EditorControl editor = (EditorControl)memo[0];
				editor.KeyboardActions.Add(new KeyboardAction(Keys.Space, false, true, false, false,
					delegate(object sender, KeyboardActionEventArgs e)
					{
						e.Cancel = true;
						if (Connection != null && Connection.State == ConnectionState.Open)
							EditorHost.ShowSchemaPopup(Connection, editor);
					}));
			}
		}

		public DbConnection Connection { get; set; }

		public string ScriptText
		{
			get { return MemoText; }
			set { MemoText = value; }
		}
	}
}
