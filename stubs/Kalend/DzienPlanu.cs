// Stand-in for the enova365 host (Soneta.Kalend): a day of an employee's own calendar that differs from the standard plan.
using Soneta.Business;
using Soneta.Business.App;
using Soneta.Kadry;
using Soneta.Types;

namespace Soneta.Kalend
{
    public class DniPlanu : Table
    {
        public WgPracownikKey WgPracownik => (WgPracownikKey)Session.Keys[KalendModule.keyInfoDzienPlanuWgPracownik];

        protected override Row CreateRow(RowCreator creator) => new DzienPlanu(creator);

        public class WgPracownikKey : Key<DzienPlanu>
        {
            internal WgPracownikKey(Table table) : base(table) { }
            protected override object[] GetData(Row row, Record rec) => new object[] { ((DzienPlanuRecord)rec).Pracownik, ((DzienPlanuRecord)rec).Data };
            public DzienPlanu this[Pracownik pracownik, Date data] => Find(pracownik, data);
        }
    }

    public class DzienPlanu : Row
    {
        private DzienPlanuRecord record;

        public DzienPlanu(RowCreator creator) : base(false) { }

        public DzienPlanu(Pracownik pracownik, Date data, DefinicjaDnia definicja, Time praca) : base(true)
        {
            base.GetRecord();
            record.Pracownik = pracownik;
            record.Data = data;
            record.Definicja = definicja;
            record.Praca = praca;
        }

        protected override void AssignRecord(Record rec) => record = (DzienPlanuRecord)rec;
        protected override TableInfo TableInfo => KalendModule.DniPlanuTableInfo;

        public DefinicjaDnia Definicja
        {
            get { if (record == null) base.GetRecord(); return record.Definicja; }
        }

        public CzasPracy Praca
        {
            get { if (record == null) base.GetRecord(); return new CzasPracy(record.Praca); }
        }
    }

    public sealed class DzienPlanuRecord : Record
    {
        public IRow Pracownik;
        public Date Data;
        public DefinicjaDnia Definicja;
        public Time Praca;
    }
}
