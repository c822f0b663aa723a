// Stand-in for the enova365 host (Soneta.Kalend): an employee's recorded work day (DzienPracy) with its work zones.
using System.Collections.Generic;
using System.Linq;
using Soneta.Business;
using Soneta.Business.App;
using Soneta.Kadry;
using Soneta.Kalend.Features;
using Soneta.Types;

namespace Soneta.Kalend
{
    public class DniPracy : Table
    {
        public WgPracownikKey WgPracownik => (WgPracownikKey)Session.Keys[KalendModule.keyInfoDzienPracyWgPracownik];

        protected override Row CreateRow(RowCreator creator) => new DzienPracy(creator);

        public class WgPracownikKey : Key<DzienPracy>
        {
            internal WgPracownikKey(Table table) : base(table) { }
            protected override object[] GetData(Row row, Record rec) => new object[] { ((DzienPracyRecord)rec).Pracownik, ((DzienPracyRecord)rec).Data };
            public SubTable<DzienPracy> this[Pracownik pracownik] => new SubTable<DzienPracy>(this, pracownik);
            public DzienPracy this[Pracownik pracownik, Date data] => Find(pracownik, data);
        }
    }

    public class DzienPracy : Row
    {
        private DzienPracyRecord record;

        public DzienPracy(RowCreator creator) : base(false) { }

        public DzienPracy(Pracownik pracownik, Date data) : base(true)
        {
            base.GetRecord();
            record.Pracownik = pracownik;
            record.Data = data;
        }

        protected override void AssignRecord(Record rec) => record = (DzienPracyRecord)rec;
        protected override TableInfo TableInfo => KalendModule.DniPracyTableInfo;

        public Date Data
        {
            get { if (record == null) base.GetRecord(); return record.Data; }
        }

        // null: the day is of the kind the plan gives it.
        public DefinicjaDnia Definicja
        {
            get { if (record == null) base.GetRecord(); return record.Definicja; }
            set { base.GetEdit(record == null); record.Definicja = value; }
        }

        public CzasPracy Praca
        {
            get { if (record == null) base.GetRecord(); return new CzasPracy(record.Praca); }
        }

        public IList<StrefaPracy> Strefy
        {
            get { if (record == null) base.GetRecord(); return record.Strefy; }
        }

        // Takes over a calculated day (its kind, work time and zones).
        public void Copy(Dzien dzien)
        {
            base.GetEdit(record == null);
            record.Definicja = dzien.Definicja;
            record.Praca = dzien.Praca.Time;
            record.Strefy = dzien.Strefy.ToList();
        }
    }

    public sealed class DzienPracyRecord : Record
    {
        public IRow Pracownik;
        public Date Data;
        public DefinicjaDnia Definicja;
        public Time Praca;
        public List<StrefaPracy> Strefy = new List<StrefaPracy>();
    }

    // The kind of a work zone: its code, e.g. "PN" work within the norm, "WP" private exit, "ONG" overtime taken off.
    public sealed class DefinicjaStrefy
    {
        public static readonly DefinicjaStrefy PracaWNormie = new DefinicjaStrefy("PN");

        public DefinicjaStrefy(string kod) => Kod = kod;

        public string Kod { get; }
    }

    // A zone of a work day: its kind, its time and its features (e.g. "NDOCzas", "NDODni" of overtime taken off).
    public sealed class StrefaPracy
    {
        public StrefaPracy(DefinicjaStrefy definicja, Time czas)
        {
            Definicja = definicja;
            Czas = czas;
        }

        public DefinicjaStrefy Definicja { get; }
        public Time Czas { get; }
        public FeatureCollection Features { get; } = new FeatureCollection();
    }
}
