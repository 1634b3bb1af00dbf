using System.Collections.Generic;

namespace Database.Cursors
{
    /// <summary>
    /// A statement's cursors by position.
    /// </summary>
    internal class CursorList
    {
        private readonly List<TableCursorBase> cursors = new List<TableCursorBase>();

        public TableCursorBase this[int position] => cursors[position];

        public int Count => cursors.Count;

        /// <summary>
        /// Appends a cursor.
        /// </summary>
        public void Add(TableCursorBase cursor) => cursors.Add(cursor);
    }
}
