/*
 * Immutable value that points into an IData store by row and column order. A negative order marks
 * the reference as spanning several rows or columns rather than one.
 */
namespace VistaDB.Engine.Core
{
    using Internal;

    internal struct DataRef
    {
        #region Fields...

        internal readonly IData Data;
        internal readonly int RowOrder;
        internal readonly int ColumnOrder;

        #endregion

        #region Construction...

        internal DataRef(IData data, int rowOrder, int columnOrder)
        {
            this.Data = data;
            this.RowOrder = rowOrder;
            this.ColumnOrder = columnOrder;
        }

        #endregion

        #region Properties...

        internal bool MultiRow
        {
            // Any negative row order counts as multi-row, not only a particular value.
            get { return RowOrder < 0; }
        }

        internal bool MultiColumn
        {
            get { return ColumnOrder < 0; }
        }

        #endregion
    }
}
