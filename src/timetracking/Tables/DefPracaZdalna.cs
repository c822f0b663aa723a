/*
 * Defines the remote-work definition table, where each row is a child of one request definition,
 * in a table, row and record pattern. The table creates rows and finds them by their parent
 * definition. The row wraps a record with typed properties that load the record on first read and
 * call GetEdit before a write. Text setters trim trailing spaces and store null as an empty
 * string.
 */
using Soneta.Business;
using Soneta.Business.App;
using dorbenor.timetracking.Enums;

namespace dorbenor.timetracking.Core
{
    public partial class TimeTrackingCoreModule
    {
        public abstract class DefPracaZdalnaTable : Table
        {
            public DefWnioskuRelation WgDefWniosku => (DefWnioskuRelation)Session.Keys[keyInfoDefPracaZdalnaWgDefWniosku];
            protected override Row CreateRow(RowCreator creator) => new DefPracaZdalna(creator);

            public class DefWnioskuRelation : Key<DefPracaZdalna>
            {
                internal DefWnioskuRelation(Table table) : base(table) { }
                /// <summary>
                /// The index data is the parent definition followed by the row ID, so entries under
                /// one parent stay distinct.
                /// </summary>
                protected override object[] GetData(Row row, Record rec) => new object[] { ((DefPracaZdalnaRecord)rec).DefWniosku, row.ID };
                /// <summary>
                /// Returns the definitions under one request definition, for example every
                /// remote-work variant of RPZ.
                /// </summary>
                public SubTable<DefPracaZdalna> this[DefWniosku defwniosku] => new SubTable<DefPracaZdalna>(this, defwniosku);
            }
        }

        public abstract class DefPracaZdalnaRow : Row
        {
            private DefPracaZdalnaRecord _record;

            protected override void AssignRecord(Record rec) => _record = (DefPracaZdalnaRecord)rec;
            protected override TableInfo TableInfo => DefPracyZdalnejTableInfo;

            /// <summary>
            /// This constructor is used by CreateRow for a stored row; the record arrives
            /// afterwards through AssignRecord.
            /// </summary>
            protected DefPracaZdalnaRow(RowCreator creator) : base(false) { }

            /// <summary>
            /// This constructor creates a new row. The parent is set here, before the row is added,
            /// because the record field is required and part of the key; passing null throws
            /// RequiredException.
            /// </summary>
            protected DefPracaZdalnaRow(DefWniosku defWniosku) : base(true)
            {
                if (defWniosku == null) throw new RequiredException(this, "DefWniosku");
                // GetRecord fills _record through AssignRecord, which is why the next line can
                // write to it.
                base.GetRecord();
                _record.DefWniosku = defWniosku;
            }

            public string Nazwa
            {
                get { if (_record == null) base.GetRecord(); return _record.Nazwa; }
                // GetEdit is told whether the record is still unloaded. For example, "Praca zdalna
                // " is stored as "Praca zdalna".
                set { base.GetEdit(_record == null); _record.Nazwa = value?.TrimEnd() ?? ""; }
            }

            public string NazwaEn
            {
                get { if (_record == null) base.GetRecord(); return _record.NazwaEn; }
                set { base.GetEdit(_record == null); _record.NazwaEn = value?.TrimEnd() ?? ""; }
            }

            public bool Zablokowana
            {
                get { if (_record == null) base.GetRecord(); return _record.Zablokowana; }
                set { base.GetEdit(_record == null); _record.Zablokowana = value; }
            }

            public bool CzyWDniWolne
            {
                get { if (_record == null) base.GetRecord(); return _record.CzyWDniWolne; }
                set { base.GetEdit(_record == null); _record.CzyWDniWolne = value; }
            }

            public bool NiewidoczneDniPracyZdalnej
            {
                get { if (_record == null) base.GetRecord(); return _record.NiewidoczneDniPracyZdalnej; }
                set { base.GetEdit(_record == null); _record.NiewidoczneDniPracyZdalnej = value; }
            }

            public bool BrakOswiadczenia
            {
                get { if (_record == null) base.GetRecord(); return _record.BrakOswiadczenia; }
                set { base.GetEdit(_record == null); _record.BrakOswiadczenia = value; }
            }

            public bool BrakPotwierdzeniaOswiadczenia
            {
                get { if (_record == null) base.GetRecord(); return _record.BrakPotwierdzeniaOswiadczenia; }
                set { base.GetEdit(_record == null); _record.BrakPotwierdzeniaOswiadczenia = value; }
            }

            public MemoText TrescOswiadczenia
            {
                get
                {
                    if (_record == null) base.GetRecord();
                    // The memo is created on the first read and kept in the record, so this getter
                    // never returns null.
                    if (_record.TrescOswiadczenia == null) _record.TrescOswiadczenia = base.CreateMemoText("TrescOswiadczenia");
                    return _record.TrescOswiadczenia;
                }
            }

            public RodzajAkceptacji RodzajAkceptacji
            {
                // A new row starts at PracownikBezAkceptacjaKierownika (0), which is read as
                // acceptance by the employee.
                get { if (_record == null) base.GetRecord(); return _record.RodzajAkceptacji; }
                set { base.GetEdit(_record == null); _record.RodzajAkceptacji = value; }
            }

            public string Rola
            {
                get { if (_record == null) base.GetRecord(); return _record.Rola; }
                set { base.GetEdit(_record == null); _record.Rola = value?.TrimEnd() ?? ""; }
            }

            public int LimitDniTydzien
            {
                get { if (_record == null) base.GetRecord(); return _record.LimitDniTydzien; }
                // The setter stores any int as given, and a new row starts at 0; for example, the
                // example setup sets 5 per week and 24 per year.
                set { base.GetEdit(_record == null); _record.LimitDniTydzien = value; }
            }

            public int LimitDniRok
            {
                get { if (_record == null) base.GetRecord(); return _record.LimitDniRok; }
                set { base.GetEdit(_record == null); _record.LimitDniRok = value; }
            }

            public bool NaliczacSkladnik
            {
                get { if (_record == null) base.GetRecord(); return _record.NaliczacSkladnik; }
                set { base.GetEdit(_record == null); _record.NaliczacSkladnik = value; }
            }
        }

        public sealed class DefPracaZdalnaRecord : Record
        {
            /// <summary>
            /// The field is marked as required and holds a reference to a row of the DefWniosku
            /// table.
            /// </summary>
            [Required]
            [ParentTable("DefWniosku")]
            public IRow DefWniosku;
            public string Nazwa = "";
            public string NazwaEn = "";
            public bool Zablokowana;
            public bool CzyWDniWolne;
            public bool NiewidoczneDniPracyZdalnej;
            public bool BrakOswiadczenia;
            public bool BrakPotwierdzeniaOswiadczenia;
            public MemoText TrescOswiadczenia;
            public RodzajAkceptacji RodzajAkceptacji;
            public string Rola = "";
            public int LimitDniTydzien;
            public int LimitDniRok;
            public bool NaliczacSkladnik;

            public override Record Clone()
            {
                // MemberwiseClone copies field values and references. The memo is cloned on its
                // own so the copy does not share one MemoText with the original, while the
                // DefWniosku reference stays shared.
                var rec = (DefPracaZdalnaRecord)MemberwiseClone();
                if (TrescOswiadczenia != null) rec.TrescOswiadczenia = TrescOswiadczenia.Clone();
                return rec;
            }
        }
    }

    public class DefPracyZdalnej : TimeTrackingCoreModule.DefPracaZdalnaTable
    {
    }

    /// <summary>
    /// Concrete row class: the RowCreator constructor loads a stored row, and the DefWniosku
    /// constructor creates a new one.
    /// </summary>
    public class DefPracaZdalna : TimeTrackingCoreModule.DefPracaZdalnaRow
    {
        public DefPracaZdalna(RowCreator creator) : base(creator) { }

        public DefPracaZdalna(DefWniosku defWniosku) : base(defWniosku) { }

        /// <summary>
        /// A definition prints as its name, for example Praca zdalna, when it appears in a choice
        /// list.
        /// </summary>
        public override string ToString() => Nazwa;
    }
}
