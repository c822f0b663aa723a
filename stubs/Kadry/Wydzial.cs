// Stand-in for the enova365 host (Soneta.Kadry): the departments (Wydzialy) with their head (Kierownik).
using Soneta.Business;
using Soneta.Business.App;

namespace Soneta.Kadry
{
    public class Wydzialy : Table
    {
        protected override Row CreateRow(RowCreator creator) => new Wydzial(creator);
    }

    public class Wydzial : Row
    {
        private WydzialRecord record;

        public Wydzial(RowCreator creator) : base(false) { }

        public Wydzial() : base(true) { }

        protected override void AssignRecord(Record rec) => record = (WydzialRecord)rec;
        protected override TableInfo TableInfo => KadryModule.WydzialyTableInfo;

        public string Nazwa
        {
            get { if (record == null) base.GetRecord(); return record.Nazwa; }
            set { base.GetEdit(record == null); record.Nazwa = value; }
        }

        public Pracownik Kierownik
        {
            get { if (record == null) base.GetRecord(); return (Pracownik)base.GetRowReference(ref record.Kierownik); }
            set { base.GetEdit(record == null); record.Kierownik = value; }
        }

        public override string ToString() => Nazwa;
    }

    public sealed class WydzialRecord : Record
    {
        public string Nazwa;
        public IRow Kierownik;

        public override Record Clone() => (Record)MemberwiseClone();
    }
}
