/*
 * A catalog entry that adds no members and keeps everything from BasePopupItem.
 */
namespace DordaTro.Plugins.SqlEditor.Forms
{
	public class CatalogPopupItem : BasePopupItem
	{
	}
}
