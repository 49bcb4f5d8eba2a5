/*
 * A StringDictionary subclass with two internal static helpers that return constant true and
 * false. Inlining is disabled for both.
 */
using System.Runtime.CompilerServices;
using System.Data.Common;
using DordaTro.Common;

namespace DordaTro.Plugins.Base
{
    public class TaskDefines : StringDictionary
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse()
        {
            return false;
        }
    }
}
