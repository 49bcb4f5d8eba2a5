using System;
using System.IO;
using Alsing.SourceCode;

namespace DordaTro.Dialogs
{
    /// <summary>
    /// The syntax definitions that this assembly embeds as SyntaxFiles.&lt;name&gt;.syn, and the
    /// UpdateSyntax hook through which the settings restyle each one as it is loaded.
    /// </summary>
    public static class SyntaxHighlighters
    {
        public enum SyntaxFile { None, Plsql, PythiaScript }

        public class UpdateSyntaxEventArgs : EventArgs
        {
            public UpdateSyntaxEventArgs(SyntaxFile syntaxFile, SyntaxDefinition syntaxDefinition)
            {
                SyntaxFile = syntaxFile;
                SyntaxDefinition = syntaxDefinition;
            }

            public SyntaxFile SyntaxFile { get; private set; }
            public SyntaxDefinition SyntaxDefinition { get; private set; }
        }

        /// <summary>Raised for every definition loaded with update, before it is handed out.</summary>
        public static event EventHandler<UpdateSyntaxEventArgs> UpdateSyntax;

        public static SyntaxDefinition GetSyntaxDefinition(SyntaxFile syntaxFile)
        {
            return GetSyntaxDefinition(syntaxFile, true);
        }

        /// <summary>
        /// A fresh definition read from the embedded file (null for None). With update the
        /// UpdateSyntax listeners apply the user's styles to it; without, it keeps the file's own.
        /// </summary>
        public static SyntaxDefinition GetSyntaxDefinition(SyntaxFile syntaxFile, bool update)
        {
            if (syntaxFile == SyntaxFile.None)
                return null;
            SyntaxDefinition syntax;
            using (Stream stream = typeof(SyntaxHighlighters).Assembly.GetManifestResourceStream("DordaTro.Dialogs.SyntaxFiles." + syntaxFile + ".syn"))
            using (StreamReader reader = new StreamReader(stream))
                syntax = new SyntaxDefinitionLoader().LoadXML(reader.ReadToEnd());
            EventHandler<UpdateSyntaxEventArgs> handler = UpdateSyntax;
            if (update && handler != null)
                handler(null, new UpdateSyntaxEventArgs(syntaxFile, syntax));
            return syntax;
        }
    }
}
