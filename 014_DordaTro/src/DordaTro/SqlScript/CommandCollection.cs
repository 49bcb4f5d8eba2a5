namespace DordaTro.SqlScript
{
	/// <summary>
	/// Collection of SqlPythiaScriptCommand items owned by a SqlPythiaScript, through the
	/// OwnedCollection base.
	/// </summary>
	public class CommandCollection : DordaTro.Common.OwnedCollection<SqlPythiaScript, SqlPythiaScriptCommand>
	{
		#region CommandCollection()

		/// <summary>
		/// Only this assembly can construct it, and the owning script is passed to the base.
		/// </summary>
		internal CommandCollection( SqlPythiaScript script )
			: base( script )
		{
		}
		#endregion
	}
}
