namespace Database.Cursors
{
    /// <summary>
    /// The rows of a table that an optimized filter lets through.
    /// </summary>
    internal class FilterMap
    {
    }
}
