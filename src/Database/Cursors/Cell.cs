namespace Database.Cursors
{
    /// <summary>
    /// One column's value in a cursor's row.
    /// </summary>
    internal class Cell
    {
        public Cell(object value)
        {
            Value = value;
        }

        public object Value { get; }
    }
}
