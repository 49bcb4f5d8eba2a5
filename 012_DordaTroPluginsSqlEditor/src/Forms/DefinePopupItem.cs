/*
 * A define entry that inherits its caption, image, description and caption ordering unchanged.
 */
namespace DordaTro.Plugins.SqlEditor.Forms
{
	public class DefinePopupItem : BasePopupItem
	{
	}
}
