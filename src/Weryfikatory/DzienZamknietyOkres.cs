/*
 * Runs a breaking check that fails when request days fall in a closed period, and builds the
 * message that Description returns. IsValid reads the blocking day and mode from GlobalHelper and
 * locates the RejestracjaPracyZdalnej by the row's WFWorkflow. It picks one of the two
 * OkresOtwarty overloads based on the BlokadaWnioskuWedługBiezacegoMiesiaca setting.
 * KomunikatBledu carries the result to Description, so Description should be read after IsValid.
 */
using dorbenor.timetracking.Core;
using dorbenor.timetracking.core.Helper;
using dorbenor.timetracking.Interface;
using dorbenor.timetracking.pracazdalna.Model;
using Soneta.Business;
using Soneta.Kadry.Config;
using Soneta.Kalend;
using Soneta.Types;
using System;
using System.Collections.Generic;
using System.Linq;

namespace dorbenor.timetracking.pracazdalna.Weryfikatory
{
    public class DzienZamknietyOkres : RowVerifier<IRejestracjaPracaZdalna>
    {
        public DzienZamknietyOkres(IRejestracjaPracaZdalna row) : base(row)
        {
        }

        public override string Description
        {
            get { return Komunikat(); }
        }

        private string Komunikat()
        {
            return KomunikatBledu;
        }

        /// <summary>
        /// IsValid fills this only when closed days exist, and a passing run leaves any earlier
        /// text in place.
        /// </summary>
        public string KomunikatBledu { get; set; }

        protected override bool IsValid()
        {
            var module = TimeTrackingPracaZdalnaModule.GetInstance(Row.Session);


            int dzienBlokady = GlobalHelper.DzienBlokady(Row.Session);
            Interpretacja rodzajBlokady = GlobalHelper.RodzajBlokady(Row.Session);

            RejestracjaPracyZdalnej wniosek = module.RejPracyZdalnej.WgWFWorkflow[Row.WFWorkflow];
            // The days come from the registration linked through WFWorkflow, not from the row
            // directly.
            List<Date> dniWniosku = module.DniPracyZdalnej.WgRejestracjaPracyZdalnej[wniosek].Cast<DzienPracyZdalnej>().Select(x => x.Data).ToList();
            List<Date> dniZamkniete;
            // The setting is read once per call, and the chosen overload is then applied to every
            // day of the request.
            if (SessionTimeTrackingConfigExtension.TimeTrackingCoreConfig(Row.Session).BlokadaWnioskuWedługBiezacegoMiesiaca == false)
            {
                dniZamkniete = dniWniosku.Where(dzien => !OkresOtwarty(rodzajBlokady, dzien, dzienBlokady)).ToList();
            }
            else
            {
                dniZamkniete = dniWniosku.Where(dzien => !OkresOtwarty(dzien)).ToList();

            }
           
            // No closed days returns true immediately. A single day fills Ver_DzienZamknietyOkres,
            // and several days fill Ver_DniZamknietyOkres with a comma-joined list.
            switch (dniZamkniete.Count)
            {
                case 0:
                    return true;
                case 1:
                    KomunikatBledu = string.Format(Strings.Ver_DzienZamknietyOkres, dniZamkniete.FirstOrDefault());
                    break;
                default:
                    var datyStr = String.Join(", ", dniZamkniete.Select(x => x));
                    KomunikatBledu = string.Format(Strings.Ver_DniZamknietyOkres, datyStr);
                    break;
            }
            // This runs only after at least one closed day was found, so the result is false.
            return dniZamkniete.Count == 0;
        }

        public override VerifierType Type => VerifierType.Breaking;

        /// <summary>
        /// Compares against Date.SysToday. For example, in mode Od_początku_miesiąca with
        /// dzienBlokady 3, a day is open while today is before the 4th of that day's month.
        /// </summary>
        private bool OkresOtwarty(Interpretacja rodzajBlokady, Date date, int dzienBlokady)
        {
            Date dzisiaj = Date.SysToday;

            switch (rodzajBlokady)
            {
                case Interpretacja.Od_początku_miesiąca:
                    return ((date.FirstDayMonth() + dzienBlokady) > dzisiaj);
                case Interpretacja.Do_końca_miesiąca:
                    // In a month ending on the 30th with dzienBlokady 3, a day of that month is
                    // open while today is before the 27th.
                    return ((date.LastDayMonth() - dzienBlokady) > dzisiaj);
                case Interpretacja.Do_końca_następnego_miesiąca:
                    // With dzienBlokady 3, a day is open while today is before the 4th of the
                    // following month.
                    return (date.AddMonths(1).FirstDayMonth() + dzienBlokady) > dzisiaj;
            }
            // Blocking modes not listed above never close a day.
            return true;
        }

        /// <summary>
        /// Used when blocking follows the current month: only dates inside today's calendar month
        /// are open, and all earlier and later months are closed.
        /// </summary>
        private bool OkresOtwarty(Date dataPracyZdalnej) 
        {
            FromTo biezacyMiesiac = new FromTo(Date.Today.FirstDayMonth(), Date.Today.LastDayMonth());
            return biezacyMiesiac.Contains(dataPracyZdalnej);
        }

    }
}
