/*****************************************************

Purpose:    This class specifices the item which will appear in the popup window.
            The item describes the database keyword type: SELECT, FROM, etc. .

******************************************************/
#region USING DIRECTIVES


#endregion USING DIRECTIVES


#region NAMESPACE

namespace DordaTro.Plugins.SqlEditor.Forms
{
#endregion NAMESPACE

	/// <summary>
	/// This class specifices the item which will appear in the popup window.
	/// </summary>
	public class KeywordPopupItem : BasePopupItem
	{
	}
}
