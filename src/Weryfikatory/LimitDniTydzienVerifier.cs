/*
 * Rejects a remote-work registration when, in any Monday-to-Sunday week covering its actual
 * period, the employee's remote days under the same definition go over the definition's weekly
 * limit. GetTygodnie builds those weeks. IsValid counts, in each week, the matching days of other
 * registrations plus this registration's own days. It stops at the first week over the limit and
 * leaves a localized message that Description returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Soneta.Business;
using Soneta.Types;
using dorbenor.timetracking.Core;
using dorbenor.timetracking.Enums;
using dorbenor.timetracking.pracazdalna.Model;
using dorbenor.timetracking.pracazdalna.Tools;

namespace dorbenor.timetracking.pracazdalna.Weryfikatory
{
    public class LimitDniTydzienVerifier : RowVerifier<RejestracjaPracyZdalnej>
    {
        public LimitDniTydzienVerifier(RejestracjaPracyZdalnej row)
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
            // Zero means no weekly limit is set, so nothing is checked.
            if (Row.DefPracaZdalna.LimitDniTydzien == 0)
                return true;

            TimeTrackingPracaZdalnaModule module =  TimeTrackingPracaZdalnaModule.GetInstance(Session);

            var tygodnie = GetTygodnie();

            foreach (FromTo tydzien in tygodnie)
            {
                var condition = new FieldCondition.Equal("DefPracaZdalna", Row.DefPracaZdalna);
                condition &= new FieldCondition.LessEqual("Data", tydzien.To);
                condition &= new FieldCondition.GreaterEqual("Data", tydzien.From);
                condition &= new FieldCondition.NotEqual("RejestracjaPracyZdalnej.StatusWniosku", StatusWniosku.Anulowany);
                condition &= new FieldCondition.NotEqual("RejestracjaPracyZdalnej.StatusWniosku", StatusWniosku.Odrzucony);
                condition &= new FieldCondition.Equal("Anulowany", false);

                // Days belonging to this registration are dropped here and counted through its own
                // list below, so none is counted twice.
                IEnumerable<DzienPracyZdalnej> dniInnychWnioskow = module.DniPracyZdalnej.WgPracownik[Row.Pracownik][condition].Cast<DzienPracyZdalnej>().Where(x => x.RejestracjaPracyZdalnej != Row);

                IEnumerable<DzienPracyZdalnej> dniWniosku = module.DniPracyZdalnej.WgRejestracjaPracyZdalnej[Row].Where(x => tydzien.Contains(x.Data));

                // E.g. a limit of 2, with one day from another registration and two of this one in
                // the same week, gives 3 > 2 and fails.
                if (dniInnychWnioskow.Count() + dniWniosku.Count() > Row.DefPracaZdalna.LimitDniTydzien)
                {
                    KomunikatBledu = string.Format(Strings.Ver_LimitDniTydzien, tydzien, 
                        PracaZdalnaTools.IsCultureInfoPL(Session) ? Row.DefPracaZdalna.Nazwa : Row.DefPracaZdalna.NazwaEn);
                    return false;
                }
            }

            return true;
        }

        public List<FromTo> GetTygodnie()
        {
            List<FromTo> listTygodnie = new List<FromTo>();

            // Walks back one day at a time from the period start to the preceding Monday, or keeps
            // the start if it already is one.
            Date poniedzialek = Row.OkresRzeczywisty.From;
            if (poniedzialek.DayOfWeek != DayOfWeek.Monday)
            {
                DayOfWeek dzien = Row.OkresRzeczywisty.From.DayOfWeek;
                while (dzien != DayOfWeek.Monday)
                {
                    poniedzialek -= 1;
                    dzien = poniedzialek.DayOfWeek;
                }
            }

            Date from = poniedzialek;

            // Adds seven-day windows from that Monday while a window starts on or before the
            // period end; e.g. a period from a Wednesday to the following Tuesday starts two days
            // earlier and gives two weeks.
            while (from <= Row.OkresRzeczywisty.To)
            {
                FromTo tydzien = new FromTo(from, from + 6);
                listTygodnie.Add(tydzien);

                from = from + 7;
            }

            return listTygodnie;
        }

        public override VerifierType Type { get { return VerifierType.Error; } }
    }
}
