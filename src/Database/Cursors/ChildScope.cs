namespace Database.Cursors
{
    /// <summary>
    /// The scope in which a cursor creates a child cursor.
    /// </summary>
    internal enum ChildScope
    {
    }
}
