/*
 * Exposes the base DataAdapter's protected FillSchema and Fill overloads that take an IDataReader,
 * so callers can shape a DataTable's columns and load its rows from a reader.
 */
using System.Data;
using System.Data.Common;
using System.Runtime.CompilerServices;

namespace Adapters
{
    internal class SchemaDataAdapter : DataAdapter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SchemaDataAdapter()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ApplySchema(DataTable table, SchemaType schemaType, IDataReader reader)
        {
            base.FillSchema(table, schemaType, reader);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int FillTable(DataTable table, IDataReader reader)
        {
            // Returns the count of rows Fill reports as added or refreshed.
            return base.Fill(table, reader);
        }
    }
}
