/*
 * Abstract base for table cursors that keeps per-row state flags and a revision counter, and
 * leaves all driver work (opening, seeking, moving, reading and writing cells) to subclasses
 * through abstract members. Navigate and Next set the availability flags from a SeekContext and
 * the subclass result, then pass the same context on to the linked cursor, so cursors chained by
 * AddChildCursor move together. Skip defers a move to the next Next call. Prepare must run before
 * GetCurrentRow returns a row, and ClearCurrentRow drops it so the next Prepare builds a fresh
 * one. Many virtual members (triggers, scans, filtering, scope, indexes) default to no-ops or
 * fixed results.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using VistaDB;

namespace Database.Cursors
{
    [LicenseProvider(typeof(LicenseEngine))]
    internal abstract class TableCursorBase : CursorItem
    {
        /// <summary>
        /// Supplies the name comparer that IsEquals uses for schema and table names.
        /// </summary>
        protected SessionContext Session;
        /// <summary>
        /// Table name
        /// </summary>
        protected string TableName;
        /// <summary>
        /// Schema name
        /// </summary>
        protected string SchemaName;
        /// <summary>
        /// Position of this cursor in its CursorList; AddChildCursor overwrites it, and Navigate
        /// passes it to SeekContext.Refuses.
        /// </summary>
        protected int Ordinal;
        protected int Level;
        protected int Options;
        /// <summary>
        /// Starts at 0 and is incremented by Navigate, Next, Skip and UpdateCell.
        /// </summary>
        protected long Revision;
        private CursorRow currentRow;
        /// <summary>
        /// Set by Skip so that the next Next call does not move the cursor and only reports whether
        /// it is still short of Eof.
        /// </summary>
        protected bool pendingSkip;
        /// <summary>
        /// True after Navigate, Next, Skip, MarkRowEmpty and MarkRowUpdated; cleared only by
        /// RecheckRow and ClearRowUpdated.
        /// </summary>
        private bool rowUpdated;
        /// <summary>
        /// Result of the last Navigate, Next or RecheckRow; while false, GetValue returns null.
        /// </summary>
        private bool rowAvailable;
        /// <summary>
        /// Set only by Navigate; while false, Next and RecheckRow report no row without asking the
        /// driver.
        /// </summary>
        private bool rowAllowed;
        private bool autoOpen;
        /// <summary>
        /// The cursor added after this one, set by AddChildCursor and driven by SyncLinkedCursor.
        /// </summary>
        private TableCursorBase linkedCursor;
        private List<TableCursorBase> childCursors;
        protected bool Nested;

        public abstract Cell GetCell(int ordinal);
        public abstract void Post();
        public abstract void Close();
        public abstract void Rewind();
        public abstract VistaDB.DDA.IVistaDBTableSchema GetSchema();
        public abstract Cell GetLastIdentity(string columnName);
        public abstract string CreateIndex(string expression, bool temporary);
        public abstract int GetColumnCount();
        protected abstract void OpenCursor(bool autoOpen);
        protected abstract bool SeekRow();
        protected abstract bool MoveNextRow();
        protected abstract CursorRow CreateRow();
        protected abstract void RefreshRow();
        protected abstract void SetCell(int ordinal, Cell value);
        protected abstract void ResetCursor();

        public abstract bool Eof { get; }
        public abstract bool IsNativeTable { get; }
        public abstract bool Opened { get; }
        public abstract bool IsUpdatable { get; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected TableCursorBase(SessionContext session, string tableName, string schemaName, int ordinal, int level, int options)
        {
            LicenseManager.Validate(typeof(TableCursorBase));
            rowAllowed = true;
            TableName = tableName;
            // A null schema is stored as an empty string, so IsEquals always compares two strings.
            SchemaName = schemaName == null ? "" : schemaName;
            rowAvailable = true;
            Revision = 0;
            currentRow = null;
            Session = session;
            Ordinal = ordinal;
            Level = level;
            Options = options;
            pendingSkip = false;
            rowUpdated = true;
            autoOpen = true;
            linkedCursor = null;
            childCursors = null;
            Nested = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual TableIdentifier FindTable(string filter) => null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual TableCursorBase CreateChild(VistaDB.DDA.IVistaDBTableList tables, ChildScope scope) => this;

        /// <summary>
        /// Returns -1 if the operation is not supported on the driver level.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual long GetRowId(string fieldName) => -1L;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void SetFlags(bool first, bool second) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void BeginScan() { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void EndScan() { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void AbortScan() { }

        /// <summary>
        /// Opens the linked cursor on demand and navigates it with the same context; with no link
        /// it returns true. Callers ignore the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool SyncLinkedCursor(SeekContext context)
        {
            if (linkedCursor != null)
            {
                if (!linkedCursor.Opened) linkedCursor.EnsureOpen();
                return linkedCursor.Navigate(context);
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object GetValue(int ordinal)
        {
            // GetCell is only reached when a row is available and the cursor is not at Eof.
            if (rowAvailable && !Eof) return GetCell(ordinal).Value;
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearCurrentRow() => currentRow = null;

        /// <summary>
        /// Opens the underlying driver table when it is not already open.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EnsureOpen()
        {
            if (Opened) return;
            OpenCursor(autoOpen);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Navigate(SeekContext context)
        {
            rowUpdated = true;
            ++Revision;
            // Runs before SeekRow, so a subclass that overrides ActiveIndex sees it cleared before
            // the seek.
            ResetActiveIndex();
            // A null context allows every row; when the context refuses this ordinal, SeekRow is
            // never called because of the short-circuit.
            rowAllowed = context == null || !context.Refuses(Ordinal);
            rowAvailable = rowAllowed && SeekRow();
            // The linked cursor is navigated even when this cursor found no row, and its result
            // does not change this return value.
            SyncLinkedCursor(context);
            return rowAvailable;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Refresh() => RefreshRow();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateCell(int ordinal, Cell value)
        {
            SetCell(ordinal, value);
            ++Revision;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Skip()
        {
            // Because pendingSkip is set here, the following Next returns the current position
            // instead of advancing past it.
            ResetCursor();
            pendingSkip = true;
            rowUpdated = true;
            ++Revision;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LinkCursor(TableCursorBase cursor)
        {
            // The list is created on first use, and later duplicates are ignored. With
            // A.LinkCursor(B), A adds B, then B adds A and calls A.LinkCursor(B), which finds B
            // and returns, ending the recursion.
            if (childCursors == null) childCursors = new List<TableCursorBase>();
            else if (childCursors.IndexOf(cursor) >= 0) return;
            childCursors.Add(cursor);
            cursor.LinkCursor(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetSchemaName() => SchemaName;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetTableName() => TableName;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CursorRow GetCurrentRow() => currentRow;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetOrdinal() => Ordinal;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public long GetRevision() => Revision;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetLevel() => Level;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetOptions() => Options;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SessionContext GetSession() => Session;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsAutoOpen() => autoOpen;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetAutoOpen(bool value) => autoOpen = value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Next(SeekContext context)
        {
            rowUpdated = true;
            ++Revision;
            // Consumes the skip without calling MoveNextRow and without syncing the linked cursor.
            if (pendingSkip)
            {
                pendingSkip = false;
                rowAvailable = rowAllowed && !Eof;
                return rowAvailable;
            }
            // When rowAllowed is false, MoveNextRow is not called.
            rowAvailable = rowAllowed && MoveNextRow();
            SyncLinkedCursor(context);
            return rowAvailable;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool RecheckRow(SeekContext context)
        {
            // Does not move or use the context; it only re-derives availability and marks the row
            // as not updated.
            rowAvailable = rowAllowed && !Eof;
            rowUpdated = false;
            return rowAvailable;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MarkRowEmpty()
        {
            rowAvailable = false;
            rowUpdated = true;
        }

        /// <summary>
        /// Returns true if the other object is a cursor of the same type on the same schema and table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsEquals(CursorItem e)
        {
            // The type check comes first, so the cast below only sees a cursor of this same type.
            if (GetType() != e.GetType()) return false;
            TableCursorBase other = (TableCursorBase)e;
            return Session.GetNameComparer().Compare(SchemaName, other.SchemaName, true) == 0 && Session.GetNameComparer().Compare(TableName, other.TableName, true) == 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Prepare()
        {
            // Builds the row only once; ClearCurrentRow resets it so that a later call creates a
            // new one.
            if (currentRow != null) return;
            currentRow = CreateRow();
        }

        /// <summary>
        /// Accepts every row regardless of the context.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AcceptRow(SeekContext context) => true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MarkRowUpdated() => rowUpdated = true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearRowUpdated() => rowUpdated = false;

        /// <summary>
        /// Returns true if the current row is available for data access.
        /// </summary>
        public bool RowAvailable
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return rowAvailable; }
        }

        public bool RowUpdated
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return rowUpdated; }
        }

        public virtual bool OuterRow
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return false; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CursorItem AddChildCursor(VistaDB.DDA.IVistaDBTableList tables, ChildScope scope, CursorList cursors, bool nested, ref int position)
        {
            // In the base class CreateChild returns this cursor itself. Its Ordinal is then
            // replaced by position.
            TableCursorBase child = CreateChild(tables, scope);
            child.Ordinal = position;
            if (cursors != null)
            {
                // For example, with position 2 and two entries, cursors[1] is linked to the child,
                // the child is added, and position becomes 3. With position 0 nothing is linked;
                // with a null list, position stays unchanged.
                if (position > 0) cursors[position - 1].linkedCursor = child;
                cursors.Add(child);
                position = cursors.Count;
            }
            // Nested is set on this cursor, not on the returned child.
            Nested = nested;
            return child;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void BeforeTriggers(TriggerAction action) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void AfterTriggers(TriggerAction action) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void PrepareTriggers(TriggerAction action) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void ExecuteTriggers(TriggerAction action, bool value) { }

        /// <summary>
        /// By default there is no filter map, and optimized filtering and scope setting report
        /// success.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual FilterMap BuildFilterMap(string indexName, TableIdentifier key, TableIdentifier filter, bool scope) => null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual bool BeginOptimizedFiltering(FilterMap map, string indexName) => true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void ResetOptimizedFiltering() { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual bool SetScope(TableIdentifier low, TableIdentifier high) => true;

        internal virtual string ActiveIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        /// <summary>
        /// In the base class this assigns null through a setter that does nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void ResetActiveIndex() => ActiveIndex = null;

        internal virtual VistaDB.DDA.IVistaDBIndexList TemporaryIndexes
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
        }
    }
}
