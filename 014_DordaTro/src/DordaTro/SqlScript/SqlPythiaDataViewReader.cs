/*
 * Exposes a DataView as a forward-only DbDataReader and as a custom type descriptor, adding extra
 * columns built from expressions kept in the table's extended properties. The constructor builds
 * one ColumnDescriptor per DataTable column, then one per parsed computed-column expression. Each
 * descriptor reads either its bound DataColumn or an evaluator created from TableEvaluatorType.
 * Read advances rowIndex and caches the current DataRowView, which every value getter and each
 * descriptor's GetValue reads, so values exist only after Read returns true. String and byte[]
 * values are cut to the descriptor's data size.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;

using DordaTro.Common;
using DordaTro.SqlScript.Parsers.PythiaScript;

namespace DordaTro.SqlScript {
	public class SqlPythiaDataViewReader : System.Data.Common.DbDataReader, ICustomTypeDescriptor {
		/// <summary>
		/// Read only while the constructor builds descriptors, so it must be set before a reader is
		/// created. When null, or when the created instance is not a TableExpressionEvaluator,
		/// computed columns get no evaluator and read as DBNull.
		/// </summary>
		public static Type TableEvaluatorType = null;

		private System.Data.DataView	dataView;
		private System.Data.DataRowView	dataViewRow;
		/// <summary>
		/// Starts at -1 so the first Read moves to row 0; Close resets it to -1.
		/// </summary>
		private int						rowIndex;
		private bool					isClosed;
		private ColumnCollection		columns;

		public SqlPythiaDataViewReader(System.Data.DataView dataView) {
			this.dataView = dataView;
			this.rowIndex = -1;
			this.columns = new ColumnCollection(this);
			InitializeColumns();
		}

		/// <summary>
		/// Exactly one source is used per descriptor: the bound DataColumn when Column is set,
		/// otherwise the evaluator for the computed column.
		/// </summary>
		private class ColumnDescriptor : PropertyDescriptor, IOwnedType<SqlPythiaDataViewReader> {
			private SqlPythiaDataViewReader owner;
			private DataColumn column;
			private Column computedColumn;
			/// <summary>
			/// Maximum length for string and byte[] values; a negative size, such as
			/// DataColumn.MaxLength of -1 for an unlimited column, disables truncation.
			/// </summary>
			private int dataSize;
			private TableExpressionEvaluator evaluator;
			SqlPythiaDataViewReader IOwnedType<SqlPythiaDataViewReader>.Owner {
				get {
					return owner;
				}
				set {
					owner = value; 
				}
			}
			public DataColumn Column {
				get {
					return column;
				}
				set {
					column = value; 
				}
			}
			public Column GetComputedColumn() {
				return computedColumn;
			}
			public void SetComputedColumn(Column o) {
				computedColumn = o; 
			}
			public int GetDataSize() {
				return dataSize;
			}
			public void SetDataSize(int o) {
				dataSize = o; 
			}
			private TableExpressionEvaluator GetEvaluator() {
				return evaluator;
			}
			private void SetEvaluator(TableExpressionEvaluator o) {
				evaluator = o; 
			}
			public ColumnDescriptor(string o):base(o, null) {
			}
			public SqlPythiaDataViewReader GetOwner() {
				return ((IOwnedType<SqlPythiaDataViewReader>)this).Owner;
			}
			/// <summary>
			/// Clears any earlier evaluator, then builds a new one only for computed columns,
			/// initialized with the view and the column's expression.
			/// </summary>
			public void Initialize2(System.Data.DataView o) {
				SetEvaluator(null);
				if (GetComputedColumn() == null) {
					return;
				}
				if (SqlPythiaDataViewReader.TableEvaluatorType == null) {
					return;
				}
				SetEvaluator(Activator.CreateInstance(SqlPythiaDataViewReader.TableEvaluatorType) as TableExpressionEvaluator);
				if (GetEvaluator() == null) {
					return;
				}
				GetEvaluator().Initialize(o, GetComputedColumn().Expression);
			}
			/// <summary>
			/// For a computed column this runs the evaluator, so a following value read evaluates
			/// the expression a second time.
			/// </summary>
			public bool IsValueNull(System.Data.DataRowView o) {
				object obj = null;
				if (Column != null) {
					return o.Row.IsNull(Column);
				}
				if (GetEvaluator() == null) {
					return true;
				}
				obj = GetEvaluator().Evaluate(o);
				if (obj == null) {
					return true;
				}
				return obj == System.DBNull.Value;
			}
			/// <summary>
			/// The bound column takes precedence over the evaluator. Example with a data size of 5:
			/// "abcdefgh" becomes "abcde", and a 7-byte array becomes its first 5 bytes. With a
			/// size of 0 any non-empty string becomes "". A null result is returned as DBNull.
			/// </summary>
			public object GetColumnValue(System.Data.DataRowView o) {
				object obj = null;
				if (this.Column != null) {
					obj = o.Row[this.Column];
				} else if (this.GetEvaluator() != null) {
					obj = this.GetEvaluator().Evaluate(o);
				}
				if (obj is string && !string.IsNullOrEmpty((string)obj) && this.GetDataSize() >= 0 && ((string)obj).Length > this.GetDataSize()) {
					obj = ((string)obj).Substring(0, this.GetDataSize());
				} else if (obj is byte[] && this.GetDataSize() >= 0 && ((byte[])obj).Length > this.GetDataSize()) {
					var truncated = new byte[this.GetDataSize()];
					Array.Copy((byte[])obj, truncated, truncated.Length);
					obj = truncated;
				}
				if (obj == null) {
					obj = System.DBNull.Value;
				}
				return obj;
			}
			public override bool CanResetValue(object o) {
				return false;
			}
			public override Type ComponentType {
				get {
					return this.GetType();
				}
			}
			/// <summary>
			/// The component argument is ignored; the value always comes from the owning reader's
			/// current row. The reader must therefore be positioned by a successful Read first.
			/// </summary>
			public override object GetValue(object o) {
				var reader = this.GetOwner();
				if (reader == null) {
					return null;
				}
				return this.GetColumnValue((System.Data.DataRowView)reader.CurrentRowView);
			}
			public override string Category {
				get {
					return "Data";
				}
			}
			public override string Description {
				get {
					return "Value";
				}
			}
			public override string DisplayName {
				get {
					return "Value";
				}
			}
			public override bool IsBrowsable {
				get {
					return false;
				}
			}
			public override bool IsReadOnly {
				get {
					return true;
				}
			}
			public override void ResetValue(object o) {
			}
			public override bool ShouldSerializeValue(object o) {
				return false;
			}
			public override void SetValue(object o, object s) {
			}
			/// <summary>
			/// Falls back to string when the descriptor has neither a bound column nor a computed
			/// column.
			/// </summary>
			public override Type PropertyType {
				get {
					if (this.Column != null) {
						return this.Column.DataType;
					}
					if (this.GetComputedColumn() != null) {
						return this.GetComputedColumn().GetColumnTypeAsNetType();
					}
					return typeof(string);
				}
			}
		}
		/// <summary>
		/// Keeps a name-to-descriptor dictionary in step with the list through change
		/// notifications. The dictionary uses the default case-sensitive comparer, so name lookups
		/// match exactly.
		/// </summary>
		private class ColumnCollection : OwnedCollection<SqlPythiaDataViewReader, ColumnDescriptor> {
			private System.Collections.Generic.Dictionary<string, ColumnDescriptor> columnsByName = new System.Collections.Generic.Dictionary<string, ColumnDescriptor>();
			public ColumnCollection(SqlPythiaDataViewReader owner) : base(owner) {
			}
			protected override void FireCollectionChanged(OwnedCollectionChangeType o, object s, object t) {
				base.FireCollectionChanged(o, s, t);
				var oldColumn = (ColumnDescriptor)s;
				var newColumn = (ColumnDescriptor)t;
				switch (o) {
					// A reset rebuilds the map from every current item, skipping nulls and unnamed
					// descriptors.
					case OwnedCollectionChangeType.Reset:
						columnsByName.Clear();
						for (var i = 0; i < this.Count; i++) {
							var r = this[i];
							if (r == null) {
								continue;
							}
							if (string.IsNullOrEmpty(r.Name)) {
								continue;
							}
							columnsByName[r.Name] = r;
						}
						break;
					case OwnedCollectionChangeType.ItemInserted:
						if (newColumn == null) {
							break;
						}
						if (string.IsNullOrEmpty(newColumn.Name)) {
							break;
						}
						// A later descriptor with the same name replaces the earlier entry.
						columnsByName[newColumn.Name] = newColumn;
						break;
					case OwnedCollectionChangeType.ItemRemoved:
						if (oldColumn == null) {
							break;
						}
						if (columnsByName.ContainsKey(oldColumn.Name)) {
							columnsByName.Remove(oldColumn.Name);
						}
						break;
				}
			}
			/// <summary>
			/// Returns null for an unknown name; callers turn that into an
			/// IndexOutOfRangeException.
			/// </summary>
			public ColumnDescriptor this[string o] {
				get {
					ColumnDescriptor descriptor;
					if (!columnsByName.TryGetValue(o, out descriptor)) {
						return null;
					}
					return descriptor;
				}
			}
		}
		
		/// <summary>
		/// Returns null on any parse error, or when the parse result is not a Column.
		/// </summary>
		private static Column ParseColumn(string o) {
			var scanner = new Parsers.ColumnScript.Scanner();
			var parser = new Parsers.ColumnScript.Parser(scanner);
			Parsers.ColumnScript.ParseTree t = parser.Parse(o);
			if (t.Errors.Count > 0) {
				return null;
			}
			return t.Eval(new object[0]) as Column;
		}

		/// <summary>
		/// Collects every extended property whose key starts with the computed-columns prefix,
		/// ignoring case, and is longer than it. The value must be a non-empty string. The key
		/// suffix is not used; the column name comes from the parsed expression. Entries that fail
		/// to parse are dropped. The order follows the Hashtable enumeration of ExtendedProperties.
		/// </summary>
		private static List<Column> CreateComputedColumns(DataTable o) {
			var computedColumns = new System.Collections.Generic.List<Column>();
			foreach (var key in o.ExtendedProperties.Keys) {
				if (key is string) {
					if (((string)key).Length > 0) {
						var keyName = (string)key;
						if (keyName.StartsWith("SqlPythia\\ComputedColumns\\", StringComparison.InvariantCultureIgnoreCase)) {
							if (keyName.Length > "SqlPythia\\ComputedColumns\\".Length) {
								var expression = o.ExtendedProperties[keyName] as string;
								if (!string.IsNullOrEmpty(expression)) {
									var computedColumn = ParseColumn(expression);
									if (computedColumn != null) {
										computedColumns.Add(computedColumn);
									}
								}
							}
						}
					}
				}
			}
			return computedColumns;
		}

		/// <summary>
		/// Table columns are added first, then computed columns, so ordinals of the real columns
		/// match the DataTable's. Every name goes through the shared names list under a
		/// case-insensitive comparison, and the descriptor takes the returned name. A column with
		/// an empty name is first called "Column".
		/// </summary>
		private void InitializeColumns() {
			this.columns.Clear();
			if (this.dataView == null) {
				return;
			}
			DataTable o = this.dataView.Table;
			List<string> names = new List<string>();
			for (var i = 0; i < o.Columns.Count; i++) {
				var r = o.Columns[i];
				var columnName = r.ColumnName;
				if (string.IsNullOrEmpty(columnName)) {
					columnName = "Column";
				}
				columnName = Utils.AddUniqueStringSorted(names, columnName, StringComparison.CurrentCultureIgnoreCase, true);
				var descriptor = new ColumnDescriptor(columnName);
				descriptor.Column = r;
				descriptor.SetDataSize(r.MaxLength);
				descriptor.Initialize2(this.dataView);
				this.columns.Add(descriptor);
			}
			var computedColumns = CreateComputedColumns(o);
			for (var i = 0; i < computedColumns.Count; i++) {
				var computedColumn = computedColumns[i];
				// Expressions flagged as bound to the table get no descriptor.
				if (computedColumn.IsBoundToDataTable) {
					continue;
				}
				var dataSize = computedColumn.DataSize;
				// String and VarBinary expressions without a positive size default to 100. For
				// example, a String expression with size 0 has its values cut to 100 characters.
				if (dataSize <= 0) {
					var dataType = computedColumn.DataType;
					if (dataType == Column.ColumnType.String || dataType == Column.ColumnType.VarBinary) {
						dataSize = 100;
					}
				}
				var columnName = computedColumn.Name;
				if (string.IsNullOrEmpty(columnName)) {
					columnName = "Column";
				}
				columnName = Utils.AddUniqueStringSorted(names, columnName, StringComparison.CurrentCultureIgnoreCase, true);
				var descriptor = new ColumnDescriptor(columnName);
				descriptor.SetComputedColumn(computedColumn);
				descriptor.SetDataSize(dataSize);
				descriptor.Initialize2(this.dataView);
				this.columns.Add(descriptor);
			}
		}
		public override int Depth {
			get {
				return 0;
			}
		}
		/// <summary>
		/// Drops to 0 after Close, because Close clears the view.
		/// </summary>
		public override int FieldCount {
			get {
				if (this.dataView != null) {
					return this.columns.Count;
				}
				return 0;
			}
		}
		public override bool HasRows {
			get {
				if (this.dataView != null) {
					return this.dataView.Count > 0;
				}
				return false;
			}
		}
		public override bool IsClosed {
			get {
				return isClosed;
			}
		}
		/// <summary>
		/// Reports the number of rows in the view rather than a count of changed rows.
		/// </summary>
		public override int RecordsAffected {
			get {
				if (this.dataView == null) {
					return 0;
				}
				return this.dataView.Count;
			}
		}
		public override int VisibleFieldCount {
			get {
				return this.FieldCount;
			}
		}
		/// <summary>
		/// Reads from the row cached by the last Read; no row is read from the view here.
		/// </summary>
		public override object this[int ordinal] {
			get {
				return this.columns[ordinal].GetColumnValue(this.dataViewRow);
			}
		}
		public override object this[string name] {
			get {
				var descriptor = this.columns[name];
				if (descriptor == null) {
					throw new System.IndexOutOfRangeException("Invalid column name.");
				}
				return descriptor.GetColumnValue(this.dataViewRow);
			}
		}
		/// <summary>
		/// After Close, Read returns false and FieldCount is 0. The reader cannot be reopened,
		/// because the view reference is gone.
		/// </summary>
		public override void Close() {
			this.dataView = null;
			this.columns.Clear();
			this.dataViewRow = null;
			this.rowIndex = -1;
			this.isClosed = true;
		}
		public override bool GetBoolean(int ordinal) {
			return (bool)this[ordinal];
		}
		public override byte GetByte(int ordinal) {
			return (byte)this[ordinal];
		}
		/// <summary>
		/// With a null buffer it returns the full length. Otherwise it copies the smaller of the
		/// bytes left after dataOffset and length. Example: 10 bytes, dataOffset 4, length 8 copies
		/// 6 bytes. An offset at or past the end copies nothing and returns 0.
		/// </summary>
		public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) {
			var bytes = (byte[])(this[ordinal]);
			if (bytes == null) {
				return 0;
			}
			if (buffer == null) {
				return bytes.LongLength;
			}
			var count = Math.Min(bytes.LongLength - dataOffset, length);
			if (count <= 0) {
				return 0;
			}
			Array.Copy(bytes, dataOffset, buffer, bufferOffset, count);
			return count;
		}
		public override char GetChar(int ordinal) {
			return (char)this[ordinal];
		}
		/// <summary>
		/// The stored value must be a char[]; the counting works the same way as in GetBytes.
		/// </summary>
		public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) {
			var chars = (char[])(this[ordinal]);
			if (chars == null) {
				return 0;
			}
			if (buffer == null) {
				return chars.LongLength;
			}
			var count = Math.Min(chars.LongLength - dataOffset, length);
			if (count <= 0) {
				return 0;
			}
			Array.Copy(chars, dataOffset, buffer, bufferOffset, count);
			return count;
		}
		public override string GetDataTypeName(int ordinal) {
			return this.GetFieldType(ordinal).Name;
		}
		public override DateTime GetDateTime(int ordinal) {
			return (DateTime)this[ordinal];
		}
		public override decimal GetDecimal(int ordinal) {
			return (decimal)this[ordinal];
		}
		public override double GetDouble(int ordinal) {
			return (double)this[ordinal];
		}
		/// <summary>
		/// Enumerates the view's DataRowView items independently of the Read position; returns null
		/// once closed.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override System.Collections.IEnumerator GetEnumerator() {
			if (this.dataView == null) {
				return null;
			}
			return this.dataView.GetEnumerator();
		}
		public override Type GetFieldType(int ordinal) {
			return this.columns[ordinal].PropertyType;
		}
		public override float GetFloat(int ordinal) {
			return (float)this[ordinal];
		}
		public override Guid GetGuid(int ordinal) {
			return (Guid)this[ordinal];
		}
		public override short GetInt16(int ordinal) {
			return (short)this[ordinal];
		}
		public override int GetInt32(int ordinal) {
			return (int)this[ordinal];
		}
		public override long GetInt64(int ordinal) {
			return (long)this[ordinal];
		}
		public override string GetName(int ordinal) {
			return this.columns[ordinal].Name;
		}
		public override int GetOrdinal(string name) {
			var descriptor = this.columns[name];
			if (descriptor == null) {
				throw new System.IndexOutOfRangeException("Invalid column name.");
			}
			// The name is matched case-sensitively through the collection's map, then converted to
			// a list position.
			return this.columns.IndexOf(descriptor);
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override Type GetProviderSpecificFieldType(int ordinal) {
			return this.GetFieldType(ordinal);
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override object GetProviderSpecificValue(int ordinal) {
			return GetValue(ordinal);
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override int GetProviderSpecificValues(object[] values) {
			return GetValues(values);
		}
		/// <summary>
		/// Builds only four schema columns. DataType holds the type's full name as a string, and
		/// ColumnSize is the descriptor's data size, which can be -1 for unlimited bound columns.
		/// </summary>
		public override DataTable GetSchemaTable() {
			var schemaTable = new DataTable("Schema");
			schemaTable.Columns.Add("ColumnName", typeof(string));
			schemaTable.Columns.Add("ColumnOrdinal", typeof(int));
			schemaTable.Columns.Add("ColumnSize", typeof(int));
			schemaTable.Columns.Add("DataType", typeof(string));
			for (var i = 0; i < this.columns.Count; i++) {
				var c = this.columns[i];
				Type dataType = c.PropertyType;
				System.Data.DataRow row = schemaTable.NewRow();
				row[0] = c.Name;
				row[1] = i;
				row[2] = c.GetDataSize();
				row[3] = dataType == null ? null : dataType.FullName;
				schemaTable.Rows.Add(row);
			}
			return schemaTable;
		}
		public override string GetString(int ordinal) {
			return (string)(this[ordinal]);
		}
		public override object GetValue(int ordinal) {
			return this[ordinal];
		}
		/// <summary>
		/// Returns 0 when the array is null or no row is current; otherwise it fills as many slots
		/// as both the array and the column list allow.
		/// </summary>
		public override int GetValues(object[] values) {
			if (values == null) {
				return 0;
			}
			if (this.dataViewRow == null) {
				return 0;
			}
			int count = System.Math.Min(this.columns.Count, values.Length);
			for(var i = 0; i < count; i++) {
				values[i] = this.columns[i].GetColumnValue(this.dataViewRow);
			}
			return count;
		}
		public override bool IsDBNull(int ordinal) {
			return this.columns[ordinal].IsValueNull(this.dataViewRow);
		}
		public override bool NextResult() {
			return false;
		}
		/// <summary>
		/// The cached row is cleared first, so after the last row CurrentRowView is null. Example
		/// with 3 rows: successive calls move rowIndex from -1 to 0, 1 and 2, and the fourth call
		/// finds 2 &gt;= 2 and returns false.
		/// </summary>
		public override bool Read() {
			this.dataViewRow = null;
			if (this.dataView == null) {
				return false;
			}
			if (this.isClosed) {
				return false;
			}
			if (this.rowIndex >= this.dataView.Count - 1) {
				return false;
			}
			this.rowIndex++;
			this.dataViewRow = this.dataView[this.rowIndex];
			return true;
		}
		/// <summary>
		/// Exposes the descriptor's data size, which is the truncation limit applied to string and
		/// byte[] values.
		/// </summary>
		public int GetMaxLength(int ordinal) {
			return this.columns[ordinal].GetDataSize();
		}
		public int RowCount {
			get {
				if (this.dataView == null) {
					return 0;
				}
				return this.dataView.Count;
			}
		}
		public DataView DataView {
			get {
				return this.dataView;
			}
		}
		/// <summary>
		/// ColumnDescriptor.GetValue reads this to find the row whose values it returns.
		/// </summary>
		public DataRowView CurrentRowView {
			get {
				return this.dataViewRow;
			}
		}
		/// <summary>
		/// Disposing also closes the reader, releasing the view and the descriptors.
		/// </summary>
		protected override void Dispose(bool disposing) {
			base.Dispose(disposing);
			this.Close();
		}
		public virtual AttributeCollection GetAttributes() {
			return TypeDescriptor.GetAttributes(this, true);
		}
		public virtual string GetClassName() {
			return this.GetType().Name;
		}
		public virtual string GetComponentName() {
			return TypeDescriptor.GetComponentName(this, true);
		}
		public virtual TypeConverter GetConverter() {
			return TypeDescriptor.GetConverter(this, true);
		}
		public virtual EventDescriptor GetDefaultEvent() {
			return TypeDescriptor.GetDefaultEvent(this, true);
		}
		public virtual PropertyDescriptor GetDefaultProperty() {
			return TypeDescriptor.GetDefaultProperty(this, true);
		}
		public virtual object GetEditor(Type editorBaseType) {
			return TypeDescriptor.GetEditor(this, editorBaseType, true);
		}
		public virtual EventDescriptorCollection GetEvents(Attribute[] attributes) {
			return TypeDescriptor.GetEvents(this, attributes, true);
		}
		public virtual EventDescriptorCollection GetEvents() {
			return TypeDescriptor.GetEvents(this, true);
		}
		/// <summary>
		/// Returns the column descriptors and ignores the attribute filter. The parameterless
		/// overload instead returns the reader's own reflected properties, without the columns.
		/// </summary>
		public virtual PropertyDescriptorCollection GetProperties(Attribute[] attributes) {
			return new PropertyDescriptorCollection(this.columns.ToArray());
		}
		public virtual PropertyDescriptorCollection GetProperties() {
			return TypeDescriptor.GetProperties(this, true);
		}
		/// <summary>
		/// Returning the reader matches how descriptors read values, since they ignore the
		/// component passed to GetValue.
		/// </summary>
		public object GetPropertyOwner(PropertyDescriptor pd) {
			return this;
		}
	}
}
