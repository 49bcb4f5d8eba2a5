using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Alsing.SourceCode;
using DordaTro.Dialogs;

namespace DordaTro.Plugins.SqlEditor.Forms
{
	/// <summary>
	/// Completion list shown under the editor's caret. The word being typed starts at
	/// StartSearchPosition; keys typed while the list is open go on into the editor and narrow
	/// the list to the items starting with that word. Enter, Tab or a double click choose the
	/// selected item (DialogResult OK), Escape or leaving the list cancels; either hides the form.
	/// </summary>
	public class SchemaPopupForm : Form
	{
		private readonly EditorControl editor;
		private readonly List<BasePopupItem> items;
		private readonly ListBox list = new ListBox();

		public SchemaPopupForm(EditorControl editor, List<BasePopupItem> items)
		{
			this.editor = editor;
			this.items = new List<BasePopupItem>(items);
			this.items.Sort();

			FormBorderStyle = FormBorderStyle.None;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
			KeyPreview = true;
			Width = 300;
			Height = 200;

			list.Dock = DockStyle.Fill;
			list.DoubleClick += delegate { Choose(DialogResult.OK); };
			Controls.Add(list);

			// The word left of the caret is the start of the name being completed.
			TextPoint caret = editor.Caret.Position;
			string line = caret.Y < editor.Document.Count ? editor.Document[caret.Y].Text : string.Empty;
			int x = Math.Min(caret.X, line.Length);
			while (x > 0 && (char.IsLetterOrDigit(line[x - 1]) || line[x - 1] == '_'))
				x--;
			StartSearchPosition = new TextPoint(x, caret.Y);

			FillList();
		}

		public TextPoint StartSearchPosition { get; private set; }

		public BasePopupItem SelectedItem
		{
			get { return list.SelectedItem as BasePopupItem; }
		}

		/// <summary>
		/// The text typed since the list opened, from StartSearchPosition to the caret.
		/// </summary>
		private string SearchText
		{
			get
			{
				TextPoint caret = editor.Caret.Position;
				string line = editor.Document[StartSearchPosition.Y].Text;
				int end = Math.Min(caret.X, line.Length);
				return end > StartSearchPosition.X ? line.Substring(StartSearchPosition.X, end - StartSearchPosition.X) : string.Empty;
			}
		}

		private void FillList()
		{
			string search = SearchText;
			list.BeginUpdate();
			list.Items.Clear();
			foreach (BasePopupItem item in items)
			{
				if (item.Caption != null && item.Caption.StartsWith(search, StringComparison.OrdinalIgnoreCase))
					list.Items.Add(item);
			}
			list.EndUpdate();
			if (list.Items.Count > 0)
				list.SelectedIndex = 0;
		}

		private void Choose(DialogResult result)
		{
			DialogResult = result;
			Hide();
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			switch (e.KeyCode)
			{
				case Keys.Enter:
				case Keys.Tab:
					Choose(SelectedItem != null ? DialogResult.OK : DialogResult.Cancel);
					e.Handled = true;
					break;
				case Keys.Escape:
					Choose(DialogResult.Cancel);
					e.Handled = true;
					break;
				case Keys.Back:
					TextPoint caret = editor.Caret.Position;
					if (caret.X <= StartSearchPosition.X)
					{
						Choose(DialogResult.Cancel);
					}
					else
					{
						TextRange range = new TextRange();
						range.SetBounds(caret.X - 1, caret.Y, caret.X, caret.Y);
						editor.Document.DeleteRange(range, true);
						editor.Caret.Position = new TextPoint(caret.X - 1, caret.Y);
						FillList();
					}
					e.Handled = true;
					break;
			}
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			if (!char.IsLetterOrDigit(e.KeyChar) && e.KeyChar != '_')
				return;

			TextPoint caret = editor.Caret.Position;
			editor.Caret.Position = editor.Document.InsertText(e.KeyChar.ToString(), caret.X, caret.Y, true);
			FillList();
			e.Handled = true;
		}

		protected override void OnDeactivate(EventArgs e)
		{
			base.OnDeactivate(e);
			if (Visible)
				Choose(DialogResult.Cancel);
		}
	}
}
