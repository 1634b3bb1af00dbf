/*
 * Declares cell-level access to tabular data addressed by integer row and column orders. It covers
 * per-row version and id values, and per-cell null, participation and flush flags. Each cell holds
 * a main value and an auxiliary value, each readable as object or through a generic typed
 * overload.
 */
namespace VistaDB.Engine.Internal
{
    using Core;
    using DDA;

    internal interface IData
    {
        #region Properties...

        Row TemplateRow { get; }

        #endregion
        #region Methods...

        Row.Column GetTemplateColumn(int columnOrder);

        ICompareMask GetCompareMask();
        int GetRowVersionValue(int rowOrder);
        int GetRowIdValue(int rowOrder);
        void IncrementVersion(int rowOrder);

        bool GetIsNull(int rowOrder, int columnOrder);
        bool GetNoParticipation(int rowOrder, int columnOrder);
        void SetAsNull(int rowOrder, int columnOrder);
        bool GetNeedFlush(int rowOrder, int columnOrder);
        void SetNeedFlush(int rowOrder, int columnOrder, bool needFlush);

        object GetColumnData(int rowOrder, int columnOrder);
        TData GetColumnData<TData>(int rowOrder, int columnOrder);
        object GetAuxColumnData(int rowOrder, int columnOrder);
        TAux GetAuxColumnData<TAux>(int rowOrder, int columnOrder);

        void SetColumnData(int rowOrder, int columnOrder, object dataValue);
        void SetColumnData<TData>(int rowOrder, int columnOrder, TData dataValue);
        /// <summary>
        /// Overloads taking two values set a cell's main and auxiliary values in one call, while
        /// SetAuxColumnData changes only the auxiliary value.
        /// </summary>
        void SetColumnData(int rowOrder, int columnOrder, object dataValue, object auxDataValue);
        void SetColumnData<TData, TAux>(int rowOrder, int columnOrder, TData dataValue, TAux auxDataValue);
        void SetAuxColumnData(int rowOrder, int columnOrder, object auxDataValue);
        void SetAuxColumnData<TAux>(int rowOrder, int columnOrder, TAux auxDataValue);

        #endregion
    }
}
