using System.Collections.Generic;
using VistaDB.DDA;

namespace Database.Cursors
{
    /// <summary>
    /// A table held in memory: its column names and its rows of values.
    /// </summary>
    internal class MemoryTable : IVistaDBTableSchema
    {
        public MemoryTable(string[] columnNames, params object[][] rows)
        {
            ColumnNames = columnNames;
            Rows = new List<object[]>(rows);
        }

        public string[] ColumnNames { get; }

        public List<object[]> Rows { get; }
    }
}
