/*
 * Gives each request action its own single-method interface, grouped as manager acceptance, HR
 * acceptance, cancellation and HR cancellation. Every Akcja method has a Walidacja partner except
 * confirmation, cancellation confirmation and deletion. IWniosekBase and IWniosekAnulowanieBase
 * bundle some of these, so a request type can take a whole flow or pick single steps.
 */
namespace dorbenor.timetracking.Interface
{
    /// <summary>
    /// This interface is not part of IWniosekBase, so a request type that offers confirmation
    /// implements it separately.
    /// </summary>
    public interface IWniosekPotwierdzenie { void AkcjaPotwierdz(); }
    public interface IWniosekDoAkceptacji { void AkcjaDoAkceptacji(); }
    public interface IWniosekDoAkceptacjiWalidacja { void WalidacjaDoAkceptacji(); }
    public interface IWniosekAkceptacja { void AkcjaZaakceptuj(); }
    public interface IWniosekAkceptacjaWalidacja { void WalidacjaZaakceptuj(); }
    public interface IWniosekOdzucenie { void AkcjaOdrzuc(); }
    public interface IWniosekOdzucenieWalidacja { void WalidacjaOdrzuc(); }
    /// <summary>
    /// The method name is spelled with ń and ć although the interface name and
    /// AkcjeWniosku.UsunOdrzuc are not, and callers must use that exact spelling.
    /// </summary>
    public interface IWniosekUsuniecie { void AkcjaUsuńOdrzuć(); }

    /// <summary>
    /// All six HR acceptance interfaces are included in IWniosekBase, alongside the manager ones.
    /// </summary>
    public interface IWniosekDoAkceptacjiHr { void AkcjaDoAkceptacjiHR(); }
    public interface IWniosekDoAkceptacjiWalidacjaHr { void WalidacjaDoAkceptacjiHR(); }
    public interface IWniosekAkceptacjaHr { void AkcjaZaakceptujHR(); }
    public interface IWniosekAkceptacjaWalidacjaHr { void WalidacjaZaakceptujHR(); }
    public interface IWniosekOdzucenieHr { void AkcjaOdrzucHR(); }
    public interface IWniosekOdzucenieWalidacjaHr { void WalidacjaOdrzucHR(); }

    /// <summary>
    /// This interface is outside IWniosekAnulowanieBase, which bundles only the six interfaces from
    /// IWniosekAnulowanieDoAkceptacji through IWniosekAnulowanieOdrzucWalidacja.
    /// </summary>
    public interface IWniosekAnulowaniePotwierdzenie { void AkcjaAnulujPotwierdz(); }
    public interface IWniosekAnulowanieDoAkceptacji { void AkcjaAnulowanieDoAkceptacji(); }
    public interface IWniosekAnulowanieDoAkceptacjiWalidacja { void WalidacjaAnulowanieDoAkceptacji(); }
    public interface IWniosekAnulowanieAkceptacja { void AkcjaAnulujAkceptacja(); }
    public interface IWniosekAnulowanieAkceptacjaWalidacja { void WalidacjaAnulowanieAkceptacja(); }
    public interface IWniosekAnulowanieOdrzuc { void AkcjaAnulujOdrzuć(); }
    public interface IWniosekAnulowanieOdrzucWalidacja { void WalidacjaAnulowanieOdrzuc(); }

    /// <summary>
    /// The HR cancellation interfaces are in neither base interface, so a request type that
    /// supports them must declare them one by one.
    /// </summary>
    public interface IWniosekAnulowanieDoAkceptacjiHr { void AkcjaAnulowanieDoAkceptacjiHR(); }
    public interface IWniosekAnulowanieDoAkceptacjiWalidacjaHr { void WalidacjaAnulowanieDoAkceptacjiHR(); }
    public interface IWniosekAnulowanieAkceptacjaHr { void AkcjaAnulujAkceptacjaHR(); }
    public interface IWniosekAnulowanieAkceptacjaWalidacjaHr { void WalidacjaAnulowanieAkceptacjaHR(); }
    public interface IWniosekAnulowanieOdrzucHr { void AkcjaAnulujOdrzućHR(); }
    public interface IWniosekAnulowanieOdrzucWalidacjaHr { void WalidacjaAnulowanieOdrzucHR(); }
}
