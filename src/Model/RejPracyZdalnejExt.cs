/*
 * Defines the table classes and the row class for remote-work locations that belong to a
 * remote-work registration. Each location row keeps two flags in step: making a location the
 * default clears the default flag on the registration's other locations and unblocks it, while
 * blocking a location removes its default flag. AdresReadOnly decides whether the address can
 * still be edited, using the registration's status and whether any non-cancelled remote-work day
 * of the same employee already uses an equal address. OnCommitting rejects a row whose address is
 * missing required parts before it is committed.
 */
using dorbenor.timetracking.Core;
using dorbenor.timetracking.Enums;
using dorbenor.timetracking.Model;
using System;
using System.Linq;
using Soneta.Business;
using Soneta.Business.UI;
using Soneta.Core;
using Soneta.Kadry;
using Soneta.Types;

namespace dorbenor.timetracking.pracazdalna.Model
{
    public class RejPracyZdalnej : TimeTrackingPracaZdalnaModule.RejestracjaPracyZdalnejTable
    {
        public RejPracyZdalnej()
        {
        }
    }

    public class RejLokalPrZdalne : TimeTrackingPracaZdalnaModule.RejLokalPrZdalnaTable
    {
        public RejLokalPrZdalne()
        {
        }
    }

    public class RejLokalPrZdalna : TimeTrackingPracaZdalnaModule.RejLokalPrZdalnaRow, ICommittable
    {
        public RejLokalPrZdalna(RowCreator creator) : base(creator)
        {
        }
        /// <summary>
        /// Copies the employee from the parent registration, so each location row carries the same
        /// Pracownik as the registration it belongs to.
        /// </summary>
        public RejLokalPrZdalna(RejestracjaPracyZdalnej rejestracjaPracyZdalnej) : base(rejestracjaPracyZdalnej)
        {
            Pracownik = RejestracjaPracyZdalnej.Pracownik;
        }
        public override string ToString() =>
            Adres.ToString();

        public bool Domyslny
        {
            get => base.Domyslny;
            set
            {
                if (value)
                {
                    // Every location of the same registration that is currently the default is
                    // reset through this same setter with false, so only this row stays default
                    // once base.Domyslny is set below.
                    foreach (RejLokalPrZdalna rejLokalPrZdalna in TimeTrackingPracaZdalnaModule.GetInstance(RejestracjaPracyZdalnej.Session).RejLokalPrZdalne
                        .WgRejestracjaPracyZdalnej[RejestracjaPracyZdalnej].Where(x => x.Domyslny))
                        rejLokalPrZdalna.Domyslny = false;
                    // A default location cannot stay blocked; setting Zablokowany to false leaves
                    // Domyslny alone, so the two setters do not call each other in a loop.
                    Zablokowany = false;
                }
                base.Domyslny = value;
            }
        }
        public bool AdresReadOnly
        {
            get
            {
                TimeTrackingPracaZdalnaModule module = TimeTrackingPracaZdalnaModule.GetInstance(Session);
                RowCondition nieAnulowane = new FieldCondition.Equal(nameof(TimeTrackingPracaZdalnaModule.DzienPracyZdalnejRow.Anulowany), false);
                // Covers every non-cancelled day of the employee, not only the days of this
                // registration.
                var dniPracyZdalnej = module.DniPracyZdalnej.WgPracownik[Pracownik][nieAnulowane];
                // A draft that has no address yet stays editable.
                if (Adres.IsEmpty() && RejestracjaPracyZdalnej.StatusWniosku == StatusWniosku.Roboczy)
                {
                    return false;
                }
                // Once any such day points at a location with an equal address, the address is
                // locked whatever the status.
                if (dniPracyZdalnej.Where(x => CheckAdres(x.RejLokalPrZdalna.Adres, Adres)).Any())
                {
                    return true;
                }
                // Otherwise only a draft registration may still change the address.
                if (RejestracjaPracyZdalnej.StatusWniosku != StatusWniosku.Roboczy)
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Field-by-field equality of two addresses: street, house and flat numbers, postal code,
        /// town, post office, commune, county, voivodeship and country code must all match.
        /// </summary>
        public bool CheckAdres(Adres adres, Adres adres2) =>
            adres.Ulica == adres2.Ulica &&
            adres.NrDomu == adres2.NrDomu &&
            adres.NrLokalu == adres2.NrLokalu &&
            adres.KodPocztowyS == adres2.KodPocztowyS &&
            adres.Miejscowosc == adres2.Miejscowosc &&
            adres.Poczta == adres2.Poczta &&
            adres.Gmina == adres2.Gmina &&
            adres.Powiat == adres2.Powiat &&
            adres.Wojewodztwo == adres2.Wojewodztwo &&
            adres.KodKraju == adres2.KodKraju &&
            adres.Powiat == adres2.Powiat;

        public object OnCommitting(Context cx)
        {
            // Street and flat number may be empty, but house number, postal code, town, post
            // office and country code are required, and the voivodeship is required only when the
            // country code is PL; throwing here stops the commit.
            if (string.IsNullOrEmpty(Adres.NrDomu) ||
                string.IsNullOrEmpty(Adres.KodPocztowyS) ||
                string.IsNullOrEmpty(Adres.Miejscowosc) ||
                string.IsNullOrEmpty(Adres.Poczta) ||
                string.IsNullOrEmpty(Adres.KodKraju) ||
                (Adres.Wojewodztwo == default(Wojewodztwa) && Adres.KodKraju == "PL"))
            {
                throw new Exception(Strings.Ver_AdresLokalu);
            }
            return null;
        }
        public object OnCommitted(Context cx) => null;
        public bool Zablokowany
        {
            get => base.Zablokowany;
            set
            {
                if (value)
                {
                    // A blocked location cannot be the default one.
                    Domyslny = false;
                }
                base.Zablokowany = value;
            }
        }
    }
}
