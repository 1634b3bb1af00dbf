using Database.Cursors;
using Xunit;

namespace Database.Tests
{
    public class CursorTests : LicenseHeld
    {
        /// <summary>
        /// Holds rows (1, "a") and (2, "b"). xUnit makes a new instance per test, so Post in one
        /// test does not change another test's table.
        /// </summary>
        private readonly MemoryTable table = new MemoryTable(new[] { "id", "name" }, new object[] { 1, "a" }, new object[] { 2, "b" });

        private MemoryTableCursor Cursor(string tableName = "People", string schemaName = null, int ordinal = 0)
        {
            return new MemoryTableCursor(new SessionContext(), table, tableName, schemaName, ordinal, 0, 0);
        }

        [Fact]
        public void WalksTheRows()
        {
            MemoryTableCursor cursor = Cursor();
            cursor.EnsureOpen();
            Assert.True(cursor.Opened);
            // Navigate(null) puts the cursor on the first row.
            Assert.True(cursor.Navigate(null));
            Assert.Equal(1, cursor.GetValue(0));
            Assert.True(cursor.Next(null));
            Assert.Equal("b", cursor.GetValue(1));
            Assert.False(cursor.Next(null));
            // Past the last row, GetValue gives null instead of throwing.
            Assert.Null(cursor.GetValue(0));
        }

        [Fact]
        public void RefusedSeekReportsNoRow()
        {
            MemoryTableCursor cursor = Cursor(ordinal: 3);
            cursor.EnsureOpen();
            Assert.True(cursor.Navigate(new SeekContext(5)));
            // With ordinal 3, seek context 3 is refused and leaves no current row, so Next fails
            // too.
            Assert.False(cursor.Navigate(new SeekContext(3)));
            Assert.False(cursor.Next(null));
            Assert.Null(cursor.GetValue(0));
        }

        [Fact]
        public void NextAfterSkipReportsTheFirstRow()
        {
            MemoryTableCursor cursor = Cursor();
            cursor.EnsureOpen();
            cursor.Navigate(null);
            cursor.Next(null);
            // After Skip, Next gives the first row again instead of advancing.
            cursor.Skip();
            Assert.True(cursor.Next(null));
            Assert.Equal(1, cursor.GetValue(0));
            Assert.True(cursor.Next(null));
            Assert.Equal(2, cursor.GetValue(0));
        }

        [Fact]
        public void PostWritesAndRefreshDropsUpdates()
        {
            MemoryTableCursor cursor = Cursor();
            cursor.EnsureOpen();
            cursor.Navigate(null);
            cursor.UpdateCell(1, new Cell("z"));
            cursor.Post();
            Assert.Equal("z", table.Rows[0][1]);
            // This update is never posted, so Refresh drops it and both the cursor and the table
            // keep "z".
            cursor.UpdateCell(1, new Cell("q"));
            cursor.Refresh();
            Assert.Equal("z", cursor.GetValue(1));
            Assert.Equal("z", table.Rows[0][1]);
        }

        [Fact]
        public void RecheckClearsRowUpdated()
        {
            MemoryTableCursor cursor = Cursor();
            cursor.EnsureOpen();
            cursor.Navigate(null);
            // RecheckRow clears RowUpdated, and the next Navigate sets it again.
            Assert.True(cursor.RecheckRow(null));
            Assert.False(cursor.RowUpdated);
            cursor.Navigate(null);
            Assert.True(cursor.RowUpdated);
        }

        [Fact]
        public void LinkedCursorsFollow()
        {
            MemoryTableCursor first = Cursor();
            MemoryTableCursor second = Cursor();
            first.LinkCursor(second);
            // Repeating the same link still leaves one ordinal per cursor in the asserts below.
            first.LinkCursor(second);

            CursorList cursors = new CursorList();
            int position = 0;
            first.AddChildCursor(null, default(ChildScope), cursors, false, ref position);
            second.AddChildCursor(null, default(ChildScope), cursors, false, ref position);
            // Each AddChildCursor call appends one cursor and advances position, so second gets
            // ordinal 1.
            Assert.Equal(2, position);
            Assert.Same(second, cursors[1]);
            Assert.Equal(1, second.GetOrdinal());

            first.EnsureOpen();
            first.Navigate(null);
            // Opening the first cursor also opens its linked cursor.
            Assert.True(second.Opened);
            second.Next(null);
            Assert.Equal(2, second.GetValue(0));
            // Moving the first cursor rewinds the linked one, so second is back on id 1 while
            // first is on its second row.
            first.Next(null);
            Assert.Equal(1, second.GetValue(0));
        }

        [Fact]
        public void EqualWhenSchemaAndTableNamesMatchIgnoringCase()
        {
            // A null schema name and an empty one count as equal, and table names compare ignoring
            // case.
            Assert.True(Cursor("People", null).IsEquals(Cursor("PEOPLE", "")));
            Assert.False(Cursor("People").IsEquals(Cursor("Orders")));
        }
    }
}
