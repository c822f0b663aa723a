// Stand-in for the enova365 host (Soneta.Kadry): the HR module with its employees, their history records and departments.
using Soneta.Business;
using Soneta.Business.App;

namespace Soneta.Kadry
{
    public class KadryModule : Module
    {
        private static readonly ModuleInfo moduleInfo = new ModuleInfo(session => new KadryModule(session));

        internal static readonly TableInfo PracownicyTableInfo = new TableInfo.Create<Pracownicy, Pracownik, PracownikRecord>("Pracownicy");
        internal static readonly TableInfo PracHistorieTableInfo = new TableInfo.Create<PracHistorie, PracHistoria, PracHistoriaRecord>("PracHistorie");
        internal static readonly TableInfo WydzialyTableInfo = new TableInfo.Create<Wydzialy, Wydzial, WydzialRecord>("Wydzialy");

        internal static readonly KeyInfo keyInfoPracHistoriaWgPracownik = new KeyInfo(PracHistorieTableInfo, table => new PracHistorie.WgPracownikKey(table));

        public static KadryModule GetInstance(ISessionable session) => (KadryModule)session.Session.Modules[moduleInfo];

        private KadryModule(Session session) : base(session) { }

        public Pracownicy Pracownicy => (Pracownicy)Session.Tables[PracownicyTableInfo];
        public PracHistorie PracHistorie => (PracHistorie)Session.Tables[PracHistorieTableInfo];
        public Wydzialy Wydzialy => (Wydzialy)Session.Tables[WydzialyTableInfo];
    }
}
