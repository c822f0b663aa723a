/*
 * Stores per-employee day limits, LimitMiesiacDniWFA and LimitRokDniWFA, in an extension table
 * tied to Pracownik. WgHost is unique on Host, so an employee has at most one extension row, found
 * through the key's indexer. Fields are read from the record only when first asked. A new row
 * needs its Pracownik.
 */
using Soneta.Business;
using Soneta.Business.App;
using Soneta.Kadry;

namespace dorbenor.timetracking.Core
{
    public partial class TimeTrackingCoreModule
    {
        public abstract class PracownikExtTable : Table
        {
            public HostRelation WgHost => (HostRelation)Session.Keys[keyInfoPracownikExtWgHost];
            protected override Row CreateRow(RowCreator creator) => new PracownikExt(creator);

            public class HostRelation : Key<PracownikExt>
            {
                internal HostRelation(Table table) : base(table) { }
                /// <summary>
                /// The key data is Host alone, with no ID appended, matching the unique key
                /// declared in the module.
                /// </summary>
                protected override object[] GetData(Row row, Record rec) => new object[] { ((PracownikExtRecord)rec).Host };
                public PracownikExt this[Pracownik host] => Find(host);
            }
        }

        public abstract class PracownikExtRow : Row
        {
            private PracownikExtRecord _record;

            protected override void AssignRecord(Record rec) => _record = (PracownikExtRecord)rec;
            protected override TableInfo TableInfo => PracownicyExtTableInfo;

            protected PracownikExtRow(RowCreator creator) : base(false) { }

            protected PracownikExtRow(Pracownik host) : base(true)
            {
                // Null throws RequiredException before the record is fetched.
                if (host == null) throw new RequiredException(this, "Host");
                // Assigns _record so that Host can be written.
                base.GetRecord();
                _record.Host = host;
            }

            public int LimitMiesiacDniWFA
            {
                // A new row gives 0 until set; setters take any int, with no range check.
                get { if (_record == null) base.GetRecord(); return _record.LimitMiesiacDniWFA; }
                set { base.GetEdit(_record == null); _record.LimitMiesiacDniWFA = value; }
            }

            public int LimitRokDniWFA
            {
                get { if (_record == null) base.GetRecord(); return _record.LimitRokDniWFA; }
                set { base.GetEdit(_record == null); _record.LimitRokDniWFA = value; }
            }
        }

        public sealed class PracownikExtRecord : Record
        {
            [Required]
            [ParentTable("Pracownik")]
            public IRow Host;
            public int LimitMiesiacDniWFA;
            public int LimitRokDniWFA;
        }
    }

    public class PracownicyExt : TimeTrackingCoreModule.PracownikExtTable
    {
    }

    public class PracownikExt : TimeTrackingCoreModule.PracownikExtRow
    {
        public PracownikExt(RowCreator creator) : base(creator) { }

        public PracownikExt(Pracownik host) : base(host) { }
    }
}
