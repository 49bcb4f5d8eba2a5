namespace History
{
    /// <summary>
    /// One open #if / #ifdef / #ifndef block of a script file while its directives are applied.
    /// </summary>
    internal class HistoryEntry
    {
        /// <summary>
        /// Whether the text around the block is in use; an inactive block never becomes active.
        /// </summary>
        public bool ParentActive;

        /// <summary>
        /// Whether the text of the current branch is in use.
        /// </summary>
        public bool Active;

        /// <summary>
        /// Whether one branch of the block was already taken, so #elif and #else are skipped.
        /// </summary>
        public bool Taken;

        public HistoryEntry(bool parentActive, bool condition)
        {
            this.ParentActive = parentActive;
            this.Active = parentActive && condition;
            this.Taken = condition;
        }

        /// <summary>
        /// Moves to the next branch (#elif with its condition, #else with true).
        /// </summary>
        public void NextBranch(bool condition)
        {
            this.Active = this.ParentActive && !this.Taken && condition;
            this.Taken = this.Taken || condition;
        }
    }
}
