/*
 * Records one table reference as catalog, schema and table name plus the aliases it was given,
 * matched case-insensitively, and declares the script run modes and navigation steps of the editor
 * host.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.Utils;

using DordaTro.Common;


using DordaTro.Dialogs;
using DordaTro.DataStorage;

using DordaTro.SqlScript;

using DordaTro.Plugins.Base.Forms;
using DordaTro.Plugins.Base;
using DordaTro.Plugins.Grid.Forms;

namespace DordaTro.Plugins.SqlEditor.Forms
{
	public partial class EditorHost : BaseFrame
	{
		private class TableEntry
		{
			public TableEntry()
			{
				// Created once with no setter, so aliases are only ever added; GetAliases returns
				// this same list, so callers' changes show up here.
				m_def_list = new List<string>();
			}

			/// <summary>
			/// A table named in a FROM or JOIN clause; an empty alias adds none.
			/// </summary>
			public TableEntry(string catalog, string schema, string table, string alias) : this()
			{
				CatalogName = catalog;
				SchemaName = schema;
				TableName = table;
				if (!string.IsNullOrEmpty(alias))
					m_def_list.Add(alias);
			}

			public string CatalogName { get; set; }
			public string SchemaName { get; set; }
			public string TableName { get; set; }

			public List<string> m_def_list { get; }

			public List<string> GetAliases()
			{
				return m_def_list;
			}

			public string GetDatabaseName()
			{
				return CatalogName;
			}

			public override string ToString()
			{
				// Starts null; with no aliases the string concatenation adds nothing, so the
				// result ends in "]: ". Catalog "db", schema "dbo", table "T" and aliases a, b
				// give "[db].[dbo].[T]: a, b".
				string s = null;

				for (int index = 0; index < m_def_list.Count; index++)
				{
					if (index > 0)
						s += ", ";
					s += m_def_list[index];

				}

				return string.Format("[{0}].[{1}].[{2}]: ", CatalogName, SchemaName, TableName) + s;
			}

			/// <summary>
			/// Aliases are ignored, so two entries for the same table with different aliases are
			/// equal; a null entry is never equal.
			/// </summary>
			public bool Equals(TableEntry ti)
			{
				if (ti == null)
					return false;

				if (string.Compare(this.CatalogName, ti.CatalogName, ignoreCase: true) == 0 &&
					string.Compare(this.SchemaName, ti.SchemaName, ignoreCase: true) == 0 &&
					string.Compare(this.TableName, ti.TableName, ignoreCase: true) == 0)
					return true;

				return false;
			}

			public bool Equals(string catalog, string schema, string table)
			{
				// string.Compare counts two nulls as equal, so a null name matches only a null
				// name.
				if (string.Compare(this.CatalogName, catalog, ignoreCase: true) == 0 &&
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
