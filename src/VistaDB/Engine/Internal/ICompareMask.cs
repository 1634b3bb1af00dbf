namespace VistaDB.Engine.Internal
{
    /// <summary>
    /// Mask of the columns that take part when stored rows are compared.
    /// </summary>
    internal interface ICompareMask
    {
    }
}
