namespace DordaTro.Dialogs.Data
{
    /// <summary>
    /// A named set of stored servers, kept as one bank file. InitialName is the name the file
    /// has on disk, so a rename knows which file to move.
    /// </summary>
    public class ServerBank
    {
        public ServerBank()
        {
            ImageIndex = -1;
        }

        public ServerBank(string name) : this()
        {
            Name = name;
            InitialName = name;
        }

        public string Name { get; set; }
        public string InitialName { get; set; }
        public string Description { get; set; }
        public int ImageIndex { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
