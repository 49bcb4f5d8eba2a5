namespace DordaTro.Dialogs
{
    /// <summary>A row under an object node (for example a table's column).</summary>
    public class ChildPathNode : BasePathNode
    {
        public ChildPathNode(object obj)
        {
            Object = obj;
        }

        public override string Name
        {
            get { return base.Name ?? System.Convert.ToString(Object); }
            set { base.Name = value; }
        }

        public object Object { get; set; }
    }
}
