namespace VistaDB.DDA
{
    /// <summary>
    /// The schema of a table that a cursor reads.
    /// </summary>
    internal interface IVistaDBTableSchema
    {
    }
}
