namespace Database.Cursors
{
    /// <summary>
    /// The row that a cursor reads into: the cells of its current row.
    /// </summary>
    internal class CursorRow
    {
        public CursorRow(int columnCount)
        {
            Cells = new Cell[columnCount];
        }

        public Cell[] Cells { get; }
    }
}
