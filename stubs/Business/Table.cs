// Stand-in for the enova365 host (Soneta.Business): tables of a session, keys (rows ordered by key data), sub-tables and views.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using Soneta.Business.App;

namespace Soneta.Business
{
    public abstract class Table : IEnumerable
    {
        private readonly List<Row> rows = new List<Row>();
        private int lastId;
        private Module module;

        public Session Session { get; private set; }
        internal TableInfo TableInfo { get; private set; }
        public Module Module => module ??= Session.ModuleOf(GetType());

        internal void Bind(Session session, TableInfo info)
        {
            Session = session;
            TableInfo = info;
        }

        // Attaches a new row: gives it an ID (and a Guid for a guided row) and calls its OnAdded.
        public void AddRow(Row row)
        {
            if (row.State != RowState.Detached)
                throw new InvalidOperationException($"Wiersz {row} jest już w tabeli.");
            row.Attach(this, ++lastId);
        }

        public Row this[int id] => rows.FirstOrDefault(r => r.ID == id);

        public Row[] this[int[] ids]
        {
            get
            {
                var result = Array.CreateInstance(TableInfo.RowType, ids.Length);
                for (int i = 0; i < ids.Length; i++)
                    result.SetValue(this[ids[i]], i);
                return (Row[])result;
            }
        }

        public IQueryable<T> AsQuery<T>() => Rows.Cast<T>().ToList().AsQueryable();
        public View CreateView() => new View(() => Rows);

        protected abstract Row CreateRow(RowCreator creator);
        protected virtual void PrepareNames(StringBuilder names, string divider) { }

        // The live rows in ID order (a copy: rows may be added or deleted while it is read).
        internal List<Row> Rows => rows.ToList();

        internal void Insert(Row row)
        {
            int i = rows.FindIndex(r => r.ID > row.ID);
            rows.Insert(i < 0 ? rows.Count : i, row);
        }

        internal void Remove(Row row) => rows.Remove(row);

        public IEnumerator GetEnumerator() => Rows.GetEnumerator();
    }

    public abstract class GuidedTable : Table
    {
        public Row this[Guid guid] => Rows.OfType<GuidedRow>().FirstOrDefault(r => r.Guid == guid);
    }

    public abstract class Key : IEnumerable
    {
        protected Key(Table table) => Table = table;

        internal Table Table { get; }
        internal KeyInfo KeyInfo { get; set; }

        protected abstract object[] GetData(Row row, Record rec);

        // The live rows ordered by their key data, those whose data starts with the values and meet the condition.
        internal List<Row> Select(object[] values, RowCondition condition)
        {
            var list = new List<(Row row, object[] data)>();
            foreach (var row in Table.Rows)
            {
                var data = GetData(row, row.GetRecordInternal());
                if (StartsWith(data, values) && (condition == null || condition.IsTrue(row)))
                    list.Add((row, data));
            }
            list.Sort((a, b) => CompareData(a.data, b.data, a.row, b.row));
            return list.Select(x => x.row).ToList();
        }

        internal IEnumerable<Row> Order(IEnumerable<Row> rows) =>
            rows.Select(r => (row: r, data: GetData(r, r.GetRecordInternal())))
                .OrderBy(x => x, Comparer<(Row row, object[] data)>.Create((a, b) => CompareData(a.data, b.data, a.row, b.row)))
                .Select(x => x.row).ToList();

        private static bool StartsWith(object[] data, object[] values)
        {
            for (int i = 0; i < values.Length; i++)
                if (i >= data.Length || Values.Compare(data[i], values[i]) != 0)
                    return false;
            return true;
        }

        private static int CompareData(object[] a, object[] b, Row ra, Row rb)
        {
            for (int i = 0; i < Math.Min(a.Length, b.Length); i++)
            {
                int c = Values.Compare(a[i], b[i]);
                if (c != 0)
                    return c;
            }
            return ra.ID.CompareTo(rb.ID);
        }

        public virtual SubTable CreateSubTable(Row row) => throw new NotSupportedException();

        public IEnumerator GetEnumerator() => Select(new object[0], null).GetEnumerator();
    }

    public abstract class Key<T> : Key, IEnumerable<T>
    {
        protected Key(Table table) : base(table) { }

        public T Find(params object[] values) => (T)(object)Select(values, null).FirstOrDefault();

        public SubTable<T> this[RowCondition condition] => new SubTable<T>(this, new object[0], condition);

        public override SubTable CreateSubTable(Row row) =>
            KeyInfo?.SubTableCreator != null ? KeyInfo.SubTableCreator(new SubTable<T>(this), row) : new SubTable<T>(this, row);

        public new IEnumerator<T> GetEnumerator() => Select(new object[0], null).Cast<T>().GetEnumerator();
    }

    public class SubTable : IEnumerable
    {
        internal readonly Key Key;
        internal readonly object[] Values;
        internal readonly RowCondition Condition;

        internal SubTable(Key key, object[] values, RowCondition condition)
        {
            Key = key;
            Values = values;
            Condition = condition;
        }

        internal List<Row> Rows => Key.Select(Values, Condition);

        public int Count => Rows.Count;
        public View CreateView() => new View(() => Rows);

        public IEnumerator GetEnumerator() => Rows.GetEnumerator();
    }

    public class SubTable<T> : SubTable, IEnumerable<T>
    {
        public SubTable(Key key, params object[] values) : base(key, values, null) { }

        public SubTable(SubTable st, Row row) : base(st.Key, st.Values.Append(row).ToArray(), st.Condition) { }

        internal SubTable(Key key, object[] values, RowCondition condition) : base(key, values, condition) { }

        public SubTable<T> this[RowCondition condition] =>
            new SubTable<T>(Key, Values, Condition == null ? condition : Condition & condition);

        public new IEnumerator<T> GetEnumerator() => Rows.Cast<T>().GetEnumerator();
    }

    // A list of rows as shown to the user; read again each time it is enumerated.
    public class View : IEnumerable
    {
        private readonly Func<IEnumerable> rows;

        internal View(Func<IEnumerable> rows) => this.rows = rows;

        // The given rows in the key's order.
        public View(Key key, IList list) => rows = () => key.Order(list.Cast<Row>());

        public IEnumerator GetEnumerator() => rows().GetEnumerator();
    }

    // Compares key and field values: rows by ID (null first), numbers and enums by value, other values by their own order.
    internal static class Values
    {
        public static int Compare(object a, object b)
        {
            if (ReferenceEquals(a, b))
                return 0;
            if (a == null)
                return -1;
            if (b == null)
                return 1;
            if (a is Row ra && b is Row rb)
            {
                int c = ra.ID.CompareTo(rb.ID);
                return c != 0 ? c : RuntimeHelpers.GetHashCode(ra).CompareTo(RuntimeHelpers.GetHashCode(rb)) | 1;
            }
            if (IsNumber(a) && IsNumber(b))
                return ToDecimal(a).CompareTo(ToDecimal(b));
            if (a is string sa && b is string sb)
                return string.CompareOrdinal(sa, sb);
            if (a.GetType() != b.GetType())
                return string.CompareOrdinal(a.GetType().FullName, b.GetType().FullName) < 0 ? -1 : 1;
            if (a is IComparable ca)
                return ca.CompareTo(b);
            var generic = typeof(IComparable<>).MakeGenericType(a.GetType());
            if (generic.IsInstanceOfType(a))
                return (int)generic.GetMethod("CompareTo").Invoke(a, new[] { b });
            if (a.Equals(b))
                return 0;
            return string.CompareOrdinal(a.ToString(), b.ToString()) < 0 ? -1 : 1;
        }

        private static bool IsNumber(object o) =>
            o is Enum || o is int || o is long || o is short || o is byte || o is decimal || o is double || o is float || o is uint || o is ulong || o is ushort || o is sbyte;

        private static decimal ToDecimal(object o) => o is Enum ? Convert.ToInt64(o) : Convert.ToDecimal(o);
    }
}
