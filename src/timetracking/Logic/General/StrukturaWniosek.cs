/*
 * Lists a person's subordinates by scanning every employee in the module and keeping those whose
 * department head today, as KierownikHelper resolves it, is that person.
 */
using System.Collections.Generic;
using System.Linq;
using dorbenor.timetracking.Enums;
using dorbenor.timetracking.Helper;
using Soneta.Kadry;

namespace dorbenor.timetracking.General
{
    public static class StrukturaWniosek
    {
        /// <summary>
        /// Podwładni osoby: pracownicy, których kierownikiem jest dziś ta osoba.
        /// </summary>
        public static List<Pracownik> GetPodwładniKierWidoki(Pracownik kierownik, TypStruktury typStruktury)
        {
            // A head of his own department is not in his own list, because GetKierownik with its
            // default returns null for him. The result is empty when nobody reports to him.
            return KadryModule.GetInstance(kierownik.Session).Pracownicy.Cast<Pracownik>()
                .Where(p => KierownikHelper.GetKierownik(p) == kierownik)
                .ToList();
        }
    }
}
