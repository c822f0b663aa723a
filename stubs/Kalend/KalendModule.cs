// Stand-in for the enova365 host (Soneta.Kalend): the calendar module with the employees' work days, plan days and absences.
using Soneta.Business;
using Soneta.Business.App;

namespace Soneta.Kalend
{
    public class KalendModule : Module
    {
        private static readonly ModuleInfo moduleInfo = new ModuleInfo(delegate (Session session) { return new KalendModule(session); });

        internal static readonly TableInfo DniPracyTableInfo = new TableInfo.Create<DniPracy, DzienPracy, DzienPracyRecord>("DzienPracy");
        internal static readonly TableInfo DniPlanuTableInfo = new TableInfo.Create<DniPlanu, DzienPlanu, DzienPlanuRecord>("DzienPlanu");
        internal static readonly TableInfo NieobecnosciTableInfo = new TableInfo.Create<Nieobecnosci, Nieobecnosc, NieobecnoscRecord>("Nieobecnosc");

        internal static readonly KeyInfo keyInfoDzienPracyWgPracownik = new KeyInfo(DniPracyTableInfo, delegate (Table table) { return new DniPracy.WgPracownikKey(table); }) {
            Name = "WgPracownik",
            Unique = true,
            KeyFields = new[] { "Pracownik", "Data" } };
        internal static readonly KeyInfo keyInfoDzienPlanuWgPracownik = new KeyInfo(DniPlanuTableInfo, delegate (Table table) { return new DniPlanu.WgPracownikKey(table); }) {
            Name = "WgPracownik",
            Unique = true,
            KeyFields = new[] { "Pracownik", "Data" } };
        internal static readonly KeyInfo keyInfoNieobecnoscWgPracownik = new KeyInfo(NieobecnosciTableInfo, delegate (Table table) { return new Nieobecnosci.WgPracownikKey(table); }) {
            Name = "WgPracownik",
            KeyFields = new[] { "Pracownik", "OkresFrom", "ID" } };

        public static KalendModule GetInstance(ISessionable session) => (KalendModule)session.Session.Modules[moduleInfo];

        private KalendModule(Session session) : base(session) { }

        public DniPracy DniPracy => (DniPracy)Session.Tables[DniPracyTableInfo];
        public DniPlanu DniPlanu => (DniPlanu)Session.Tables[DniPlanuTableInfo];
        public Nieobecnosci Nieobecnosci => (Nieobecnosci)Session.Tables[NieobecnosciTableInfo];
    }
}
