// Stand-in for the enova365 host (Soneta.Core): the core module with its country table and the records of the address and document-number sub-rows.
using System.Text;
using Soneta.Business;
using Soneta.Business.App;

namespace Soneta.Core
{
    public class CoreModule : Module
    {
        private static readonly ModuleInfo moduleInfo = new ModuleInfo(session => new CoreModule(session));
        internal static readonly TableInfo KrajeTableInfo = new TableInfo.Create<Kraje, Kraj, KrajRecord>("Kraje");
        internal static readonly KeyInfo keyInfoKrajWgNazwa = new KeyInfo(KrajeTableInfo, table => new Kraje.WgNazwaKey(table));

        private CoreModule(Session session) : base(session) { }

        public static CoreModule GetInstance(ISessionable session) => (CoreModule)session.Session.Modules[moduleInfo];

        public Kraje KrajeTbl => (Kraje)Session.Tables[KrajeTableInfo];

        public sealed class AdresRecord : Record
        {
            public string Ulica = "";
            public string NrDomu = "";
            public string NrLokalu = "";
            public string KodPocztowyS = "";
            public string Miejscowosc = "";
            public string Poczta = "";
            public string Gmina = "";
            public string Powiat = "";
            public Wojewodztwa Wojewodztwo;
            public string KodKraju = "";

            public static void PrepareNames(StringBuilder names, string divider)
            {
                foreach (var name in new[] { "Ulica", "NrDomu", "NrLokalu", "KodPocztowyS", "Miejscowosc", "Poczta", "Gmina", "Powiat", "Wojewodztwo", "KodKraju" })
                {
                    names.Append(divider);
                    names.Append(name);
                }
            }
        }

        public sealed class NumerDokumentuRecord : Record
        {
            public string Symbol = "";
            public int Numer;
            public string Pelny = "";

            public static void PrepareNames(StringBuilder names, string divider)
            {
                foreach (var name in new[] { "Symbol", "Numer", "Pelny" })
                {
                    names.Append(divider);
                    names.Append(name);
                }
            }
        }

        // A document's number: a symbol and its next number give the full number "Symbol/Numer".
        public abstract class NumerDokumentuRow : SubRow
        {
            private NumerDokumentuRecord R
            {
                get
                {
                    var r = (NumerDokumentuRecord)Record;
                    if (r == null && !HasParent)
                        AssignRecord(r = new NumerDokumentuRecord());
                    return r;
                }
            }

            public string Symbol
            {
                get => R.Symbol;
                set { GetEdit(); R.Symbol = value?.TrimEnd() ?? ""; R.Pelny = Compose(); }
            }

            public int Numer
            {
                get => R.Numer;
                set { GetEdit(); R.Numer = value; R.Pelny = Compose(); }
            }

            public string NumerPelny => R.Pelny;

            private string Compose() => R.Symbol == "" ? R.Numer.ToString() : $"{R.Symbol}/{R.Numer}";

            public override string ToString() => NumerPelny;
        }
    }

    public static class CoreModuleExtensions
    {
        public static CoreModule GetCore(this Session session) => CoreModule.GetInstance(session);
    }

    public class Kraje : Table
    {
        public WgNazwaKey WgNazwa => (WgNazwaKey)Session.Keys[CoreModule.keyInfoKrajWgNazwa];

        protected override Row CreateRow(RowCreator creator) => new Kraj(creator);

        public class WgNazwaKey : Key<Kraj>
        {
            internal WgNazwaKey(Table table) : base(table) { }
            protected override object[] GetData(Row row, Record rec) => new object[] { ((KrajRecord)rec).Nazwa, row.ID };
        }
    }

    public class Kraj : Row
    {
        private KrajRecord record;

        public Kraj(RowCreator creator) : base(false) { }

        public Kraj(string nazwa) : base(true)
        {
            GetRecord();
            record.Nazwa = nazwa;
        }

        protected override void AssignRecord(Record rec) => record = (KrajRecord)rec;
        protected override TableInfo TableInfo => CoreModule.KrajeTableInfo;

        public string Nazwa
        {
            get { if (record == null) GetRecord(); return record.Nazwa; }
        }

        public override string ToString() => Nazwa;
    }

    public sealed class KrajRecord : Record
    {
        public string Nazwa = "";
    }
}
