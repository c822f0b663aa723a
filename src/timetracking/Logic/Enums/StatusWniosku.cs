/*
 * Defines the request statuses. Many names are aliases that share one value, so a status set under
 * one name matches a test under another. The named values are 0 to 18 and 21 to 24; 19 and 20 have
 * no name.
 */
namespace dorbenor.timetracking.Enums
{
    // Nazwy ustawiane w jednym miejscu i czytane w następnym pod inną nazwą mają jedną wartość.
    public enum StatusWniosku
    {
        /// <summary>
        /// Nowy is 0, the enum default, so a status field that was never assigned reads as Nowy,
        /// and equally as Edycja, Roboczy or W_toku.
        /// </summary>
        Nowy = 0,
        Edycja = Nowy,
        Roboczy = Nowy,
        W_toku = Nowy,

        /// <summary>
        /// These five names are one value, so a switch can have only one of them as a case label; a
        /// second would be a duplicate case and fail to compile.
        /// </summary>
        DoAkceptacji = 1,
        UtworzonyDoAkceptacji = DoAkceptacji,
        WAkceptacji = DoAkceptacji,
        DoAkceptacji_Akceptacja = DoAkceptacji,
        ProceduraDyspozycji = DoAkceptacji,

        Zaakceptowany = 2,
        Zaakceptowano = Zaakceptowany,
        Zatwierdzony = Zaakceptowany,
        Obp = Zaakceptowany,
        Zaakceptowany_przez_kierownika = Zaakceptowany,
        Zaakceptowany_przez_uzytkownika = Zaakceptowany,

        Odrzucony = 3,
        Niezaakceptowane = Odrzucony,

        Anulowany = 4,

        DoAkceptacjiAnulowanie = 5,
        UtworzonyDoAkceptacjiAnulowanie = DoAkceptacjiAnulowanie,
        AnulowanieWAkceptacji = DoAkceptacjiAnulowanie,
        AnulowanyDecyzja = DoAkceptacjiAnulowanie,

        /// <summary>
        /// Zamkniety, Zakonczony and every value from Rozpatrzony on have no case in MailStatus, so
        /// notifications show them under their enum name.
        /// </summary>
        Zamkniety = 6,

        AnulowanieZaakceptowany = 7,
        ZaakceptowaneAnulowanie = AnulowanieZaakceptowany,

        AnulowanieOdrzucony = 8,

        Zakonczony = 9,

        DoDodatkowejAkceptacjiAnulowanie = 10,
        DoAkceptacjiAnulowanie_Rachunkowosc = DoDodatkowejAkceptacjiAnulowanie,

        DoDodatkowejAkceptacji = 11,
        DoAkceptacji_Rachunkowosc = DoDodatkowejAkceptacji,
        WAkceptacjiHR = DoDodatkowejAkceptacji,
        DyspozycjaPM = DoDodatkowejAkceptacji,

        Rozpatrzony = 12,
        VerificationRequired = 13,
        Zarejestrowany = 14,
        WeryfikacjaHR = 15,
        DoWeryfikacji = 16,
        Wycofany = 17,
        Zrealizowany = 18,
        OczekiwanieNaDecyzjeRej = 21,
        NowyWprowadzony = 22,
        ZatwierdzonyBezPlatnosci = 23,
        ObpBezPlatnosci = 24,
    }
}
