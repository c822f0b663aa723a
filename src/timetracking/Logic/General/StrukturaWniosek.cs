using System.Collections.Generic;
using System.Linq;
using dorbenor.timetracking.Core;
using dorbenor.timetracking.Enums;
using Soneta.Kadry;
using Soneta.Types;

namespace dorbenor.timetracking.General
{
    public static class StrukturaWniosek
    {
        // The person's subordinates: the employees (other than the person) whose department today is one of the person's.
        public static List<Pracownik> GetPodwładniKierWidoki(Pracownik kierownik, TypStruktury typStruktury)
        {
            var session = kierownik.Session;
            IEnumerable<Wydzial> wydzialy = typStruktury == TypStruktury.DzialWydzialu
                ? TimeTrackingCoreModule.GetInstance(session).DzialyWydzialu.Cast<DzialWydzialu>().Where(d => d.PracownikHR == kierownik).Select(d => d.Wydzial)
                : KadryModule.GetInstance(session).Wydzialy.Cast<Wydzial>().Where(w => w.Kierownik == kierownik);
            var swoje = new HashSet<Wydzial>(wydzialy.Where(w => w != null));
            Date dzis = Date.Today;
            return KadryModule.GetInstance(session).Pracownicy.Cast<Pracownik>()
                .Where(p => p != kierownik && p[dzis]?.Etat.Wydzial is Wydzial w && swoje.Contains(w))
                .ToList();
        }
    }
}
