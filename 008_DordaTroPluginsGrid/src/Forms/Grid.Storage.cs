/*
 * Moves table data and grid layout between a DataSet, the tree of table nodes, the main grid view
 * and an XML file, and shows the focused row's columns in a property grid. Loading takes each
 * table node's DataTable by name from the DataSet, but only the focused node applies its column
 * layout to the shared main view. Saving works the other way, and the focused node first writes
 * its view settings back. XML files use a Grid root with Properties/ActiveTable and Tables
 * sections. Focus changes in the tree or grid update DataMember, the caption and the per-column
 * property list.
 */
namespace DordaTro.Plugins.Grid.Forms
{
    /// <summary>
    /// Defines the base interface for grid form siutable for a DordaTro IDE plug-in.
    /// </summary>
    public partial class Grid : DevExpress.XtraEditors.XtraUserControl
    {
        #region Loading and saving

        #region Database loading and saving

        /// <summary>
        /// Loads the current table with data from the <see cref="DataSource"/>.
        /// </summary>
        public void LoadFromDataTable()
        {
            // With no DataSource there is nothing to load from, so the method returns without
            // touching the view.
            System.Data.DataSet data = DataSource;
            if (data == null)
                return;

            // Only the focused tree node is loaded. When the focused node is not a TablePathNode,
            // the method does nothing.
            TablePathNode node = treeTables.FocusedPathNode as TablePathNode;
            if (node == null)
                return;

            // The table name is the key for DataSet.Tables, so a table without a name cannot be
            // matched and is skipped.
            TableProperties table = node.TableProperties;
            if (table == null || string.IsNullOrEmpty(table.Name))
                return;

            // load data
            System.Data.DataTable dataTable = data.Tables[table.Name];
            // The DataSet's table indexer gives null when no table has that name, so a missing
            // table leaves the node unchanged.
            if (dataTable == null)
                return;
            // The data is loaded before the column layout is applied to the main view.
            table.Load(dataTable);

            // initialize columns
            node.LoadGridView(DataGrid.MainView as DevExpress.XtraGrid.Views.Grid.GridView);
        }

        /// <summary>
        /// Loads all tables with data from the <see cref="DataSource"/>.
        /// </summary>
        public void LoadFromDataSet()
        {
            // A null DataSource reaches the overload and is ignored there.
            LoadFromDataSet(DataSource);
        }

        /// <summary>
        /// Loads all tables with data from the <paramref name="dataSet"/> DataSet.
        /// </summary>
        /// <param name="dataSet">DataSet that contains data.</param>
        public void LoadFromDataSet(System.Data.DataSet dataSet)
        {
            if (dataSet == null)
                return;

            // The tree's object nodes are walked. A null list means there is nothing to load.
            System.Collections.Generic.List<DordaTro.Dialogs.ObjectPathNode> objects = treeTables.ListObjectNodes();
            if (objects == null)
                return;

            // The focused node is captured once, because the one main grid view shows only the
            // focused table. Other tables get their data but no view setup.
            TablePathNode gridTable = treeTables.FocusedPathNode as TablePathNode;
            foreach (DordaTro.Dialogs.ObjectPathNode node in objects)
            {
                // Nodes that are not tables are skipped.
                if (node is TablePathNode)
                {
                    TablePathNode table = (TablePathNode)node;
                    TableProperties properties = (TableProperties)table.TableProperties;
                    if (properties == null || string.IsNullOrEmpty(properties.Name))
                        continue;

                    // A missing DataTable skips only this node, through continue, so the remaining
                    // tables still load.
                    System.Data.DataTable dataTable = dataSet.Tables[properties.Name];
                    if (dataTable == null)
                        continue;

                    // load data
                    properties.Load(dataTable);

                    // initialize columns
                    if (table == gridTable)
                        table.LoadGridView(DataGrid.MainView as DevExpress.XtraGrid.Views.Grid.GridView);
                }
            }
        }

        /// <summary>
        /// Updates grid format defined by focused table descriptor.
        /// </summary>
        public void UpdateTableProperties()
        {
            // update table properties
            if (treeTables.FocusedPathNode is TablePathNode)
            {
                // The current view settings are written into the focused node with the flag false,
                // as in the save methods. SwitchFocusedNode passes true.
                TablePathNode table = (TablePathNode)treeTables.FocusedPathNode;
                if (table != null)
                    table.SaveGridView(DataGrid.MainView as DevExpress.XtraGrid.Views.Grid.GridView, false);
            }
        }

        /// <summary>
        /// Saves data and grid view settings to <see cref="TableProperties"/>.
        /// </summary>
        public void SaveToDataTable()
        {
            // This uses the same guards as LoadFromDataTable and acts only on the focused table.
            System.Data.DataSet data = DataSource;
            if (data == null)
                return;

            TablePathNode node = treeTables.FocusedPathNode as TablePathNode; // save only focused table
            if (node == null)
                return;

            // update current grid properties
            node.SaveGridView(DataGrid.MainView as DevExpress.XtraGrid.Views.Grid.GridView, false);

            // The grid view settings were saved before this check, so the layout is kept even when
            // the table has no name or no matching DataTable.
            TableProperties table = node.TableProperties;
            if (table == null || string.IsNullOrEmpty(table.Name))
                return;

            // save data
            System.Data.DataTable dataTable = data.Tables[table.Name];
            if (dataTable == null)
                return;
            // Here the table's data is written into the matching DataTable of the DataSource.
            table.Save(dataTable);
        }

        /// <summary>
        /// Saves data and grid view settings for all tables to <see cref="DataSource"/> DataSet.
        /// </summary>
        public void SaveToDataSet()
        {
            // A null DataSource reaches the overload and is ignored there.
            SaveToDataSet(DataSource);
        }

        /// <summary>
        /// Saves data and grid view settings for all tables to <paramref name="dataSet"/> DataSet.
        /// </summary>
        /// <param name="dataSet">DataSet that will receive data.</param>
        public void SaveToDataSet(System.Data.DataSet dataSet)
        {
            if (dataSet == null)
                return;

            System.Collections.Generic.List<DordaTro.Dialogs.ObjectPathNode> objects = treeTables.ListObjectNodes();
            if (objects == null)
                return;

            // Only the focused node's layout is taken from the main view, because that view shows
            // only the focused table.
            TablePathNode gridTable = treeTables.FocusedPathNode as TablePathNode;
            foreach (DordaTro.Dialogs.ObjectPathNode node in objects)
            {
                if (node != null && node is TablePathNode)
                {
                    TablePathNode table = (TablePathNode)node;
                    // The layout is saved before the name and DataTable checks, so it is stored
                    // even when the data save is skipped.
                    if (table == gridTable)
                        table.SaveGridView(DataGrid.MainView as DevExpress.XtraGrid.Views.Grid.GridView, false);
                    TableProperties properties = table.TableProperties;
                    if (properties == null || string.IsNullOrEmpty(properties.Name))
                        continue;

                    // save data
                    System.Data.DataTable dataTable = dataSet.Tables[properties.Name];
                    if (dataTable == null)
                        continue;
                    // Each named table with a matching DataTable writes its data. Tables that are
                    // missing are skipped.
                    properties.Save(dataTable);
                }
            }
        }
        #endregion

        #region File loading and saving

        /*
         *  <Grid>
         *      <Properties>
         *          ... properties ...
         *      </Properties>
         *      <Tables>
         *          <Object1> ... table definition and source ...</Object1>
         *          <Object2> ... table definition and source ...</Object2>
         *          ...
         *          <Object2> ... table definition and source ...</Object2>
         *      </Tables>
         *  </Grid>
         * 
         */

        /// <summary>
        /// Loads data from the specified file.
        /// </summary>
        /// <param name="fileName">File to load from.</param>
        public void LoadFromFile(string fileName)
        {
            // FileMode.Open throws when the file does not exist. FileShare.Read still lets other
            // readers open it.
            using (System.IO.FileStream stream = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read))
                LoadFromStream(stream);
        }

        /// <summary>
        /// Loads data from the specified stream.
        /// </summary>
        /// <param name="stream">Stream to load from.</param>
        public void LoadFromStream(System.IO.Stream stream)
        {
            // Stream.Length needs a seekable stream. A null or empty stream skips the XML branch
            // and loads from the DataSource instead.
            if (stream != null && stream.Length > 0)
            {
                // load data from file
                System.Xml.XmlDocument document = new System.Xml.XmlDocument();
                // With no resolver, external resources referenced by the XML are not fetched.
                document.XmlResolver = null;
                document.Load(stream);
                // The active table comes from Grid/Properties/ActiveTable, as written by
                // SaveToStream. Missing or empty text leaves DataMember unchanged.
                System.Xml.XmlElement node = document.SelectSingleNode("/Grid/Properties/ActiveTable") as System.Xml.XmlElement;
                if (node != null && !string.IsNullOrEmpty(node.InnerText))
                {
                    // set active table
                    DataMember = node.InnerText;
                }

                // load objects and properties
                System.Xml.XmlElement objects = document.SelectSingleNode("/Grid/Tables") as System.Xml.XmlElement;
                if (objects != null)
                {
                    // The storage is bound to this document, and LoadObjects reads the Tables
                    // element into a list of TableProperties.
                    DordaTro.DataStorage.XmlStorage<TableProperties> storage = new DordaTro.DataStorage.XmlStorage<TableProperties>(document);
                    System.Collections.Generic.List<TableProperties> tables = storage.LoadObjects(objects);

                    // update all tables
                    UpdateTableProperties(tables);
                    // The loaded table properties are applied first, and then the grid view is
                    // reloaded.
                    ReloadGridView();
                }

                // initialize all columns
                InitializeColumns(gridViewMain);
                // Returning here skips the DataSet fallback below, so data read from the file is
                // not replaced by DataSource contents.
                return;
            }

            // load data from database
            LoadFromDataSet();

            // initialize columns
            InitializeColumns(gridViewMain);
        }

        /// <summary>
        /// Writes the data to the specified file.
        /// </summary>
        /// <param name="fileName">File to write to.</param>
        public void SaveToFile(string fileName)
        {
            // FileMode.Create truncates an existing file, so the saved XML fully replaces its
            // contents.
            using (System.IO.FileStream stream = new System.IO.FileStream(fileName, System.IO.FileMode.Create))
                SaveToStream(stream);
        }

        /// <summary>
        /// Writes the data to the specified stream.
        /// </summary>
        /// <param name="stream">Stream to write to.</param>
        public void SaveToStream(System.IO.Stream stream)
        {
            // The document is built in the Grid/Properties/Tables shape that LoadFromStream reads
            // back.
            System.Xml.XmlDocument document = new System.Xml.XmlDocument();
            System.Xml.XmlElement root = document.CreateElement("Grid");
            document.AppendChild(root);

            System.Xml.XmlElement properties = document.CreateElement("Properties");
            root.AppendChild(properties);

            // DataMember is read once and stored as ActiveTable, so loading can restore the
            // selected table.
            string dataMember = DataMember;

            System.Xml.XmlElement activeTable = document.CreateElement("ActiveTable");
            activeTable.InnerText = DordaTro.Common.Utils.NonNullString(dataMember);
            properties.AppendChild(activeTable);
            System.Xml.XmlElement tables = document.CreateElement("Tables");
            root.AppendChild(tables);

            DordaTro.DataStorage.XmlStorage<TableProperties> storage = new DordaTro.DataStorage.XmlStorage<TableProperties>(document);
            // The properties of all tables, not just the focused one, are added under the Tables
            // element.
            System.Collections.Generic.List<TableProperties> objects = ListTableProperties();
            storage.AddObjects(objects, tables);

            DordaTro.Common.Utils.SaveXmlDocument(document, stream);
        }

        #endregion
        #endregion

        /// <summary>
        /// The old node's grid layout is saved with the flag true before DataMember changes, so
        /// settings shown for the previous table are kept when the view switches tables.
        /// </summary>
        private void SwitchFocusedNode(DevExpress.XtraTreeList.Nodes.TreeListNode oldNode, DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            // The wait cursor is disposed in finally, so it is released even if saving or
            // refreshing throws.
            DordaTro.Common.WaitCursor cursor = new DordaTro.Common.WaitCursor();
            try
            {
                if (oldNode != null)
                {
                    // The tree node is mapped back to its data record. Records that are not table
                    // nodes have no layout to save.
                    TablePathNode table = treeTables.GetDataRecordByNode(oldNode) as TablePathNode;
                    if (table != null)
                        table.SaveGridView(DataGrid.MainView as DevExpress.XtraGrid.Views.Grid.GridView, true);
                }

                // DataMember follows the focused object. A column selects its owning table:
                // focusing a column of table "Orders" sets "Orders". A table selects itself, and
                // anything else clears DataMember to null.
                object focusedObject = treeTables.FocusedObject;
                if (focusedObject != null && focusedObject is System.Data.DataColumn && (focusedObject as System.Data.DataColumn).Table != null)
                {
                    DataMember = (focusedObject as System.Data.DataColumn).Table.TableName;
                }
                else if (focusedObject is System.Data.DataTable)
                {
                    DataMember = (focusedObject as System.Data.DataTable).TableName;
                }
                else
                    DataMember = null;

                // The properties grid and the caption are refreshed after DataMember changes, so
                // they reflect the newly selected table.
                propertyGridProperties.RetrieveFields();
                RefreshTableCaption();
            }
            finally
            {
                if (cursor != null)
                    cursor.Dispose();
            }
        }

        /// <summary>
        /// Focus changes in the table tree pass the old and new nodes to SwitchFocusedNode.
        /// </summary>
        private void OnPathTreeFocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            SwitchFocusedNode(e.OldNode, e.Node);
        }

        /// <summary>
        /// Each change of the focused grid row rebuilds the column details for the new row.
        /// </summary>
        private void OnGridFocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            ShowColumnDetails(e.FocusedRowHandle);
        }

        /// <summary>
        /// The row property grid and the caption are reset first, so stale details are cleared even
        /// when the main view is not a GridView.
        /// </summary>
        private void RefreshTableCaption()
        {
            PropertyGridRow.SelectedObject = null;
            groupTables.Caption = "Tables";

            if (DataGrid.MainView == null || !(DataGrid.MainView is DevExpress.XtraGrid.Views.Grid.GridView))
                return;

            string dataMember = DataMember;
            if (!string.IsNullOrEmpty(dataMember))
            {
                // For example, a DataMember of "Orders" gives the caption "Tables (Orders)".
                groupTables.Caption = string.Format("Tables ({0})", dataMember);
            }

            // The details shown are for the row currently focused in the grid view.
            ShowColumnDetails(((DevExpress.XtraGrid.Views.Grid.GridView)DataGrid.MainView).FocusedRowHandle);
        }

        /// <summary>
        /// Updates column properties defined by focused grid view column.
        /// </summary>
        /// <param name="rowHandle">View row handle.</param>
        private void ShowColumnDetails(int rowHandle)
        {
            // The property grid is cleared before any early return, so a previous row's values
            // never stay visible.
            PropertyGridRow.SelectedObject = null;
            PropertyGridRow.RetrieveFields();
            if (CurrentTable == null)
                return;

            System.Data.DataRow viewRow = null;

            // get focused row
            object viewObject = DataGrid.MainView.GetRow(rowHandle);
            // A row handle that maps to no row object leaves the property grid empty.
            if (viewObject == null)
            {
                return;
            }
            else
            {
                // The view can return a DataRow directly or a DataRowView that wraps one. Any
                // other object type leaves viewRow null.
                if (viewObject is System.Data.DataRow)
                    viewRow = (System.Data.DataRow)viewObject;
                else if (viewObject is System.Data.DataRowView)
                    viewRow = ((System.Data.DataRowView)viewObject).Row;
            }

            if (viewRow == null)
                return;

            // update property grid
            DordaTro.Common.CustomClass properties = new DordaTro.Common.CustomClass(typeof(System.Data.DataRow).FullName);
            // One property descriptor is built for each column of the row's table.
            for (int i = 0, count = viewRow.Table.Columns.Count; i < count; i++)
            {
                System.Data.DataColumn dataColumn = viewRow.Table.Columns[i];
                // Schema metadata comes from the column's extended properties. A missing or
                // non-string entry becomes null through the as cast.
                string baseTableName = dataColumn.ExtendedProperties["SqlPythia\\Schema\\BaseTableName"] as string;
                string baseColumnName = dataColumn.ExtendedProperties["SqlPythia\\Schema\\BaseColumnName"] as string;
                string dataTypeName = dataColumn.ExtendedProperties["SqlPythia\\Schema\\DataTypeName"] as string;
                string columnSize = dataColumn.ExtendedProperties["SqlPythia\\Schema\\ColumnSize"] as string;
                string precision = dataColumn.ExtendedProperties["SqlPythia\\Schema\\NumericPrecision"] as string;
                string scale = dataColumn.ExtendedProperties["SqlPythia\\Schema\\NumericScale"] as string;
                string computed = dataColumn.ExtendedProperties["SqlPythia\\Schema\\IsExpression"] as string;
                string nullable = dataColumn.ExtendedProperties["SqlPythia\\Schema\\AllowDBNull"] as string;

                // The category is the base table name. A client-side expression overrides it,
                // server-computed applies only when no base table is known, and "<Values>" is the
                // final fallback.
                string category = baseTableName;
                // When no base column name is recorded, the DataColumn's own name is used in the
                // SQL description.
                if (string.IsNullOrEmpty(baseColumnName))
                    baseColumnName = dataColumn.ColumnName;

                if (!string.IsNullOrEmpty(dataColumn.Expression)) category = "<Computed (client)>";
                if (string.IsNullOrEmpty(category) && string.Compare(computed, "true", System.StringComparison.InvariantCultureIgnoreCase) == 0) category = "<Computed (server)>";
                if (string.IsNullOrEmpty(category)) category = "<Values>";

                // The displayed name prefers the column caption and falls back to the column name.
                string propertyName = dataColumn.Caption;
                if (string.IsNullOrEmpty(propertyName))
                    propertyName = dataColumn.ColumnName;

                // The type name is decorated only when metadata exists. "nvarchar" with size "50"
                // becomes "nvarchar(50)", and "decimal" with precision 18 and scale 2 becomes
                // "decimal(18, 2)". The char test runs first, and values that fail to parse leave
                // the name unchanged.
                if (!string.IsNullOrEmpty(dataTypeName))
                {
                    if (!string.IsNullOrEmpty(columnSize) && dataTypeName.IndexOf("char", System.StringComparison.InvariantCultureIgnoreCase) >= 0)
                    {
                        int iColumnSize;
                        if (int.TryParse(columnSize, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out iColumnSize))
                            dataTypeName += string.Format("({0})", iColumnSize);
                    }
                    else if (!string.IsNullOrEmpty(scale) && (dataTypeName.IndexOf("number", System.StringComparison.InvariantCultureIgnoreCase) >= 0 || dataTypeName.IndexOf("decimal", System.StringComparison.InvariantCultureIgnoreCase) >= 0))
                    {
                        int iPrecision;
                        int iScale;

                        if (int.TryParse(precision, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out iPrecision)
                            && int.TryParse(scale, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out iScale)
                           )
                        {
                            dataTypeName += string.Format("({0}, {1})", iPrecision, iScale);
                        }
                    }

                    // A nullability suffix is added only when AllowDBNull metadata exists. Any
                    // value other than "true" (case-insensitive) gives " not null", so the example
                    // becomes "decimal(18, 2) not null".
                    if (!string.IsNullOrEmpty(nullable))
                    {
                        if (string.Compare(nullable, "true", System.StringComparison.InvariantCultureIgnoreCase) == 0)
                            dataTypeName += " null";
                        else
                            dataTypeName += " not null";
                    }
                }

                // For example, "[Orders].[Total] decimal(18, 2) not null". With no base table name
                // the first bracket pair is empty, as in "[].[Total]".
                string sqlColumnName = string.Format("[{0}].[{1}] {2}", baseTableName, baseColumnName, dataTypeName);

                // Each descriptor carries the column name, the read-only flag, the category, the
                // SQL-style description, the display name, the data type and the row's current
                // cell value.
                DordaTro.Common.CustomPropertyDescriptor descriptor = new DordaTro.Common.CustomPropertyDescriptor(dataColumn.ColumnName, dataColumn.ReadOnly, true, category, sqlColumnName, propertyName, dataColumn.DataType, viewRow[dataColumn], null);
                properties.Add(descriptor);
            }

            // The whole property set is pushed to the grid at once, after every column has been
            // processed.
            PropertyGridRow.UpdateProperties(properties);
        }
    }
}
