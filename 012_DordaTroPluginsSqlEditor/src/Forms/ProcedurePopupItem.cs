/*
 * A procedure entry that keeps all of BasePopupItem's behavior without overriding anything.
 */
namespace DordaTro.Plugins.SqlEditor.Forms
{
	public class ProcedurePopupItem : BasePopupItem
	{
	}
}
