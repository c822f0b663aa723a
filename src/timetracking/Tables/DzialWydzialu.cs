/*
 * Keeps rows that tie a Wydzial to an optional HR employee (PracownikHR), as nested types of
 * TimeTrackingCoreModule. The table builds its rows through CreateRow, and each row reads its
 * record only when first asked. The WgWydzial key lists all rows of one Wydzial, ordered by ID.
 * The table and key descriptions come from the module's static constructor.
 */
using Soneta.Business;
using Soneta.Business.App;
using Soneta.Kadry;

namespace dorbenor.timetracking.Core
{
    public partial class TimeTrackingCoreModule
    {
        public abstract class DzialWydzialuTable : Table
        {
            public WydzialRelation WgWydzial => (WydzialRelation)Session.Keys[keyInfoDzialWydzialuWgWydzial];
            protected override Row CreateRow(RowCreator creator) => new DzialWydzialu(creator);

            public class WydzialRelation : Key<DzialWydzialu>
            {
                internal WydzialRelation(Table table) : base(table) { }
                /// <summary>
                /// The key data is the Wydzial followed by the row ID. Several rows may share one
                /// Wydzial, so the key is not unique.
                /// </summary>
                protected override object[] GetData(Row row, Record rec) => new object[] { ((DzialWydzialuRecord)rec).Wydzial, row.ID };
                /// <summary>
                /// Gives every row of the given Wydzial as a subtable, not a single row.
                /// </summary>
                public SubTable<DzialWydzialu> this[Wydzial wydzial] => new SubTable<DzialWydzialu>(this, wydzial);
            }
        }

        public abstract class DzialWydzialuRow : Row
        {
            private DzialWydzialuRecord _record;

            protected override void AssignRecord(Record rec) => _record = (DzialWydzialuRecord)rec;
            protected override TableInfo TableInfo => DzialyWydzialuTableInfo;

            /// <summary>
            /// Used when an existing row is loaded; false means no new record is made here.
            /// </summary>
            protected DzialWydzialuRow(RowCreator creator) : base(false) { }

            protected DzialWydzialuRow(Wydzial wydzial) : base(true)
            {
                // A new row must have a Wydzial, so null throws before any record is fetched.
                if (wydzial == null) throw new RequiredException(this, "Wydzial");
                // GetRecord has to come first: it assigns _record through AssignRecord, and
                // without it the next line would write into null.
                base.GetRecord();
                _record.Wydzial = wydzial;
            }

            public Pracownik PracownikHR
            {
                // Loads the record on first read, then turns the stored reference into a Pracownik
                // row.
                get { if (_record == null) base.GetRecord(); return (Pracownik)base.GetRowReference(ref _record.PracownikHR); }
                // Puts the row into edit through GetEdit before the field is written, passing true
                // when no record has been assigned yet.
                set { base.GetEdit(_record == null); _record.PracownikHR = value; }
            }
        }

        public sealed class DzialWydzialuRecord : Record
        {
            [Required]
            [ParentTable("Wydzial")]
            public IRow Wydzial;
            [ParentTable("Pracownik")]
            public IRow PracownikHR;
        }
    }

    public class DzialyWydzialu : TimeTrackingCoreModule.DzialWydzialuTable
    {
    }

    public class DzialWydzialu : TimeTrackingCoreModule.DzialWydzialuRow
    {
        public DzialWydzialu(RowCreator creator) : base(creator) { }

        public DzialWydzialu(Wydzial wydzial) : base(wydzial) { }
    }
}
