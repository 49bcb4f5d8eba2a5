/*
 * Holds the SqlPythiaCommand items that belong to one SqlPythiaScriptCommand, passing that owner
 * to the base collection.
 */
namespace DordaTro.SqlScript.Parsers.PythiaScript
{
	using System.Data.SqlClient;

	using DordaTro.Common;
    


	public class SqlPythiaCommandCollection : OwnedCollection<SqlPythiaScriptCommand, SqlPythiaCommand>
	{
        public SqlPythiaCommandCollection(SqlPythiaScriptCommand owner)
            : base(owner)
        {

        }

     
	}
}
