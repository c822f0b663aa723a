// Stand-in for the enova365 host (Soneta.Business): conditions on rows, read by property path ("RejestracjaPracyZdalnej.StatusWniosku", "Okres.Month").
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using Soneta.Types;

namespace Soneta.Business
{
    public abstract class RowCondition
    {
        // No condition: every row meets it.
        public static readonly RowCondition Empty = new Test(_ => true);

        internal abstract bool IsTrue(object row);

        public static RowCondition operator &(RowCondition a, RowCondition b) =>
            a == Empty ? b : b == Empty ? a : new Test(row => a.IsTrue(row) && b.IsTrue(row));

        public static RowCondition operator |(RowCondition a, RowCondition b) =>
            new Test(row => a.IsTrue(row) || b.IsTrue(row));

        // The row's period (field) contains the date.
        public static RowCondition Contains(string field, Date date) =>
            new Test(row => FieldCondition.Read(row, field) is FromTo period && period.Contains(date));

        // The row's period (field) has a day in common with the period.
        public static RowCondition IsIntersected(string field, FromTo period) =>
            new Test(row => FieldCondition.Read(row, field) is FromTo own && own.IsIntersected(period));

        private sealed class Test : RowCondition
        {
            private readonly Func<object, bool> test;
            internal Test(Func<object, bool> test) => this.test = test;
            internal override bool IsTrue(object row) => test(row);
        }
    }

    public abstract class FieldCondition : RowCondition
    {
        private readonly string field;
        protected readonly object Value;

        protected FieldCondition(string field, object value)
        {
            this.field = field;
            Value = value;
        }

        internal override bool IsTrue(object row) => Meets(Read(row, field));

        protected abstract bool Meets(object fieldValue);

        protected static int Compare(object fieldValue, object value) => Values.Compare(fieldValue, value);

        // Reads a property path on a row; null when a step is null.
        internal static object Read(object obj, string path)
        {
            foreach (var name in path.Split('.'))
            {
                if (obj == null)
                    return null;
                obj = Member(obj.GetType(), name)(obj);
            }
            return obj;
        }

        private static Func<object, object> Member(Type type, string name)
        {
            for (var t = type; t != null; t = t.BaseType)
            {
                var p = t.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (p != null && p.GetIndexParameters().Length == 0)
                    return p.GetValue;
                var f = t.GetField(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (f != null)
                    return f.GetValue;
            }
            throw new ArgumentException($"Typ {type.Name} nie ma pola {name}.");
        }

        public class Equal : FieldCondition
        {
            private readonly RowCondition combined;

            public Equal(string field, object value) : base(field, value) { }
            private Equal(RowCondition combined) : base(null, null) => this.combined = combined;

            internal override bool IsTrue(object row) => combined != null ? combined.IsTrue(row) : base.IsTrue(row);
            protected override bool Meets(object fieldValue) => Compare(fieldValue, Value) == 0;

            // Callers keep an Equal in a variable and combine it (var c = new Equal(..); c &= ...).
            public static Equal operator &(Equal a, RowCondition b) => new Equal((RowCondition)a & b);
        }

        public class NotEqual : FieldCondition
        {
            public NotEqual(string field, object value) : base(field, value) { }
            protected override bool Meets(object fieldValue) => Compare(fieldValue, Value) != 0;
        }

        public class LessEqual : FieldCondition
        {
            public LessEqual(string field, object value) : base(field, value) { }
            protected override bool Meets(object fieldValue) => Compare(fieldValue, Value) <= 0;
        }

        public class GreaterEqual : FieldCondition
        {
            public GreaterEqual(string field, object value) : base(field, value) { }
            protected override bool Meets(object fieldValue) => Compare(fieldValue, Value) >= 0;
        }

        // The field's date lies in the period.
        public class Contain : FieldCondition
        {
            public Contain(string field, FromTo period) : base(field, period) { }
            protected override bool Meets(object fieldValue) => fieldValue is Date d && ((FromTo)Value).Contains(d);
        }

        // The field's value is one of the values.
        public class In : FieldCondition
        {
            public In(string field, IEnumerable values) : base(field, values.Cast<object>().ToArray()) { }
            protected override bool Meets(object fieldValue) => ((object[])Value).Any(v => Compare(fieldValue, v) == 0);
        }
    }
}
