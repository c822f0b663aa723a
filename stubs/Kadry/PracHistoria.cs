// Stand-in for the enova365 host (Soneta.Kadry): an employee's history record (PracHistoria), in force from its date (Od)
// until the next one: addresses, department and job size (Etat), remote work opening balance (PracaZdalnaBO).
using System;
using Soneta.Business;
using Soneta.Business.App;
using Soneta.Core;
using Soneta.Types;

namespace Soneta.Kadry
{
    public class PracHistorie : Table
    {
        public WgPracownikKey WgPracownik => (WgPracownikKey)Session.Keys[KadryModule.keyInfoPracHistoriaWgPracownik];

        protected override Row CreateRow(RowCreator creator) => new PracHistoria(creator);

        public class WgPracownikKey : Key<PracHistoria>
        {
            internal WgPracownikKey(Table table) : base(table) { }
            protected override object[] GetData(Row row, Record rec) => new object[] { ((PracHistoriaRecord)rec).Pracownik, ((PracHistoriaRecord)rec).Od, row.ID };
            public SubTable<PracHistoria> this[Pracownik pracownik] => new SubTable<PracHistoria>(this, pracownik);
        }
    }

    public class PracHistoria : Row
    {
        private PracHistoriaRecord record;

        public PracHistoria(RowCreator creator) : base(false) => Init();

        // A new record continues the employee's data from the record in force on its date; the caller changes what changes.
        public PracHistoria(Pracownik pracownik, Date od) : base(true)
        {
            if (pracownik == null) throw new RequiredException(this, "Pracownik");
            Init();
            base.GetRecord();
            var poprzedni = pracownik.State == RowState.Added ? pracownik[od] : null;
            if (poprzedni != null)
            {
                record.Wydzial = poprzedni.Rec.Wydzial;
                record.Wymiar = poprzedni.Rec.Wymiar;
                record.PracaZdalnaBOData = poprzedni.Rec.PracaZdalnaBOData;
                record.OkazjonalnaUPoprzednich = poprzedni.Rec.OkazjonalnaUPoprzednich;
                AdresZamieszkania.Copy(poprzedni.AdresZamieszkania);
                AdresZameldowania.Copy(poprzedni.AdresZameldowania);
                AdresDoKorespondencji.Copy(poprzedni.AdresDoKorespondencji);
            }
            record.Pracownik = pracownik;
            record.Od = od;
        }

        private void Init()
        {
            AdresZamieszkania.AssignParent(this, "AdresZamieszkania");
            AdresZameldowania.AssignParent(this, "AdresZameldowania");
            AdresDoKorespondencji.AssignParent(this, "AdresDoKorespondencji");
            Etat = new EtatPracownika(this);
            PracaZdalnaBO = new BilansPracyZdalnej(this);
        }

        protected override void AssignRecord(Record rec)
        {
            record = (PracHistoriaRecord)rec;
            AdresZamieszkania.AssignRecord(record?.AdresZamieszkania);
            AdresZameldowania.AssignRecord(record?.AdresZameldowania);
            AdresDoKorespondencji.AssignRecord(record?.AdresDoKorespondencji);
        }

        protected override TableInfo TableInfo => KadryModule.PracHistorieTableInfo;

        private PracHistoriaRecord Rec { get { if (record == null) base.GetRecord(); return record; } }
        private PracHistoriaRecord Edit() { base.GetEdit(record == null); return record; }

        public Pracownik Pracownik => (Pracownik)base.GetRowReference(ref Rec.Pracownik);

        public Date Od => Rec.Od;

        public Adres AdresZamieszkania { get; } = new Adres();
        public Adres AdresZameldowania { get; } = new Adres();
        public Adres AdresDoKorespondencji { get; } = new Adres();

        public EtatPracownika Etat { get; private set; }
        public BilansPracyZdalnej PracaZdalnaBO { get; private set; }

        public sealed class EtatPracownika
        {
            private readonly PracHistoria historia;

            internal EtatPracownika(PracHistoria historia)
            {
                this.historia = historia;
                Zaszeregowanie = new ZaszeregowanieEtatu(historia);
            }

            public Wydzial Wydzial
            {
                get => (Wydzial)historia.GetRowReference(ref historia.Rec.Wydzial);
                set => historia.Edit().Wydzial = value;
            }

            public ZaszeregowanieEtatu Zaszeregowanie { get; }
        }

        public sealed class ZaszeregowanieEtatu
        {
            private readonly PracHistoria historia;

            internal ZaszeregowanieEtatu(PracHistoria historia) => this.historia = historia;

            // The job size, e.g. 1/1 full time, 1/2 half time.
            public WymiarEtatu Wymiar
            {
                get => historia.Rec.Wymiar;
                set => historia.Edit().Wymiar = value;
            }
        }

        // The remote work opening balance: its date and the occasional remote work days used at previous employers.
        public sealed class BilansPracyZdalnej
        {
            private readonly PracHistoria historia;

            internal BilansPracyZdalnej(PracHistoria historia) => this.historia = historia;

            public Date Data => historia.Rec.PracaZdalnaBOData;
            public int OkazjonalnaUPoprzednich => historia.Rec.OkazjonalnaUPoprzednich;
        }
    }

    public sealed class PracHistoriaRecord : Record
    {
        public IRow Pracownik;
        public Date Od;
        public CoreModule.AdresRecord AdresZamieszkania = new CoreModule.AdresRecord();
        public CoreModule.AdresRecord AdresZameldowania = new CoreModule.AdresRecord();
        public CoreModule.AdresRecord AdresDoKorespondencji = new CoreModule.AdresRecord();
        public IRow Wydzial;
        public WymiarEtatu Wymiar = new WymiarEtatu(1, 1);
        public Date PracaZdalnaBOData;
        public int OkazjonalnaUPoprzednich;

        public override Record Clone()
        {
            var rec = (PracHistoriaRecord)MemberwiseClone();
            rec.AdresZamieszkania = (CoreModule.AdresRecord)AdresZamieszkania.Clone();
            rec.AdresZameldowania = (CoreModule.AdresRecord)AdresZameldowania.Clone();
            rec.AdresDoKorespondencji = (CoreModule.AdresRecord)AdresDoKorespondencji.Clone();
            return rec;
        }
    }

    // A job size as a fraction (Licznik/Mianownik); Value is its decimal share of a full-time job.
    public readonly struct WymiarEtatu
    {
        public WymiarEtatu(int licznik, int mianownik)
        {
            if (mianownik <= 0) throw new ArgumentOutOfRangeException(nameof(mianownik));
            Licznik = licznik;
            Mianownik = mianownik;
        }

        public int Licznik { get; }
        public int Mianownik { get; }
        public double Value => Mianownik == 0 ? 0 : (double)Licznik / Mianownik;

        public override string ToString() => $"{Licznik}/{Mianownik}";
    }
}
