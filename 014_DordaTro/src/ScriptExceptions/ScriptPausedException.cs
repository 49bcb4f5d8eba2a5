using System;

namespace ExecutionControl
{
    /// <summary>
    /// Exception subclass that adds only a parameterless constructor and a message constructor.
    /// </summary>
    class ScriptPausedException : Exception
    {
        public ScriptPausedException()
        {
        }

        public ScriptPausedException(String message)
            : base(message)
        {
        }
    }
}
