/*
 * Contract for objects exposing a read-write memo text string.
 */
namespace DordaTro.Dialogs
{
    public interface IMemoHolder
    {
        string MemoText { get; set; }
    }
}
