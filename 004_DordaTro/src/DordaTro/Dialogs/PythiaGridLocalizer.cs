using DevExpress.XtraGrid.Localization;

namespace DordaTro.Dialogs
{
    /// <summary>
    /// DevExpress.XtraGrid localizer.
    /// </summary>
    public class PythiaGridLocalizer : GridLocalizer
    {
        /// <summary>
        /// Returns localized strings.
        /// </summary>
        /// <param name="id"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		
        public override string GetLocalizedString(GridStringId id)
        {
            // Passes every id straight to the DevExpress defaults, so grid captions and messages
            // only change once an id is handled here.
            return base.GetLocalizedString(id);
        }
    }
}
