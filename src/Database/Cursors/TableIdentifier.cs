namespace Database.Cursors
{
    /// <summary>
    /// Identifies a table, or a key bound of a scope, to a cursor.
    /// </summary>
    internal class TableIdentifier
    {
    }
}
