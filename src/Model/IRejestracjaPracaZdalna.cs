using dorbenor.timetracking.Core;
using dorbenor.timetracking.Enums;
using dorbenor.timetracking.Interface;
using dorbenor.timetracking.Model;
using Soneta.Business;
using Soneta.Core;
using Soneta.Types;

namespace dorbenor.timetracking.pracazdalna.Model
{
    /// <summary>
    /// Interfejs definiujący właściwości wniosku pracy zdalnej
    /// </summary>
    public interface IRejestracjaPracaZdalna : IGuidedRow, IWniosekBase, IKomentarz, IDokumentRozszerzony, IWniosekAnulowanieBase
        , IWniosekStatus<StatusWniosku>, IWniosekPracownik, IWniosekKierownik, IWniosekKierownikList
    {

        /// <summary>
        /// Określa typ wniosku pracy zdalnej
        /// </summary>
        DefPracaZdalna DefPracaZdalna { get; set; }


        /// <summary>
        /// Declared on the request itself rather than in a separate page interface, so every
        /// implementation must provide it.
        /// </summary>
        void WalidacjaOswiadczeniePage();

        /// <summary>
        /// Określa okres wniosku pracy zdalnej
        /// </summary>
        FromTo Okres { get; set; }

        /// <summary>
        /// Holds only true or false, with no separate unset state.
        /// </summary>
        bool Oswiadczenie { get; set; }


    }
}
