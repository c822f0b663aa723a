/*
 * Checks a WorkFromAbroad request's period in a fixed order and reports the first failure through
 * KomunikatBledu, which Description returns. The period must not be empty and must not intersect
 * another request of the same employee in one of five listed statuses. DniPracyZdalnej must be
 * nonzero, and the period must contain at least one day without a full-day absence. CzyNieobecnosc
 * decides, for one day's absences, whether any of them is full-day.
 */
using System;
using System.Linq;
using System.Collections;
using Soneta.Business;
using Soneta.Kalend;
using Soneta.Types;
using Soneta.Tools;
using dorbenor.timetracking.Core;
using dorbenor.timetracking.Enums;
using dorbenor.timetracking.pracazdalna.Model;

namespace dorbenor.timetracking.pracazdalna.Weryfikatory
{
    public class OkresVerifier : RowVerifier<WorkFromAbroad>
    {
        public OkresVerifier(WorkFromAbroad row)
            : base(row)
        {
        }

        public override string Description
        {
            get
            {
                return Komunikat();
            }
        }

        private string Komunikat()
        {
            return KomunikatBledu;
        }

        public string KomunikatBledu { get; set; }

        protected override bool IsValid()
        {
            // An empty period fails before any query is built on it.
            if (Row.Okres == FromTo.Empty)
            {
                KomunikatBledu = CoreTools.Translate("Okres nie może być pusty");
                return false;
            }

            TimeTrackingPracaZdalnaModule module = TimeTrackingPracaZdalnaModule.GetInstance(Session);

            RowCondition rowCondition = RowCondition.IsIntersected("Okres", Row.Okres);

            rowCondition &=
                     new FieldCondition.Equal("StatusWniosku", StatusWniosku.Zatwierdzony) |
                     new FieldCondition.Equal("StatusWniosku", StatusWniosku.Zakonczony) |
                     new FieldCondition.Equal("StatusWniosku", StatusWniosku.Anulowany) |
                     new FieldCondition.Equal("StatusWniosku", StatusWniosku.Rozpatrzony) |
                     new FieldCondition.Equal("StatusWniosku", StatusWniosku.VerificationRequired);

            // Any overlapping request other than this row fails the check; the row is excluded so
            // a request that is already saved does not clash with itself.
            var items = module.WorksFromAbroad.WgPracownik[Row.Pracownik][rowCondition].Where(x => x != Row).ToList();
            if (items.Any())
            {
                KomunikatBledu = CoreTools.Translate("Istnieje już zarejestrowany wniosek w podanym okresie");
                return false;
            }

            if(Row.DniPracyZdalnej == 0)
            {
                KomunikatBledu = Strings.Ver_BrakDniPracyWFA;
                return false;
            }

            bool isCalyOkresNieobecny = true;
            // Each day is queried as a one-day range, and the loop stops at the first day that is
            // not a full-day absence; e.g. a five-day period with absences on the first four days
            // only passes.
            foreach (Date date in Row.Okres)
            {
                if (!CzyNieobecnosc(Row.Pracownik.Czasy.KalkPracy.Nieobecnosci(new FromTo(date,date), true)))
                {
                    isCalyOkresNieobecny = false;
                    break;
                }
            }
            if (isCalyOkresNieobecny)
            {
                KomunikatBledu = Strings.Ver_NieobenoscCalyOkresWFA;
                return false;
            }

            return true;
        }

        public override VerifierType Type 
        { 
            get { return VerifierType.Error; }
        }

        /// <summary>
        /// Counts the days of plan type Pracy in the range using the employee's plan calculator; an
        /// empty range gives 0.
        /// </summary>
        public int DniPracyZdalnejOkres(FromTo okres)
        {
            if (okres == FromTo.Empty)
                return 0;

            Soneta.Kalend.KalkulatorPlanu kalkulator = new Soneta.Kalend.KalkulatorPlanu(Row.Pracownik);
            kalkulator.LoadOkres(okres);

            int count = 0;
            foreach (Date data in okres)
            {
                if (kalkulator[data].Definicja.Typ == Soneta.Kalend.TypDnia.Pracy)
                {
                    count++;
                }
            }

            return count;
        }

        /// <summary>
        /// Returns true as soon as one item is a full-day absence, either by its definition's
        /// period type or by its own Całodzienna check; null items are skipped, and an empty
        /// sequence gives false.
        /// </summary>
        public static bool CzyNieobecnosc(IEnumerable nieobecnosci)
        {
            bool czyNieobecnosc = false;

            foreach (var item in nieobecnosci)
            {
                Soneta.Kalend.Nieobecnosc nieobecnosc = (Soneta.Kalend.Nieobecnosc)item;
                if (nieobecnosc != null)
                {
                    if (nieobecnosc.Definicja.TypOkresu == Soneta.Kalend.TypOkresuNieobecności.Całodzienna
                        || nieobecnosc.Całodzienna())
                    {
                        czyNieobecnosc = true;
                        break;
                    }
                }
            }

            return czyNieobecnosc;
        }
    }
}
