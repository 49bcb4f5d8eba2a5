using System.Collections.ObjectModel;

namespace DordaTro.SqlScript
{
	/// <summary>
	/// One ScriptCommandOutput per result of a script command.
	/// </summary>
	public class ScriptCommandOutputCollection : Collection<ScriptCommandOutput>
	{
	}
}
