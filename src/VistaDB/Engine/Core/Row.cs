namespace VistaDB.Engine.Core
{
    /// <summary>
    /// A row of a data source; a template row describes the column layout without stored values.
    /// </summary>
    internal class Row
    {
        /// <summary>
        /// One column of a row.
        /// </summary>
        internal class Column
        {
        }
    }
}
