// Stand-in for Alsing SyntaxBox (Alsing.SourceCode.SyntaxDocumentParsers): the parser of a
// SyntaxDocument, which holds the syntax definition its rows are coloured by.
namespace Alsing.SourceCode.SyntaxDocumentParsers
{
    public class DefaultParser
    {
        private readonly SyntaxDocument document;

        internal DefaultParser(SyntaxDocument document)
        {
            this.document = document;
        }

        public SyntaxDefinition SyntaxDefinition { get; private set; }

        /// <summary>Takes the definition and colours every row of the document again by it.</summary>
        public void Init(SyntaxDefinition syntaxDefinition)
        {
            SyntaxDefinition = syntaxDefinition;
            document.ReparseAll();
        }
    }
}
