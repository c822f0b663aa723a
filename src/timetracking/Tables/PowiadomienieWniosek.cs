/*
 * Holds notification settings, one row per request definition, workflow step and workflow
 * operator. Each row keeps a subject, a memo body, an HR email and a blocked flag.
 * WgPracownikDefinicja is a unique primary key over Definicja, Krok and Operator. The Krok and
 * Operator setters resync that key once the row is attached, so lookups through the key's indexer
 * see the new values. Definicja is set only by the constructor. The record's Clone copies the memo
 * body, so a copy gets its own body.
 */
using Soneta.Business;
using Soneta.Business.App;

namespace dorbenor.timetracking.Core
{
    public partial class TimeTrackingCoreModule
    {
        public abstract class PowiadomienieWniosekTable : Table
        {
            public WgPracownikDefinicjaKey WgPracownikDefinicja => (WgPracownikDefinicjaKey)Session.Keys[keyInfoPowiadomienieWniosekWgPracownikDefinicja];
            protected override Row CreateRow(RowCreator creator) => new PowiadomienieWniosek(creator);

            public class WgPracownikDefinicjaKey : Key<PowiadomienieWniosek>
            {
                internal WgPracownikDefinicjaKey(Table table) : base(table) { }
                protected override object[] GetData(Row row, Record rec)
                {
                    var r = (PowiadomienieWniosekRecord)rec;
                    // The order Definicja, Krok, Operator matches the KeyFields declared for this
                    // key in the module.
                    return new object[] { r.Definicja, r.Krok, r.Operator };
                }
                /// <summary>
                /// Finds the single row for the triple; the key is unique, so there is at most one.
                /// </summary>
                public PowiadomienieWniosek this[DefWniosku definicja, KrokiWorkflow krok, OperatorWorkflow odbiorca] => Find(definicja, krok, odbiorca);
            }
        }

        public abstract class PowiadomienieWniosekRow : Row
        {
            private PowiadomienieWniosekRecord _record;

            protected override void AssignRecord(Record rec) => _record = (PowiadomienieWniosekRecord)rec;
            protected override TableInfo TableInfo => PowiadomWnioskiTableInfo;

            protected PowiadomienieWniosekRow(RowCreator creator) : base(false) { }

            /// <summary>
            /// Only Definicja is given here; Krok and Operator keep their enum defaults until set.
            /// </summary>
            protected PowiadomienieWniosekRow(DefWniosku definicja) : base(true)
            {
                if (definicja == null) throw new RequiredException(this, "Definicja");
                base.GetRecord();
                _record.Definicja = definicja;
            }

            public KrokiWorkflow Krok
            {
                get { if (_record == null) base.GetRecord(); return _record.Krok; }
                set
                {
                    base.GetEdit(_record == null);
                    _record.Krok = value;
                    // A detached row is not yet in the table's keys, so the resync runs only after
                    // the row is added. Without it, a key lookup would still find the row under
                    // its old Krok.
                    if (base.State != RowState.Detached) base.ResyncSet(keyInfoPowiadomienieWniosekWgPracownikDefinicja);
                }
            }

            public OperatorWorkflow Operator
            {
                get { if (_record == null) base.GetRecord(); return _record.Operator; }
                set
                {
                    base.GetEdit(_record == null);
                    _record.Operator = value;
                    // Same resync as for Krok, since Operator is the third key field.
                    if (base.State != RowState.Detached) base.ResyncSet(keyInfoPowiadomienieWniosekWgPracownikDefinicja);
                }
            }

            public string Temat
            {
                get { if (_record == null) base.GetRecord(); return _record.Temat; }
                // Trailing spaces are cut and null becomes "". For example, "Wniosek  " is stored
                // as "Wniosek".
                set { base.GetEdit(_record == null); _record.Temat = value?.TrimEnd() ?? ""; }
            }

            public MemoText Tresc
            {
                get
                {
                    if (_record == null) base.GetRecord();
                    // The memo is created on first read and kept in the record. There is no
                    // setter, so the body is edited through the returned MemoText.
                    if (_record.Tresc == null) _record.Tresc = base.CreateMemoText("Tresc");
                    return _record.Tresc;
                }
            }

            public string EmailHr
            {
                get { if (_record == null) base.GetRecord(); return _record.EmailHr; }
                // Trims only the end, unlike HREmail in the module configuration, which trims both
                // ends.
                set { base.GetEdit(_record == null); _record.EmailHr = value?.TrimEnd() ?? ""; }
            }

            public bool Zablokowana
            {
                get { if (_record == null) base.GetRecord(); return _record.Zablokowana; }
                set { base.GetEdit(_record == null); _record.Zablokowana = value; }
            }
        }

        public sealed class PowiadomienieWniosekRecord : Record
        {
            [Required]
            [ParentTable("DefWniosku")]
            public IRow Definicja;
            public KrokiWorkflow Krok;
            public OperatorWorkflow Operator;
            public string Temat = "";
            public MemoText Tresc;
            public string EmailHr = "";
            public bool Zablokowana;

            public override Record Clone()
            {
                // MemberwiseClone copies fields shallowly, so the MemoText would be shared. The
                // next line gives the copy its own Tresc when one exists.
                var rec = (PowiadomienieWniosekRecord)MemberwiseClone();
                if (Tresc != null) rec.Tresc = Tresc.Clone();
                return rec;
            }
        }
    }

    public class PowiadomWnioski : TimeTrackingCoreModule.PowiadomienieWniosekTable
    {
    }

    public class PowiadomienieWniosek : TimeTrackingCoreModule.PowiadomienieWniosekRow
    {
        public PowiadomienieWniosek(RowCreator creator) : base(creator) { }

        public PowiadomienieWniosek(DefWniosku definicja) : base(definicja) { }
    }
}
