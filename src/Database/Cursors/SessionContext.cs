namespace Database.Cursors
{
    /// <summary>
    /// The session that a cursor belongs to.
    /// </summary>
    internal class SessionContext
    {
        private readonly NameComparer nameComparer = new NameComparer();

        /// <summary>
        /// The session's comparer of schema and table names.
        /// </summary>
        public NameComparer GetNameComparer() => nameComparer;
    }
}
