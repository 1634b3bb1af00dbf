namespace VistaDB
{
    /// <summary>
    /// The data types that functions return and take.
    /// </summary>
    internal enum VistaDBType
    {
        NChar,
        Int
    }
}
