using System.Collections.Generic;
using System.Linq;
using Soneta.Business;
using Soneta.Kadry;
using Soneta.Types;

namespace dorbenor.timetracking.Helper
{
    public static class KierownikHelper
    {
        // The head of the employee's department today. With bezPracownika an employee who heads
        // his own department has no manager (he does not accept his own requests).
        public static Pracownik GetKierownik(Pracownik pracownik, bool bezPracownika = true)
        {
            Pracownik kierownik = pracownik?[Date.Today]?.Etat.Wydzial?.Kierownik;
            return bezPracownika && kierownik == pracownik ? null : kierownik;
        }

        // The employee behind the logged-in web user.
        public static Pracownik PracownikZalogowany(Session session)
        {
            var host = session.Login.WebUserInstance?.Host as Pracownik;
            return host == null ? null : KadryModule.GetInstance(session).Pracownicy[host.ID];
        }

        // The heads that may accept the employee's request: the heads of the departments.
        internal static List<Pracownik> Kierownicy(Pracownik pracownik, bool bezPracownika = true)
        {
            return KadryModule.GetInstance(pracownik.Session).Wydzialy.Cast<Wydzial>()
                .Select(w => w.Kierownik)
                .Where(k => k != null && !(bezPracownika && k == pracownik))
                .Distinct()
                .ToList();
        }
    }
}
