using System;
using System.ComponentModel;
using System.Data;
using System.Drawing.Design;
using DordaTro.Common;
using DordaTro.DataStorage;

namespace DordaTro.Plugins.Base
{
	/// <summary>
	/// Base for items fed by one table of a DataSet, narrowed by an optional row filter and sort
	/// order.
	/// </summary>
	public abstract class ItemDataTemplate : ItemTemplate
	{
		private string tableName = "";
		[DescriptionAttribute("Table that will provide data for selected item.")]
		[CategoryAttribute("Source")]
		[RefreshPropertiesAttribute(RefreshProperties.All)]
		[TypeConverterAttribute(typeof(TableConverters.ItemTemplateTableConverter))]
		[DisplayNameAttribute("Table")]
		[XmlStoragePropertyAttribute]
		[ParenthesizePropertyNameAttribute(true)]
		public string TableName
		{
			get { return Utils.NonNullString(tableName); }
			set { tableName = Utils.NonNullString(value); }
		}

		private string filter = "";
		[DefaultValueAttribute("")]
		[DescriptionAttribute("Filter on selected table.")]
		[CategoryAttribute("Source")]
		[XmlStoragePropertyAttribute]
		[EditorAttribute(typeof(FilterEditor), typeof(UITypeEditor))]
		public string Filter
		{
			get { return Utils.NonNullString(filter); }
			set { filter = Utils.NonNullString(value); }
		}

		private string sort = "";
		[DefaultValueAttribute("")]
		[CategoryAttribute("Source")]
		[DescriptionAttribute("Sort order on selected table.")]
		[XmlStoragePropertyAttribute]
		[TypeConverterAttribute(typeof(ColumnNameConverter))]
		public string Sort
		{
			get { return Utils.NonNullString(sort); }
			set { sort = Utils.NonNullString(value); }
		}

		/// <summary>
		/// Verifies validity of template. Throws exception if not valid.
		/// </summary>
		public override void ValidateTemplate()
		{
			if (string.IsNullOrEmpty(TableName))
				throw new Exception("Table name can not be empty.");

			// With no DataSet, the table, filter and sort are not checked, so validation passes on
			// the name alone.
			DataSet dataSet = DataSet;
			if (dataSet != null)
			{
				DataTable dataTable = dataSet.Tables[TableName];
				if (dataTable == null)
					throw new Exception(string.Format("Table \"{0}\" does not exists.", TableName));

				// Constructing the view is the only check of filter and sort: the constructor
				// throws on a bad expression or unknown sort column.
				if (
				  !string.IsNullOrEmpty(Filter) || 
				  !string.IsNullOrEmpty(Sort))
				{
					// Create DataView to validate filter
					DataView dataView = new DataView(dataTable, Filter, Sort, DataViewRowState.CurrentRows);
					// The view is needed only for the checks its constructor makes.
					dataView.Dispose();
				}
			}
		}

		/// <summary>
		/// Creates new DataView using previously calculated DataSet schema
		/// </summary>
		/// <returns>Instance of DataView on the selected table</returns>
		public DataView CreateDataView()
		{
			return CreateDataView(DataSet);
		}
		
		/// <summary>
		/// Creates new instance of DataView on the selected table of the given DataSet. 
		/// </summary>
		/// <param name="dataSet">Instance of DataSet that contains schema (return by GetDataSetSchema())</param>
		/// <returns>Instance of DataView on the selected table</returns>
		public virtual DataView CreateDataView(DataSet dataSet)
		{
			// Unlike ValidateTemplate, this returns null instead of throwing, so callers must
			// check for null.
			if (dataSet == null)
				return null;

			if (string.IsNullOrEmpty(TableName))
				return null;

			DataTable dataTable = dataSet.Tables[TableName];
			if (dataTable == null)
				return null;

			// CurrentRows leaves out deleted rows. A bad filter or sort throws here.
			return new DataView(dataTable, Filter, Sort, DataViewRowState.CurrentRows);
		}
	}
}
