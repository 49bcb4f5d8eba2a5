using System;

namespace DordaTro.Dialogs
{
    /// <summary>An object of a PathTree got a new full path; throwing refuses it.</summary>
    public class UpdateNodePathEventArgs : EventArgs
    {
        public UpdateNodePathEventArgs(object obj, string newPath)
        {
            Object = obj;
            NewPath = newPath;
        }

        public object Object { get; private set; }
        public string NewPath { get; private set; }
    }
}
