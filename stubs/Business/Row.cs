// Stand-in for the enova365 host (Soneta.Business): rows, records, sub-rows (e.g. an address inside a row) and their schema helpers.
using System;
using System.Reflection;
using Soneta.Business.App;

namespace Soneta.Business
{
    public enum RowState
    {
        Detached,
        Created = Detached,
        Added,
        Deleted
    }

    public enum AccessRights
    {
        Granted,
        Denied
    }

    public enum RelationRightType
    {
        Owner
    }

    public enum RelationGuidedType
    {
        On
    }

    public delegate void RowDelegate<TRow>(TRow row);
    public delegate void RowDelegate<TRow, TValue>(TRow row, ref TValue value);
    public delegate void RowAccessRightsDelegate<TRow>(TRow row, ref AccessRights rights);
    public delegate void RowReadOnlyDelegate<TRow>(TRow row, ref bool readOnly);

    public interface IRowInvoker
    {
        void Invoke(Action<RowBase> invoker);
    }

    public interface IRecordInvoker<TRow, TResult>
    {
        TResult InvokeAction(Delegate action, Action<Record, Delegate> invoker);
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class RequiredAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class ParentTableAttribute : Attribute
    {
        public ParentTableAttribute(string table) { }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ChildTableAttribute : Attribute
    {
        public ChildTableAttribute(string name, string rowType, string relation) { }
    }

    public class RequiredException : Exception
    {
        public RequiredException(IRow row, string property) : base($"Pole '{property}' jest wymagane.") { }
    }

    public class ValueToLongException : Exception
    {
        public ValueToLongException(IRow row, string property, int length)
            : base($"Wartość pola '{property}' jest za długa (maksymalnie {length} znaków).") { }
    }

    // Marks the context of a row that is being made (Table.CreateRow); not used by the in-memory session.
    public sealed class RowCreator
    {
        private RowCreator() { }
    }

    // Reads a record from the database; the in-memory session never loads records.
    public abstract class RecordReader
    {
        public abstract IRow Read_Row(string table);
        public abstract IRow Read_Row(TableInfo table);
        public abstract bool Read_boolean();
        public abstract int Read_int();
        public abstract string Read_string();
        public abstract Guid Read_guid();
        public abstract Soneta.Types.Date Read_date();
        public abstract Soneta.Types.FromTo Read_FromTo();
        public abstract Soneta.Types.YearMonth Read_YearMonth();
        public abstract Soneta.Types.Percent Read_percent();
    }

    public abstract class Record
    {
        public virtual Record Clone() => (Record)MemberwiseClone();
        public virtual void Load(RecordReader creator) { }
    }

    public abstract class GuidedRecord : Record
    {
        public Guid Guid;
    }

    // Long text of a row's field.
    public class MemoText
    {
        private readonly Row owner;
        private string text = "";

        internal MemoText(Row owner) => this.owner = owner;

        public void Clear()
        {
            owner?.GetEditInternal();
            text = "";
        }

        public void Add(string value)
        {
            owner?.GetEditInternal();
            text += value;
        }

        public MemoText Clone() => (MemoText)MemberwiseClone();
        public override string ToString() => text;
        public static implicit operator string(MemoText memo) => memo?.text;
    }

    public abstract class RowBase
    {
    }

    public abstract class Row : RowBase, IRow
    {
        private Table table;
        private RowState state = RowState.Detached;
        private int id;
        private bool editing;
        internal Record CurrentRecord;

        protected Row(bool newRow) { }

        public Session Session => table?.Session;
        public Table Table => table;
        public Module Module => table?.Module;
        public int ID => id;
        public RowState State => state;

        protected abstract TableInfo TableInfo { get; }
        protected virtual Row PrimaryRow => null;

        // Makes sure the row has its record (a fresh one of the table's record type for a new row) and hands it to AssignRecord.
        protected void GetRecord()
        {
            if (CurrentRecord == null)
                CurrentRecord = TableInfo.CreateRecord();
            AssignRecord(CurrentRecord);
        }

        // Default: puts the record into the row class's own field(s) of the record's type.
        protected virtual void AssignRecord(Record rec)
        {
            for (var t = GetType(); t != typeof(Row); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly))
                    if (typeof(Record).IsAssignableFrom(f.FieldType) && f.FieldType.IsInstanceOfType(rec))
                        f.SetValue(this, rec);
        }

        // Prepares the record for a change: inside a transaction the first change keeps a copy to undo.
        protected void GetEdit(bool newValue, bool lockRoot = true)
        {
            if (CurrentRecord == null || newValue)
                GetRecord();
            if (state == RowState.Deleted)
                throw new InvalidOperationException($"Wiersz {this} został usunięty.");
            if (state != RowState.Added)
                return;
            if (lockRoot)
                LockGuidedRoot();
            table.Session.BeginEdit(this);
            if (!editing)
            {
                editing = true;
                OnEditing();
            }
        }

        protected IRow GetRowReference(ref IRow field) => field;

        // Keys are computed from the rows when read, so there is nothing to resynchronize.
        protected void ResyncSet(KeyInfo key) { }

        protected MemoText CreateMemoText(string name) => new MemoText(this);

        protected void CheckAccessDenied(IRow row)
        {
            if (row is Row r && r.GetObjectRight() == AccessRights.Denied)
                throw new UnauthorizedAccessException($"Brak dostępu do {row}.");
        }

        // One user works on an in-memory session: there is no lock to take on the guided root.
        protected virtual void LockGuidedRoot() { }
        protected void LockGuidedRoot(GuidedRow root) { }
        public virtual GuidedRow GetGuidedRoot() => null;

        public virtual AccessRights GetObjectRight() => CalcObjectRight();
        protected virtual AccessRights GetParentsObjectRight() => CalcParentsObjectRight();
        protected AccessRights CalcObjectRight() => GetParentsObjectRight();
        protected virtual AccessRights CalcParentsObjectRight() => PrimaryRow?.GetObjectRight() ?? AccessRights.Granted;
        protected virtual bool CalcReadOnly() => false;

        protected virtual void OnAdded() { }
        protected virtual void OnLoaded() { }
        protected virtual void OnEditing() { }
        protected virtual void OnDeleting() { }
        protected virtual void OnDeleted() { }
        protected virtual void OnRepacked() { }

        public void Delete()
        {
            if (state != RowState.Added)
                throw new InvalidOperationException($"Wiersz {this} nie należy do tabeli.");
            OnDeleting();
            var t = table;
            t.Remove(this);
            state = RowState.Deleted;
            t.Session.LogUndo(() =>
            {
                state = RowState.Added;
                t.Insert(this);
            });
            OnDeleted();
        }

        internal void Attach(Table t, int newId)
        {
            table = t;
            id = newId;
            if (CurrentRecord == null)
                GetRecord();
            if (CurrentRecord is GuidedRecord g && g.Guid == Guid.Empty)
                g.Guid = Guid.NewGuid();
            state = RowState.Added;
            t.Insert(this);
            t.Session.LogUndo(() =>
            {
                t.Remove(this);
                state = RowState.Detached;
                table = null;
            });
            OnAdded();
        }

        internal void Restore(Record rec)
        {
            CurrentRecord = rec;
            AssignRecord(rec);
        }

        internal Record GetRecordInternal()
        {
            if (CurrentRecord == null)
                GetRecord();
            return CurrentRecord;
        }

        internal void GetEditInternal() => GetEdit(false);
    }

    public abstract class GuidedRow : Row, IGuidedRow
    {
        protected GuidedRow(bool newRow) : base(newRow) { }

        public Guid Guid => ((GuidedRecord)GetRecordInternal()).Guid;
        public override GuidedRow GetGuidedRoot() => this;
    }

    // A group of a row's fields kept in a record inside the row's record (e.g. an address).
    public abstract class SubRow : RowBase
    {
        private Row parent;
        private Record record;

        public void AssignParent(Row parent, string name) => this.parent = parent;
        public void AssignRecord(Record record) => this.record = record;

        protected Record Record
        {
            get
            {
                if (record == null)
                    parent?.GetRecordInternal();
                return record;
            }
        }

        protected bool HasParent => parent != null;

        // Before a change: the parent row takes the change (and keeps a copy to undo).
        protected void GetEdit() => parent?.GetEditInternal();
    }
}
