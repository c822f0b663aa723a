/*
 * Checks, year by year, whether a WorkFromAbroad request keeps the employee within a yearly limit
 * of days abroad. For each calendar year the request period touches, it sums the plan working days
 * of three sources: the employee's other requests in five listed statuses, this request, and the
 * balance entries of that year. It compares the sum with the definition's yearly limit, or with a
 * nonzero personal one from the employee extension. Every year is checked before returning, and
 * the limit used for the last year is kept for Description.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Soneta.Business;
using Soneta.Types;
using dorbenor.timetracking.Core;
using dorbenor.timetracking.Enums;
using dorbenor.timetracking.pracazdalna.Model;

namespace dorbenor.timetracking.pracazdalna.Weryfikatory
{
    public class LimitDniRokWFAVerifier : RowVerifier<WorkFromAbroad>
    {
        public LimitDniRokWFAVerifier(WorkFromAbroad row)
            : base(row)
        {
        }

        public override string Description
        {
            get
            {
                return string.Format(Strings.Ver_LimitDniRokWFA, LimitDni);
            }
        }

        /// <summary>
        /// Written on each pass of the year loop, so Description reports the last year's limit, or
        /// 0 before IsValid runs.
        /// </summary>
        int LimitDni { get; set; }

        protected override bool IsValid()
        {
            TimeTrackingPracaZdalnaModule module = TimeTrackingPracaZdalnaModule.GetInstance(Session);
            RowCondition statusCond =
                     new FieldCondition.Equal("StatusWniosku", StatusWniosku.Zatwierdzony) |
                     new FieldCondition.Equal("StatusWniosku", StatusWniosku.Zakonczony) |
                     new FieldCondition.Equal("StatusWniosku", StatusWniosku.Anulowany) |
                     new FieldCondition.Equal("StatusWniosku", StatusWniosku.Rozpatrzony) |
                     new FieldCondition.Equal("StatusWniosku", StatusWniosku.VerificationRequired);

            bool retBool = true;

            // Podział na lata
            var okres = Row.Okres.ToPeriods().BreakByYear();
            foreach (FromTo czesc in okres)
            {
                // Widens the part to the whole calendar year so that other requests are clipped to
                // the same window the balance query uses.
                FromTo year = new FromTo(czesc.From.FirstDayYear(), czesc.From.LastDayYear());
                var okresCond = RowCondition.IsIntersected("Okres", year);

                // Excluding the row keeps its own days from being counted both here and in the
                // addition below.
                List<WorkFromAbroad> listItems = module.WorksFromAbroad.WgPracownik[Row.Pracownik][statusCond][okresCond].Where(x => x != Row).ToList();

                int dni = 0;

                foreach (var item in listItems)
                {
                    FromTo intersection = item.Okres.Intersection(year);
                    dni += DniPracyZdalnejOkres(intersection);
                }

                var intersectionDzienPracy = Row.Okres.Intersection(year);
                dni += DniPracyZdalnejOkres(intersectionDzienPracy);

                // Uwzględnić bilans
                var condB = new FieldCondition.Equal("Okres.Year", czesc.From.Year);
                var dniZBilansu = module.BilanWorksAbroad.WgPracownik[Row.Pracownik][condB].Sum(x => x.Dni);
                dni += dniZBilansu;

                var limit = Row.Definicja.PracaZdalnaZagranicaLimitRok;

                // Sprawdzenie ew. ustawionego limitu indywidualnie
                PracownikExt pracownikExt = StaticsTimeTrackingCoreModule.GetTimeTrackingCore(Session).PracownicyExt.WgHost[Row.Pracownik];

                // Zero on the employee extension means no personal yearly limit.
                if (pracownikExt != null && pracownikExt.LimitRokDniWFA != 0)
                {
                    limit = pracownikExt.LimitRokDniWFA;
                }

                LimitDni = limit;

                if (dni > limit)
                {
                    retBool = false;
                }
            }

            return retBool;
        }

        public override VerifierType Type
        {
            get
            {
                return VerifierType.Error;
            }
        }

        public int DniPracyZdalnejOkres(FromTo okres)
        {
            if (okres == FromTo.Empty)
                return 0;

            // The calculator is built for the request's employee, so day types follow that
            // employee's plan, and it is loaded for just this range before days are read.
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
    }
}
