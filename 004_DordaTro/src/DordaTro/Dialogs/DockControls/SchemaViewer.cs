/*
 * Lists the schema collections that a database connection reports through GetSchema() on the left,
 * and shows the selected collection's rows in a read-only grid on the right. On Load,
 * LoadSchemaMeta caches the provider's "Restrictions" rows per collection in _restrictionDataRows
 * and fills the list with the collections that AvailableCollection accepts. Selecting a list item
 * runs listSchemas_SelectedIndexChanged, which uses that cache and _restrictions to build a
 * positional restriction array for GetSchema. Both steps open the connection through
 * OpenConnection and close it afterwards unless it arrived open.
 */
using System;
using System.Data.Common;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using System.Drawing;

using DordaTro.Common;
using DordaTro.Dialogs.InfoBoxDialogs;
namespace DordaTro.Dialogs.DockControls
{
	/// <summary>
	/// Show out Database schema
	/// </summary>
	public partial class SchemaViewer : DevExpress.XtraEditors.XtraUserControl
	{
		private DbConnection _connection;
		private string _databaseName;
		private string _defaultSchemaName;
		/// <summary>
		/// When non-null, this alone decides which collections are listed, compared
		/// case-insensitively.
		/// </summary>
		private List<string> _collectionNames;
		/// <summary>
		/// Maps a restriction name to the value sent to GetSchema; without a collection list, a
		/// collection is listed only if it declares every key.
		/// </summary>
		private Dictionary<string, string> _restrictions;
		/// <summary>
		/// "Restrictions" rows grouped by CollectionName in provider order; the order matters
		/// because GetSchema takes restriction values by position.
		/// </summary>
		private Dictionary<string, List<DataRow>> _restrictionDataRows;

		private System.ComponentModel.IContainer components;
		private readonly bool _keepOpen;
		private DevExpress.XtraEditors.SplitContainerControl splitContainer;
		private DevExpress.XtraEditors.ListBoxControl listSchemas;
		private DevExpress.XtraGrid.GridControl gridSchema;
		private DevExpress.XtraGrid.Views.Grid.GridView viewSchema;
		private DevExpress.XtraGrid.GridSplitContainer gridSchemaSplitContainer;

		#region Constructor

		/// <summary>
		/// The open state is read here, before any OpenConnection call, so _keepOpen reflects the
		/// caller's connection and not one this control opened.
		/// </summary>
		public SchemaViewer(DbConnection connection, string databaseName)
		{
			_connection = connection;
			// A connection that comes open belongs to its owner (the SQL editor) and stays open.
			_keepOpen = connection.State == ConnectionState.Open;
			_databaseName = databaseName;
			_restrictionDataRows = new Dictionary<string, List<DataRow>>();
			InitializeComponent();
		}

		public SchemaViewer(DbConnection connection, string databaseName, string defaultSchemaName, Dictionary<string, string> restrictions)
			: this(connection, databaseName)
		{
			_defaultSchemaName = defaultSchemaName;
			_restrictions = restrictions;
		}

		/// <summary>
		/// When collectionNames is given it takes precedence for filtering, but restrictions still
		/// supply the values passed to GetSchema.
		/// </summary>
		public SchemaViewer(DbConnection connection, string databaseName, string defaultSchemaName, List<string> collectionNames, Dictionary<string, string> restrictions)
			: this(connection, databaseName)
		{
			_defaultSchemaName = defaultSchemaName;
			_collectionNames = collectionNames;
			_restrictions = restrictions;
		}

		#endregion

		#region Functions

		/// <summary>
		/// Returns true for an already open connection without checking its database; on failure it
		/// shows an error box and returns false, so callers just return.
		/// </summary>
		private bool OpenConnection()
		{
			if (_connection.State == ConnectionState.Open)
				return true;
			try
			{
				_connection.Open();
				// Only a different database is switched to (Mono's SQLite provider has no ChangeDatabase).
				if (!string.IsNullOrEmpty(_databaseName) && _connection.Database != _databaseName)
					_connection.ChangeDatabase(_databaseName);
				return true;
			}
			catch (Exception e)
			{
				InfoBox.Show(this, Parameters.ApplicationName, "Can not connect to database.", e.Message, InfoBoxIcon.Error, InfoBoxButtons.OK);
				return false;
			}
		}

		/// <summary>
		/// True when a cached Restrictions row for the collection has a matching RestrictionName,
		/// ignoring case; an uncached collection or a row read error gives false.
		/// </summary>
		private bool IsInRestrictions(string metaDataCollection, string restriction)
		{
			if (_restrictionDataRows == null || !_restrictionDataRows.ContainsKey(metaDataCollection))
				return false;
			try
			{
				List<DataRow> dataRows = _restrictionDataRows[metaDataCollection];
				string restrictionName;
				foreach (DataRow dataRow in dataRows)
				{
					restrictionName = Convert.ToString(dataRow["RestrictionName"]);
					if (string.Compare(restrictionName, restriction, true) == 0)
						return true;
				}
			}
			catch (Exception)
			{
				return false;
			}

			return false;
		}

		private bool IsInCollectionList(string collectionName)
		{
			if (_collectionNames == null)
				return false;
			foreach (string str in _collectionNames)
			{
				if (string.Compare(str, collectionName, true) == 0)
					return true;
			}
			return false;
		}


		/// <summary>
		/// For example, restrictions {"Owner": "dbo"} lists "Tables" only if its cached rows
		/// include Owner; with neither filter every collection is listed, and with an empty cache
		/// any non-empty _restrictions hides all.
		/// </summary>
		private bool AvailableCollection(string metaDataCollection)
		{
			if(_collectionNames != null)
				return IsInCollectionList(metaDataCollection);
			if (_restrictions != null)
			{
				foreach(string str in _restrictions.Keys)
				{
					if(!IsInRestrictions(metaDataCollection, str))
						return false;
				}	
			}
			return true;
		}

		#endregion

		#region Event Handling

		private void SchemaViewer_Load(object sender, EventArgs e)
		{
			// Get schema information
			LoadSchemaMeta( false );
		}


		/// <summary>
		/// With reload, the cache is cleared and _restrictions dropped, so later filtering and
		/// GetSchema calls use no restriction values.
		/// </summary>
		private void LoadSchemaMeta( bool reload )
		{
			if( reload )
			{
				_restrictionDataRows.Clear( );
				_restrictions = null;

			}
			if( OpenConnection( ) == false )
				return;

			try
			{
				// Repeated here because OpenConnection skips the database switch for a connection
				// that was already open.
				if( !string.IsNullOrEmpty( _databaseName ) && _connection.Database != _databaseName)
					_connection.ChangeDatabase( _databaseName );
				DataTable metaData = _connection.GetSchema( );

				DataTable dataTable;
				// A provider without a Restrictions collection lands in the catch, leaving the
				// cache empty.
				try
				{
					dataTable = _connection.GetSchema( "Restrictions" );
					foreach( DataRow dataRow in dataTable.Rows )
					{
						string name;
						List<DataRow> dataRows;
						name = ( string )Convert.ToString( dataRow[ "CollectionName" ] );
						if( !_restrictionDataRows.ContainsKey( name ) )
						{
							dataRows = new List<DataRow>( );
							_restrictionDataRows[ name ] = dataRows;
						}
						else
							dataRows = _restrictionDataRows[ name ];
						dataRows.Add( dataRow );
					}
				}
				catch( Exception )
				{
					// ignored
				}

				// Keeps the first case-insensitive match in the provider's spelling, so assigning
				// SelectedItem finds the exact list entry.
				string defaultSchemaItem = null;
				listSchemas.BeginUpdate();
				try
				{
					string metaDataCollection;
					foreach( DataRow row in metaData.Rows )
					{
						metaDataCollection = Convert.ToString( row[ "CollectionName" ] );
						if( string.IsNullOrEmpty( metaDataCollection ) )
							continue;

						// filter out not available collection
						if( AvailableCollection( metaDataCollection ) == false )
						{
							continue;
						}

						listSchemas.Items.Add( metaDataCollection );
						if( ( defaultSchemaItem == null ) && !string.IsNullOrEmpty( _defaultSchemaName ) && ( string.Compare( metaDataCollection, _defaultSchemaName, true ) == 0 ) )
							defaultSchemaItem = metaDataCollection;
					}
				}
				finally
				{
					listSchemas.EndUpdate();
				}

				// select default schema
				if( listSchemas.Items.Count > 0 )
				{
					// The list sorts ascending, so index 0 is the alphabetically first collection;
					// changing selection raises SelectedIndexChanged while the connection is still
					// open.
					if( defaultSchemaItem != null )
						this.listSchemas.SelectedItem = defaultSchemaItem;
					else
						this.listSchemas.SelectedIndex = 0;
				}
			}
			finally
			{
				if (!_keepOpen) _connection.Close();
			}
		}


		private void listSchemas_SelectedIndexChanged(object sender, EventArgs e)
		{
			// clear first, in case of exception
			this.gridSchema.DataSource = null;
			if (this.listSchemas.SelectedIndex < 0)
				return;
			string selected = this.listSchemas.SelectedItem as string;
			if (string.IsNullOrEmpty(selected))
				return;
			if (OpenConnection() == false)
				return;
			try
			{
				if (!string.IsNullOrEmpty(_databaseName) && _connection.Database != _databaseName)
					_connection.ChangeDatabase(_databaseName);

				// prepare restriction
				List<string> restrictions = new List<string>( );
				try
				{
					if( ( _restrictions != null ) && ( _restrictionDataRows != null ) )
					{
						List<DataRow> dataRows = _restrictionDataRows.ContainsKey( selected )? _restrictionDataRows[ selected ]:null;  
						if( dataRows != null )
						{
							foreach( DataRow dataRow in dataRows )
							{
								string restrictionName = Convert.ToString( dataRow[ "RestrictionName" ] );
								if( string.IsNullOrWhiteSpace( restrictionName ) )
									break;
								if( _restrictions.ContainsKey( restrictionName ) )
									restrictions.Add( _restrictions[ restrictionName ] );
								else
									restrictions.Add( null );
							}
						}
					}
				}
				catch( Exception )
				{
					// ignored
				}


				// An empty array, when _restrictions is null or the collection has no cached rows,
				// falls back to the unrestricted overload.
				DataTable dataTable = restrictions.Count>0?_connection.GetSchema(selected, restrictions.ToArray()):_connection.GetSchema(selected);
				this.gridSchema.DataSource = dataTable;
				this.gridSchema.RefreshDataSource();
				// Each collection has its own columns, so they are rebuilt per selection;
				// BestFitColumns measures up to 50 rows as set in the designer.
				this.viewSchema.PopulateColumns();
				this.viewSchema.BestFitColumns();
			}
			catch (Exception ex)
			{
				InfoBox.Show(this, Parameters.ApplicationName, "Can not show schema", ex.Message, InfoBoxIcon.Error, InfoBoxButtons.OK);
			}
			finally
			{
				if (!_keepOpen) _connection.Close();
			}

		}


		#endregion
		
		/// <summary>
		/// A newly split pane copies the navigator setting so both panes show the same navigator.
		/// </summary>
		private void gridSchemaSplitContainer_SplitViewCreated(object sender, EventArgs e)
		{
			gridSchemaSplitContainer.SplitChildGrid.UseEmbeddedNavigator = gridSchema.UseEmbeddedNavigator;
		}

		#region IDispose Members

		/// <summary>
		/// Releases designer components only; the connection is not disposed here.
		/// </summary>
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

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Builds a 200-pixel list beside a grid whose editing navigator buttons are hidden and
		/// whose view is read-only with an auto-filter row, and wires the Load and selection
		/// handlers.
		/// </summary>
		private void InitializeComponent()
		{
			this.splitContainer = new DevExpress.XtraEditors.SplitContainerControl();
			this.listSchemas = new DevExpress.XtraEditors.ListBoxControl();
			this.gridSchemaSplitContainer = new DevExpress.XtraGrid.GridSplitContainer();
			this.gridSchema = new DevExpress.XtraGrid.GridControl();
			this.viewSchema = new DevExpress.XtraGrid.Views.Grid.GridView();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
			this.splitContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.listSchemas)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridSchemaSplitContainer)).BeginInit();
			this.gridSchemaSplitContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridSchema)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.viewSchema)).BeginInit();
			this.SuspendLayout();
			// 
			// splitContainer
			// 
			this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer.Location = new System.Drawing.Point(0, 0);
			this.splitContainer.Name = "SplitContainer";
			this.splitContainer.Panel1.Controls.Add(this.listSchemas);
			this.splitContainer.Panel1.Text = "Panel1";
			this.splitContainer.Panel2.Controls.Add(this.gridSchemaSplitContainer);
			this.splitContainer.Panel2.Text = "Panel2";
			this.splitContainer.Size = new System.Drawing.Size(703, 508);
			this.splitContainer.SplitterPosition = 200;
			this.splitContainer.TabIndex = 0;
			// 
			// listSchemas
			// 
			this.listSchemas.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listSchemas.Location = new System.Drawing.Point(0, 0);
			this.listSchemas.Name = "listSchemas";
			this.listSchemas.Size = new System.Drawing.Size(200, 508);
			this.listSchemas.SortOrder = System.Windows.Forms.SortOrder.Ascending;
			this.listSchemas.TabIndex = 0;
			this.listSchemas.SelectedIndexChanged += new System.EventHandler(this.listSchemas_SelectedIndexChanged);
			// 
			// gridSchemaSplitContainer
			// 
			this.gridSchemaSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridSchemaSplitContainer.Grid = this.gridSchema;
			this.gridSchemaSplitContainer.Location = new System.Drawing.Point(0, 0);
			this.gridSchemaSplitContainer.Name = "gridSchemaSplitContainer";
			this.gridSchemaSplitContainer.Panel1.Controls.Add(this.gridSchema);
			this.gridSchemaSplitContainer.Size = new System.Drawing.Size(498, 508);
			this.gridSchemaSplitContainer.TabIndex = 0;
			this.gridSchemaSplitContainer.SplitViewCreated += new System.EventHandler(this.gridSchemaSplitContainer_SplitViewCreated);
			// 
			// gridSchema
			// 
			this.gridSchema.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridSchema.EmbeddedNavigator.Buttons.Append.Visible = false;
			this.gridSchema.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
			this.gridSchema.EmbeddedNavigator.Buttons.Edit.Visible = false;
			this.gridSchema.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
			this.gridSchema.EmbeddedNavigator.Buttons.Remove.Visible = false;
			this.gridSchema.Location = new System.Drawing.Point(0, 0);
			this.gridSchema.MainView = this.viewSchema;
			this.gridSchema.Name = "gridSchema";
			this.gridSchema.Size = new System.Drawing.Size(498, 508);
			this.gridSchema.TabIndex = 0;
			this.gridSchema.UseEmbeddedNavigator = true;
			this.gridSchema.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.viewSchema});
			// 
			// viewSchema
			// 
			this.viewSchema.BestFitMaxRowCount = 50;
			this.viewSchema.GridControl = this.gridSchema;
			this.viewSchema.Name = "viewSchema";
			this.viewSchema.OptionsBehavior.AllowIncrementalSearch = true;
			this.viewSchema.OptionsBehavior.Editable = false;
			this.viewSchema.OptionsView.ColumnAutoWidth = false;
			this.viewSchema.OptionsView.ShowAutoFilterRow = true;
			// 
			// SchemaViewer
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.splitContainer);
			this.MinimumSize = new System.Drawing.Size(200, 100);
			this.Name = "SchemaViewer";
			this.Size = new System.Drawing.Size(703, 508);
			this.Load += new System.EventHandler(this.SchemaViewer_Load);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
			this.splitContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.listSchemas)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridSchemaSplitContainer)).EndInit();
			this.gridSchemaSplitContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridSchema)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.viewSchema)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
