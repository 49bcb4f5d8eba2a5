/*
 * Defines an internal Exception subtype whose only members are a parameterless constructor and one
 * that forwards a message to Exception.
 */
using System;
using System.Runtime.CompilerServices;

namespace Errors
{
    internal class ParseException : Exception
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ParseException()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ParseException(string message) : base(message)
        {
        }
    }
}
