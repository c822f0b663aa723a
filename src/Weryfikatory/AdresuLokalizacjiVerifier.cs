/*
 * Runs a breaking check on a RejestracjaPracyZdalnej. It reads the registration's locations
 * through the module index and skips those flagged Zablokowany. The row fails when any remaining
 * location has an incomplete address.
 */
using dorbenor.timetracking.pracazdalna.Model;
using Soneta;
using Soneta.Business;
using Soneta.Core;
using Soneta.Types;
using System;
using System.Linq;

namespace dorbenor.timetracking.pracazdalna.Weryfikatory
{
    public class AdresuLokalizacjiVerifier : RowVerifier<RejestracjaPracyZdalnej>
    {
        public AdresuLokalizacjiVerifier(RejestracjaPracyZdalnej row) : base(row)
        {
        }

        public override string Description
        {
            get { return Strings.Ver_AdresLokalu; }
        }

        protected override bool IsValid()
        {
            // The row passes when no active location has a gap. With no active locations at all,
            // Any returns false, so the row also passes.
            return !TimeTrackingPracaZdalnaModule.GetInstance(Row.Session).RejLokalPrZdalne.WgRejestracjaPracyZdalnej[Row].Where(x=>!x.Zablokowany).Any(x => CheckAdres(x.Adres));
        }

        private bool CheckAdres(Adres adres)
        {
            // An address is incomplete when any of the five text fields is null or empty.
            // Wojewodztwo is required only when KodKraju is "PL", so a foreign address with
            // Wojewodztwa.Brak still counts as complete.
            return string.IsNullOrEmpty(adres.NrDomu) ||
                   string.IsNullOrEmpty(adres.KodPocztowyS) ||
                   string.IsNullOrEmpty(adres.Miejscowosc) ||
                   string.IsNullOrEmpty(adres.Poczta) ||
                   string.IsNullOrEmpty(adres.KodKraju) ||
                   (adres.Wojewodztwo == Wojewodztwa.Brak && adres.KodKraju == "PL");
        }

        public override VerifierType Type => VerifierType.Breaking;
    }
}
