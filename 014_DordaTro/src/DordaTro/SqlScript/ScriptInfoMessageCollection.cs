using System.Collections.ObjectModel;

namespace DordaTro.SqlScript
{
	/// <summary>
	/// The messages reported for one script command.
	/// </summary>
	public class ScriptInfoMessageCollection : Collection<ScriptInfoMessage>
	{
	}
}
