/*
 * Icons an info box can show, numbered as plain sequential integers rather than system icon
 * constants; the alias names at the end reuse their targets' values.
 */
namespace DordaTro.Dialogs.InfoBoxDialogs
{
    public enum InfoBoxIcon
    {
        None = -1,
        /// <summary>
        /// Starts at 0 because None is -1, so Check is 1, Delete 2 and so on.
        /// </summary>
        Information,
        Check,
        Delete,
        Warning,
        Stop,
        Add,
        Error,
        Save,
        Document,
        Wizard,
        Database,
        Database2,
        Table,
        View,
        Procedure,
        Function,
        Connection,
        ObjectConfig,
        Question,
        // Names some callers use for the icons above.
        Exclamation = Warning,
        WARNING = Warning,
        QuestionMarkBlue = Question,
        QuestionWarning = Question,
        EditRTF = Document,
    }
}
