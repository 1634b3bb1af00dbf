namespace Database.Cursors
{
    /// <summary>
    /// An item of a statement's plan; table cursors are the ones that read rows.
    /// </summary>
    internal abstract class CursorItem
    {
    }
}
