/*
 * A schema entry with no own members, distinct only by its type.
 */
namespace DordaTro.Plugins.SqlEditor.Forms
{
	public class SchemaPopupItem : BasePopupItem
	{
	}
}
