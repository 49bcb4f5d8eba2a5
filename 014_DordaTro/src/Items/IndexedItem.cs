namespace Items
{
    /// <summary>
    /// A value of the global script split, carrying the offset in the script text where it starts.
    /// </summary>
    internal class IndexedItem
    {
        private readonly int index;

        public IndexedItem(int index)
        {
            this.index = index;
        }

        public int Index
        {
            get { return this.index; }
        }
    }
}
