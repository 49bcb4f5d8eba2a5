/*
 * A view entry with no added members, compared and shown by caption.
 */
namespace DordaTro.Plugins.SqlEditor.Forms
{
	public class ViewPopupItem : BasePopupItem
	{
	}
}
