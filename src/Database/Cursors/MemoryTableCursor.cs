using VistaDB.DDA;

namespace Database.Cursors
{
    /// <summary>
    /// A cursor over a table in memory. Such a table has no identity columns and no indexes.
    /// </summary>
    internal class MemoryTableCursor : TableCursorBase
    {
        private readonly MemoryTable table;
        /// <summary>
        /// This indexes table.Rows. A value equal to Rows.Count means the cursor is past the last
        /// row.
        /// </summary>
        private int position;
        private bool opened;

        public MemoryTableCursor(SessionContext session, MemoryTable table, string tableName, string schemaName, int ordinal, int level, int options)
            : base(session, tableName, schemaName, ordinal, level, options)
        {
            this.table = table;
        }

        /// <summary>
        /// This is also true at once for an empty table, since position 0 equals a count of 0.
        /// </summary>
        public override bool Eof => position >= table.Rows.Count;

        public override bool IsNativeTable => false;

        public override bool Opened => opened;

        public override bool IsUpdatable => true;

        public override Cell GetCell(int ordinal) => GetCurrentRow().Cells[ordinal];

        /// <summary>
        /// Writes every current cell back into the table row at position. Updates that are not
        /// posted are lost, because RefreshRow rebuilds the cells from the table.
        /// </summary>
        public override void Post()
        {
            Cell[] cells = GetCurrentRow().Cells;
            for (int i = 0; i < cells.Length; i++) table.Rows[position][i] = cells[i].Value;
        }

        public override void Close() => opened = false;

        public override void Rewind() => ResetCursor();

        public override IVistaDBTableSchema GetSchema() => table;

        public override Cell GetLastIdentity(string columnName) => null;

        public override string CreateIndex(string expression, bool temporary) => null;

        public override int GetColumnCount() => table.ColumnNames.Length;

        protected override void OpenCursor(bool autoOpen) => opened = true;

        protected override bool SeekRow()
        {
            // A seek ignores any key and always restarts at the first row.
            ResetCursor();
            return !Eof;
        }

        protected override bool MoveNextRow()
        {
            // Stops at Eof, so repeated calls never move position beyond Rows.Count.
            if (!Eof) position++;
            RefreshRow();
            return !Eof;
        }

        protected override CursorRow CreateRow() => new CursorRow(GetColumnCount());

        protected override void RefreshRow()
        {
            // Prepare runs before the Eof check, so it also runs when there is no row to load.
            Prepare();
            if (Eof) return;
            Cell[] cells = GetCurrentRow().Cells;
            // Each cell is rebuilt from the table value, which overwrites any update that has not
            // been posted.
            for (int i = 0; i < cells.Length; i++) cells[i] = new Cell(table.Rows[position][i]);
        }

        protected override void SetCell(int ordinal, Cell value) => GetCurrentRow().Cells[ordinal] = value;

        protected override void ResetCursor()
        {
            position = 0;
            RefreshRow();
        }
    }
}
