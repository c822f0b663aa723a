// Stand-in for the enova365 host (Soneta.Kadry): the employees (Pracownicy) with their code, surname and e-mail.
using System.Linq;
using Soneta.Business;
using Soneta.Business.App;
using Soneta.Types;

namespace Soneta.Kadry
{
    public class Pracownicy : Table
    {
        public new Pracownik this[int id] => (Pracownik)base[id];

        protected override Row CreateRow(RowCreator creator) => new Pracownik(creator);
    }

    public class Pracownik : Row, ITaskUser
    {
        private PracownikRecord record;

        public Pracownik(RowCreator creator) : base(false) { }

        public Pracownik() : base(true) { }

        protected override void AssignRecord(Record rec) => record = (PracownikRecord)rec;
        protected override TableInfo TableInfo => KadryModule.PracownicyTableInfo;

        public string Kod
        {
            get { if (record == null) base.GetRecord(); return record.Kod; }
            set { base.GetEdit(record == null); record.Kod = value; }
        }

        public string Nazwisko
        {
            get { if (record == null) base.GetRecord(); return record.Nazwisko; }
            set { base.GetEdit(record == null); record.Nazwisko = value; }
        }

        public string EMAIL
        {
            get { if (record == null) base.GetRecord(); return record.EMAIL; }
            set { base.GetEdit(record == null); record.EMAIL = value; }
        }

        // The history record in force on the date: the latest one valid from that date or earlier.
        public PracHistoria this[Date data] =>
            KadryModule.GetInstance(Session).PracHistorie.WgPracownik[this].Where(h => h.Od <= data).OrderBy(h => h.Od).LastOrDefault();

        public PracHistoria Last =>
            KadryModule.GetInstance(Session).PracHistorie.WgPracownik[this].OrderBy(h => h.Od).LastOrDefault();

        // An employee always has a history: the first record, in force from the beginning.
        protected override void OnAdded()
        {
            base.OnAdded();
            KadryModule.GetInstance(Session).PracHistorie.AddRow(new PracHistoria(this, Date.MinValue));
        }

        public override string ToString() => Nazwisko;
    }

    public sealed class PracownikRecord : Record
    {
        public string Kod;
        public string Nazwisko;
        public string EMAIL;

        public override Record Clone() => (Record)MemberwiseClone();
    }
}
