// Stand-in for the enova365 host (Soneta.Kalend): an employee's absence over a period (Nieobecnosc) and its definition.
using Soneta.Business;
using Soneta.Business.App;
using Soneta.Kadry;
using Soneta.Types;

namespace Soneta.Kalend
{
    public enum TypOkresuNieobecności
    {
        Całodzienna,
        Calodniowa = Całodzienna,
        Godzinowa
    }

    public sealed class DefinicjaNieobecnosci
    {
        public DefinicjaNieobecnosci(string nazwa, TypOkresuNieobecności typOkresu) => TypOkresu = typOkresu;

        public TypOkresuNieobecności TypOkresu { get; }
    }

    public class Nieobecnosci : Table
    {
        public WgPracownikKey WgPracownik => (WgPracownikKey)Session.Keys[KalendModule.keyInfoNieobecnoscWgPracownik];

        protected override Row CreateRow(RowCreator creator) => new Nieobecnosc(creator);

        public class WgPracownikKey : Key<Nieobecnosc>
        {
            internal WgPracownikKey(Table table) : base(table) { }
            protected override object[] GetData(Row row, Record rec) => new object[] { ((NieobecnoscRecord)rec).Pracownik, ((NieobecnoscRecord)rec).Okres.From, row.ID };
            public SubTable<Nieobecnosc> this[Pracownik pracownik] => new SubTable<Nieobecnosc>(this, pracownik);
        }
    }

    public abstract class OkresNieobecności : Row
    {
        protected OkresNieobecności(bool create) : base(create) { }
    }

    public class Nieobecnosc : OkresNieobecności
    {
        private NieobecnoscRecord record;

        public Nieobecnosc(RowCreator creator) : base(false) { }

        public Nieobecnosc(Pracownik pracownik, DefinicjaNieobecnosci definicja, FromTo okres) : base(true)
        {
            base.GetRecord();
            record.Pracownik = pracownik;
            record.Definicja = definicja;
            record.Okres = okres;
        }

        protected override void AssignRecord(Record rec) => record = (NieobecnoscRecord)rec;
        protected override TableInfo TableInfo => KalendModule.NieobecnosciTableInfo;

        public FromTo Okres
        {
            get { if (record == null) base.GetRecord(); return record.Okres; }
        }

        public DefinicjaNieobecnosci Definicja
        {
            get { if (record == null) base.GetRecord(); return record.Definicja; }
        }

        // Hours a day of an absence whose definition is by the hour; Zero: the whole days.
        public Time Czas
        {
            get { if (record == null) base.GetRecord(); return record.Czas; }
            set { base.GetEdit(record == null); record.Czas = value; }
        }
    }

    public sealed class NieobecnoscRecord : Record
    {
        public IRow Pracownik;
        public DefinicjaNieobecnosci Definicja;
        public FromTo Okres;
        public Time Czas;
    }

    public static class INieobecnoscExtender
    {
        // Whether the absence takes whole days: by its definition, or being by the hour with no hours given.
        public static bool Całodzienna(this Nieobecnosc nieobecnosc) =>
            nieobecnosc.Definicja.TypOkresu == TypOkresuNieobecności.Całodzienna || !(nieobecnosc.Czas > Time.Zero);
    }
}
