using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.Utils;

using DordaTro.Common;

using DordaTro.UIControls.Controls;
using DordaTro.UIControls.Utils;
using DordaTro.UIControls.Forms;
using DordaTro.UIControls.Components;

using DordaTro.Dialogs;
using DordaTro.Grid;
using DordaTro.DataStorage;

using DordaTro.SqlScript;
using DordaTro.SqlScript.Parser;

using DordaTro.Plugins.Base.Utils;
using DordaTro.Plugins.Base.Parameters;
using DordaTro.Plugins.Base.Configuration;
using DordaTro.Plugins.Base.Components;
using DordaTro.Plugins.Base.Forms;
using DordaTro.Plugins.Base;
using DordaTro.Plugins.Grid.Components;
using DordaTro.Plugins.Grid.Forms;
using DordaTro.Plugins.SqlEditor.Components;

namespace DordaTro.Plugins.SqlEditor.Forms
{
	public partial class EditorHost : BaseFrame
	{
		private class TableAutoCompleteItem
		{
			public TableAutoCompleteItem()
			{
				m_def_list = new List<string>();
			}

			public string СatalogName { get; set; }
			public string SchemaName { get; set; }
			public string TableName { get; set; }

			public List<string> m_def_list { get; }

			public override string ToString()
			{
				string s = null;

				for (int index = 0; index < m_def_list.Count; index++)
				{
					if (index > 0)
						s += ", ";
					s += m_def_list[index];

				}

				// With an empty column list s stays null and concatenates as empty, so only the
				// prefix remains, e.g. "[db].[dbo].[Orders]: "; with columns Id and Name it reads
				// "[db].[dbo].[Orders]: Id, Name".
				return string.Format("[{0}].[{1}].[{2}]: ", СatalogName, SchemaName, TableName) + s;
			}

			/// <summary>
			/// Names match ignoring case, and two null names count as equal. This overload does not
			/// override object.Equals, so hash-based collections and Contains still compare by
			/// reference.
			/// </summary>
			public bool Equals(TableAutoCompleteItem ti)
			{
				if (ti == null)
					return false;

				if (string.Compare(this.СatalogName, ti.СatalogName, ignoreCase: true) == 0 &&
					string.Compare(this.SchemaName, ti.SchemaName, ignoreCase: true) == 0 &&
					string.Compare(this.TableName, ti.TableName, ignoreCase: true) == 0)
					return true;

				return false;
			}

			/// <summary>
			/// Same case-insensitive rule as the item overload, for looking up a table by its parts
			/// without building an item.
			/// </summary>
			public bool Equals(string catalog, string schema, string table)
			{
				if (string.Compare(this.СatalogName, catalog, ignoreCase: true) == 0 &&
					string.Compare(this.SchemaName, schema, ignoreCase: true) == 0 &&
					string.Compare(this.TableName, table, ignoreCase: true) == 0)
					return true;

				return false;
			}
		}

		public enum ScriptRunMode
		{
			Auto,
			Unit,
			Selection,
			ExpandedSelection,
		}

		public enum NavigationMode
		{
			First,
			Previous,
			Current,
			Next,
			Last
		}
	}
}
