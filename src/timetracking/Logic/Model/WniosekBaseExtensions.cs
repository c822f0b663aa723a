/*
 * Holds request behaviour written once against the request interfaces: finding the manager,
 * listing the managers offered for choice, choosing who gets the approval task, numbering a
 * document within its definition's symbol, archiving the comment and turning a status into
 * notification text. Every manager lookup goes through KierownikHelper, which works from the
 * employee's department as of today.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using dorbenor.timetracking.Enums;
using dorbenor.timetracking.Helper;
using dorbenor.timetracking.Interface;
using Soneta.Business;
using Soneta.Business.LookupInfo;
using Soneta.Kadry;
using Soneta.Types;

namespace dorbenor.timetracking.Model
{
    public static class WniosekBaseExtensions
    {
        public static Pracownik GetKierownik(this IWniosekPracownik wniosek, bool bezPracownika = true)
            => KierownikHelper.GetKierownik(wniosek.Pracownik, bezPracownika);

        /// <summary>
        /// The list offered for choice holds every department head in the company, not only the
        /// employee's own head. With bezPracownika set, the employee himself is left out, and the
        /// combo shows each entry by Kod and Nazwisko.
        /// </summary>
        public static object GetListKierownikEx(this IWniosekPracownik wniosek, bool bezPracownika = true)
            => new EnumerableItem("T", KierownikHelper.Kierownicy(wniosek.Pracownik, bezPracownika), "Kod", "Nazwisko");

        public static object GetListAnulowanieKierownikEx(this IWniosekPracownik wniosek, bool bezPracownika = true)
            => wniosek.GetListKierownikEx(bezPracownika);

        /// <summary>
        /// Zadanie dla wybranego kierownika (anulowania, gdy trwa); gdy nie wybrano, dla kierowników, którzy mogą zaakceptować.
        /// </summary>
        public static List<ITaskUser> GetTaskKierownikExList(this IWniosekPracownik wniosek)
        {
            // While a cancellation is running, its AnulowanieKierownik is used even if it is null.
            // Otherwise Kierownik is used when the request implements IWniosekKierownik, and null
            // is used when it does not.
            Pracownik kierownik = wniosek is IWniosekAnulowanieBase anulowanie && anulowanie.AnulowanieWFWorkflow != null
                ? anulowanie.AnulowanieKierownik
                : (wniosek as IWniosekKierownik)?.Kierownik;
            if (kierownik != null)
                return new List<ITaskUser> { kierownik };
            // When no manager is chosen, every department head except the employee gets the task.
            // For example, heads K1 and K2 with employee K2 give the list [K1].
            return KierownikHelper.Kierownicy(wniosek.Pracownik).Cast<ITaskUser>().ToList();
        }

        /// <summary>
        /// Kolejny numer dla symbolu definicji.
        /// </summary>
        public static void RecalcNumber(this IDokumentRozszerzony dokument)
        {
            // A request with no definition is numbered under the empty symbol.
            string symbol = dokument.Definicja?.Symbol ?? "";
            // Takes the highest number among the other rows of the same table with this symbol and
            // adds one; DefaultIfEmpty gives 0 when there are none, so the first number is 1. Gaps
            // are not refilled: existing numbers 1 and 3 give 4. The row itself is excluded, so
            // renumbering the highest row gives it the same number again.
            int numer = ((Row)dokument).Table.OfType<IDokumentRozszerzony>()
                .Where(d => d != dokument && d.Numer.Symbol == symbol)
                .Select(d => d.Numer.Numer)
                .DefaultIfEmpty()
                .Max() + 1;
            // The symbol is written as well, so a row whose definition changed moves into the new
            // symbol's sequence.
            dokument.Numer.Symbol = symbol;
            dokument.Numer.Numer = numer;
        }

        /// <summary>
        /// Przenosi bieżący komentarz do historii komentarzy.
        /// </summary>
        public static void KomentarzSave(this IKomentarz wniosek)
        {
            string komentarz = wniosek.Komentarz.ToString().Trim();
            // A comment that is empty or only whitespace is ignored and leaves Komentarz as it is.
            if (komentarz == "")
                return;
            // Each entry is stamped with Date.Now, ends with a newline and is appended after the
            // earlier history.
            wniosek.HistoriaKomentarzy.Add($"{Date.Now}: {komentarz}{Environment.NewLine}");
            wniosek.Komentarz.Clear();
        }

        /// <summary>
        /// Status tak, jak piszą go powiadomienia.
        /// </summary>
        public static string MailStatus(IWniosekStatus<StatusWniosku> wniosek)
        {
            // Aliases share one value, so a request at W_toku or Roboczy shows as Nowy. Anulowany
            // shows as Do anulowania, while AnulowanieZaakceptowany shows as Anulowany.
            switch (wniosek.StatusWniosku)
            {
                case StatusWniosku.Nowy: return "Nowy";
                case StatusWniosku.DoAkceptacji: return "Do akceptacji";
                case StatusWniosku.Zaakceptowany: return "Zaakceptowany";
                case StatusWniosku.Odrzucony: return "Odrzucony";
                case StatusWniosku.Anulowany: return "Do anulowania";
                case StatusWniosku.DoAkceptacjiAnulowanie: return "Anulowanie do akceptacji";
                case StatusWniosku.AnulowanieZaakceptowany: return "Anulowany";
                case StatusWniosku.AnulowanieOdrzucony: return "Anulowanie odrzucone";
                case StatusWniosku.DoDodatkowejAkceptacji: return "Do akceptacji HR";
                case StatusWniosku.DoDodatkowejAkceptacjiAnulowanie: return "Anulowanie do akceptacji HR";
                // This branch is reached for 6, 9 and 12 to 24, none of which has an alias, so the
                // enum name is shown, for example VerificationRequired. A number with no name
                // shows as the number itself.
                default: return wniosek.StatusWniosku.ToString().Replace('_', ' ');
            }
        }

        /// <summary>
        /// Adres wniosku: jego typ i Guid.
        /// </summary>
        public static string AdresUrl(IWniosekBase wniosek) => $"{wniosek.GetType().Name}/{((IGuidedRow)wniosek).Guid}";
    }
}
