using System;
using System.Text;
using System.Reflection;

namespace DordaTro.DataStorage
{
	/// <summary>
	/// Represents parameter description for map between instance property or field to the query parameter.
	/// </summary>
	public class StorageParameter
	{
		private StorageColumnAttribute _column;
		private MemberInfo _member;

		internal StorageParameter(StorageColumnAttribute column, MemberInfo member)
		{
			_column = column;
			_member = member;
		}

		/// <summary>
		/// Gets storage parameter metadata defining parameter storage and passing laws.
		/// </summary>
		public StorageColumnAttribute Column { get { return _column; } internal set { _column = value; } }

		/// <summary>
		/// Gets reflection object where parameter value data is stored on instance.
		/// </summary>
		public MemberInfo Member { get { return _member; } internal set { _member = value; } }

		/// <summary>
		/// Gets name of the column where this parameter is stored.
		/// </summary>
		public string ColumnName
		{
			get
			{
				// A null or empty Column falls back to the member name, so renaming the member
				// changes the mapped column.
				if (String.IsNullOrEmpty(_column.Column))
					return _member.Name;
				return _column.Column;
			}
		}

		/// <summary>
		/// Gets name of the parameter.
		/// </summary>
		public string ParameterName
		{
			get
			{
				StringBuilder sb;
				Int32 i;
				Char c;

				// Works on a copy, so ColumnName itself is unchanged; an empty column name gives
				// an empty parameter name.
				sb = new StringBuilder(ColumnName);
				for (i = 0; i < sb.Length; i++)
				{
					c = sb[i];
					// Only ASCII letters are kept; accented or other Unicode letters become
					// underscores.
					if ('A' <= c && c <= 'Z') continue;
					if ('a' <= c && c <= 'z') continue;
					// A digit is allowed only after the first character, so "2Total" becomes
					// "_Total" and "Order Id" becomes "Order_Id".
					if (i > 0)
					{
						if ('0' <= c && c <= '9') continue;
					}
					if (c == '_') continue;
					// Different columns can map to the same name, as "A-B" and "A B" both give
					// "A_B".
					sb[i] = '_';
				}
				return sb.ToString();
			}
		}
	}
}
