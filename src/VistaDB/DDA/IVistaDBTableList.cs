namespace VistaDB.DDA
{
    /// <summary>
    /// The tables that a statement's cursors are opened on.
    /// </summary>
    internal interface IVistaDBTableList
    {
    }
}
