/*
 * Kinds of value a define can hold, with fixed numeric codes.
 */
namespace DordaTro.Plugins.Base
{
    public enum DefineValueType
    {
        String = 0,
        Integer = 1,
        Float = 2,
        DateTime = 3,
        Lookup = 4,
        List = 5
    }
}
