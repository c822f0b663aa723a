using System.Collections.Generic;
using System.Linq;
using Soneta.Business;
using Soneta.Kadry;
using Soneta.Types;

namespace dorbenor.timetracking.Helper
{
    public static class KierownikHelper
    {
        /// <summary>
        /// Kierownik wydziału pracownika na dziś. Z bezPracownika pracownik, który kieruje
        /// własnym wydziałem, nie ma kierownika (nie akceptuje własnych wniosków).
        /// </summary>
        public static Pracownik GetKierownik(Pracownik pracownik, bool bezPracownika = true)
        {
            Pracownik kierownik = pracownik?[Date.Today]?.Etat.Wydzial?.Kierownik;
            return bezPracownika && kierownik == pracownik ? null : kierownik;
        }

        /// <summary>
        /// Pracownik zalogowanego użytkownika portalu.
        /// </summary>
        public static Pracownik PracownikZalogowany(Session session)
        {
            var host = session.Login.WebUserInstance?.Host as Pracownik;
            return host == null ? null : KadryModule.GetInstance(session).Pracownicy[host.ID];
        }

        // Kierownicy, którzy mogą zaakceptować wniosek pracownika: kierownicy wydziałów.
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
