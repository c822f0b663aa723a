// WFWorkflowExtensions czyta je z przestrzeni Core (nie ma using .Enums).
namespace dorbenor.timetracking.Core
{
    /// <summary>
    /// Members are numbered from 0 in declaration order, so inserting or moving one renumbers every
    /// later member wherever the number is stored or compared. The names follow the action methods
    /// of the request interfaces, including the ć in AkcjaAnulujOdrzućHR.
    /// </summary>
    public enum AkcjeWniosku
    {
        Potwierdz,
        AnulujPotwierdz,
        DoAkceptacji,
        WalidacjaDoAkceptacji,
        Zaakceptuj,
        WalidacjaZaakceptuj,
        Odrzuc,
        WalidacjaOdrzuc,
        UsunOdrzuc,
        AnulowanieDoAkceptacji,
        WalidacjaAnulowanieDoAkceptacji,
        AnulowanieAkceptacja,
        WalidacjaAnulowanieAkceptacja,
        AnulujOdrzuc,
        WalidacjaAnulowanieOdrzuc,
        AkcjaDoAkceptacjiHR,
        WalidacjaDoAkceptacjiHR,
        AkcjaZaakceptujHR,
        WalidacjaZaakceptujHR,
        AkcjaOdrzucHR,
        WalidacjaOdrzucHR,
        AkcjaAnulowanieDoAkceptacjiHR,
        WalidacjaAnulowanieDoAkceptacjiHR,
        AkcjaAnulujAkceptacjaHR,
        WalidacjaAnulowanieAkceptacjaHR,
        AkcjaAnulujOdrzućHR,
        WalidacjaAnulowanieOdrzucHR,
        WalidacjaDniPage,
        WalidacjaLokalizacjePage,
        WalidacjaOswiadczeniePage,
    }

    /// <summary>
    /// PrzyjetoRejestracja is 0, the value of a field of this type that was never set.
    /// </summary>
    public enum KrokiWorkflow
    {
        PrzyjetoRejestracja,
        Zaakceptowany,
        Odrzucony,
        Wycofany,
        Zrealizowany,
        PrzyjetoAnulowanie,
        Zakonczony,
    }

    /// <summary>
    /// The shared names have different numbers here and in UzytkownicyWniosku: Kierownik is 1 here
    /// and 0 there, DzialIT is 9 here and 1 there. A cast between the two enums maps by number, not
    /// by name.
    /// </summary>
    public enum OperatorWorkflow
    {
        Pracownik,
        Kierownik,
        PracownikHR,
        WspolpracownikHR,
        ZainteresowaniHR,
        Zastepca,
        Kwestionariusz,
        Dyrektor,
        Prezes,
        DzialIT,
        DzialKsiegowy,
        DzialMagazyn,
    }

    /// <summary>
    /// The four members line up with the four GetTask methods of IWniosekObiegowkaAkcje.
    /// </summary>
    public enum UzytkownicyWniosku
    {
        Kierownik,
        DzialIT,
        DzialKsiegowy,
        DzialMagazyn,
    }
}
