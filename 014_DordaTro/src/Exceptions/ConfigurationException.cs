/*
 * Declares an internal Exception subtype that adds no data, offering only an empty constructor and
 * one passing a message to the base.
 */
using System;
using System.Runtime.CompilerServices;

namespace Exceptions
{
    internal class ConfigurationException : Exception
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConfigurationException()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConfigurationException(string message) : base(message)
        {
        }
    }
}
