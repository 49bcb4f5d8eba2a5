/*
 * A table entry that adds nothing to the base popup item's data.
 */
namespace DordaTro.Plugins.SqlEditor.Forms
{
	public class TablePopupItem : BasePopupItem
	{
	}
}
