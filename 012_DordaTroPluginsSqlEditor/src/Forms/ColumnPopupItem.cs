/*
 * A column entry with no members of its own, so it behaves exactly as BasePopupItem.
 */
namespace DordaTro.Plugins.SqlEditor.Forms
{
	public class ColumnPopupItem : BasePopupItem
	{
	}
}
