/*
 * Rejects a remote-work registration when, in any calendar year of its actual period, the
 * employee's remote days under the same definition go over the definition's yearly limit. For one
 * named definition, a carried-over count is added to the total. It stops at the first year over
 * the limit and stores a localized message that Description returns.
 */
using System;
using System.Linq;
using Soneta.Business;
using Soneta.Types;
using dorbenor.timetracking.Core;
using dorbenor.timetracking.Enums;
using dorbenor.timetracking.pracazdalna.Model;
using dorbenor.timetracking.pracazdalna.Tools;

namespace dorbenor.timetracking.pracazdalna.Weryfikatory
{
    public class LimitDniRokVerifier : RowVerifier<RejestracjaPracyZdalnej>
    {
        public LimitDniRokVerifier(RejestracjaPracyZdalnej row)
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

        /// <summary>
        /// Filled only when IsValid fails; until then Description returns null.
        /// </summary>
        public string KomunikatBledu { get; set; }

        protected override bool IsValid()
        {
            // A yearly limit of 0 disables the check.
            if (Row.DefPracaZdalna.LimitDniRok == 0)
                return true;

            TimeTrackingPracaZdalnaModule module =  TimeTrackingPracaZdalnaModule.GetInstance(Session);
            var years = Row.OkresRzeczywisty.ToPeriods().BreakByYear();
            foreach (FromTo period in years)
            {
                int year = period.From.Year;
                var condition = new FieldCondition.Equal("DefPracaZdalna", Row.DefPracaZdalna);
                condition &= new FieldCondition.NotEqual("RejestracjaPracyZdalnej.StatusWniosku", StatusWniosku.Anulowany);
                condition &= new FieldCondition.NotEqual("RejestracjaPracyZdalnej.StatusWniosku", StatusWniosku.Odrzucony);
                condition &= new FieldCondition.LessEqual("Data", period.From.LastDayYear());
                condition &= new FieldCondition.GreaterEqual("Data", period.From.FirstDayYear());
                condition &= new FieldCondition.Equal("Anulowany", false);
                // This registration's own days inside the year, taken from its own list without
                // the status and Anulowany filters.
                var dniWniosek = module.DniPracyZdalnej.WgRejestracjaPracyZdalnej[Row].Where(x => new FromTo(period.From.FirstDayYear(), period.From.LastDayYear()).Contains(x.Data));
                // Days of this registration are removed from the employee-wide query by ID and
                // added back once; e.g. 8 matching days of which 3 are its own, plus its 3 days,
                // give 5 + 3 = 8.
                int usedDaysCount = module.DniPracyZdalnej.WgPracownik[Row.Pracownik][condition].Where(x => !dniWniosek.Select(d => d.ID).Contains(x.ID)).Count() + dniWniosek.Count();

                Date okazjonalnaData = Row.Pracownik[period.From].PracaZdalnaBO.Data;
                FromTo periodYear = new FromTo(period.From.FirstDayYear(), period.From.LastDayYear());
                // The carried-over count from PracaZdalnaBO, read at the year part's start, is
                // added only when its date falls in this year and the definition name equals the
                // fixed text.
                if (periodYear.Contains(okazjonalnaData) && Row.DefPracaZdalna.Nazwa == "Wniosek o pracę zdalną okazjonalną")
                {
                    usedDaysCount += Row.Pracownik[period.From].PracaZdalnaBO.OkazjonalnaUPoprzednich;
                }

                if (usedDaysCount > Row.DefPracaZdalna.LimitDniRok)
                {
                    KomunikatBledu = string.Format(Strings.Ver_LimitDniRok, year, 
                        PracaZdalnaTools.IsCultureInfoPL(Session) ? Row.DefPracaZdalna.Nazwa : Row.DefPracaZdalna.NazwaEn);
                    return false;
                }
            }

            return true;
        }

        public override VerifierType Type { get { return VerifierType.Error; } }
    }
}
