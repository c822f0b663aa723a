// Stand-in for the enova365 host (Soneta.Place): a payslip allowance element (its employee, pay period and allowance
// history record) and the component a payroll algorithm fills for it (days and base).
using Soneta.Business;
using Soneta.Kadry;
using Soneta.Types;

namespace Soneta.Place
{
    public struct WypSkladnik
    {
        public int Dni;
        public DoubleCy Podstawa1;
    }

    public class WypElementDodatek
    {
        public WypElementDodatek(Pracownik pracownik, FromTo okres, DodHistoria dodHistoria)
        {
            Pracownik = pracownik;
            Okres = okres;
            DodHistoria = dodHistoria;
        }

        public Pracownik Pracownik { get; }
        public FromTo Okres { get; }
        public DodHistoria DodHistoria { get; }
        public Session Session => Pracownik.Session;
    }

    // The allowance's history record: its base amount.
    public class DodHistoria
    {
        public DoubleCy Podstawa { get; set; }
    }
}
