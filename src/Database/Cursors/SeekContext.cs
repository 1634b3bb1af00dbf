using System;

namespace Database.Cursors
{
    /// <summary>
    /// What one seek is bound by: the ordinals of the cursors whose rows it refuses.
    /// </summary>
    internal class SeekContext
    {
        private readonly int[] refusedOrdinals;

        public SeekContext(params int[] refusedOrdinals)
        {
            this.refusedOrdinals = refusedOrdinals;
        }

        /// <summary>
        /// True when the seek refuses the rows of the cursor with this ordinal.
        /// </summary>
        public bool Refuses(int ordinal) => Array.IndexOf(refusedOrdinals, ordinal) >= 0;
    }
}
