/*
 * A function entry with no added members, sorted and displayed by caption.
 */
namespace DordaTro.Plugins.SqlEditor.Forms
{
	public class FunctionPopupItem : BasePopupItem
	{
	}
}
