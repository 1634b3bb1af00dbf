namespace VistaDB.DDA
{
    /// <summary>
    /// The indexes of a table.
    /// </summary>
    internal interface IVistaDBIndexList
    {
    }
}
