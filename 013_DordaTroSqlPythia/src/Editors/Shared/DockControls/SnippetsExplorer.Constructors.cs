namespace DordaTro.SqlPythia.Editors.Shared.DockControls
{
    using DevExpress.XtraEditors;

    public partial class SnippetsExplorer : XtraUserControl
    {
        public SnippetsExplorer()
        {
            InitializeComponent();
        }

        private partial class SnippetNode
        {
            public SnippetNode(SortableSnippet snippet, string path)
                : base(snippet, path)
            {
                _Snippet = snippet;
            }
        }
    }
}
