/*
 * Declares an owner link for owned items and the change kinds of an owned collection.
 */
namespace DordaTro.Common
{
    public interface IOwnedType<T>
    {
        T Owner { get; set; }
    }

    public enum OwnedCollectionChangeType
    {
        Reset,
        ItemInserted,
        ItemRemoved,
        ItemReplaced
    }
}
