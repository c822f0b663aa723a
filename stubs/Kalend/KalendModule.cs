// Stand-in for the enova365 host (Soneta.Kalend): the calendar module with the employees' work days, plan days and absences.
using Soneta.Business;
using Soneta.Business.App;

namespace Soneta.Kalend
{
    public class KalendModule : Module
    {
        private static readonly ModuleInfo moduleInfo = new ModuleInfo(session => new KalendModule(session));

        internal static readonly TableInfo DniPracyTableInfo = new TableInfo.Create<DniPracy, DzienPracy, DzienPracyRecord>("DzienPracy");
        internal static readonly TableInfo DniPlanuTableInfo = new TableInfo.Create<DniPlanu, DzienPlanu, DzienPlanuRecord>("DzienPlanu");
        internal static readonly TableInfo NieobecnosciTableInfo = new TableInfo.Create<Nieobecnosci, Nieobecnosc, NieobecnoscRecord>("Nieobecnosc");

        internal static readonly KeyInfo keyInfoDzienPracyWgPracownik = new KeyInfo(DniPracyTableInfo, table => new DniPracy.WgPracownikKey(table));
        internal static readonly KeyInfo keyInfoDzienPlanuWgPracownik = new KeyInfo(DniPlanuTableInfo, table => new DniPlanu.WgPracownikKey(table));
        internal static readonly KeyInfo keyInfoNieobecnoscWgPracownik = new KeyInfo(NieobecnosciTableInfo, table => new Nieobecnosci.WgPracownikKey(table));

        public static KalendModule GetInstance(ISessionable session) => (KalendModule)session.Session.Modules[moduleInfo];

        private KalendModule(Session session) : base(session) { }

        public DniPracy DniPracy => (DniPracy)Session.Tables[DniPracyTableInfo];
        public DniPlanu DniPlanu => (DniPlanu)Session.Tables[DniPlanuTableInfo];
        public Nieobecnosci Nieobecnosci => (Nieobecnosci)Session.Tables[NieobecnosciTableInfo];
    }
}
