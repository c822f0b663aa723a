/*
 * Checks whether a work-abroad request starts in a closed period. Both verifiers watch the Dzien
 * property of one WorkFromAbroad row and report as Important. IsValid picks the rule from a core
 * config flag and stores the matching message, which Description then returns. With the flag off,
 * the request's start is checked against the configured lock day and interpretation. With it on,
 * the start may not be before today. The second class runs the same test but uses messages that
 * include the lock day and HR e-mail.
 */
using System;
using Soneta.Types;
using Soneta.Kadry;
using Soneta.Kadry.Config;
using Soneta.Business;
using dorbenor.timetracking.Core;
using dorbenor.timetracking.Model;
using dorbenor.timetracking.pracazdalna.Model;

namespace dorbenor.timetracking.pracazdalna.Weryfikatory
{
    public class WFAZamknietyOkresVerifier : RowVerifier
    {
        private dorbenor.timetracking.pracazdalna.Model.WorkFromAbroad workFromAbroad;

        /// <summary>
        /// Only changes reported under this property name of the verified row trigger the check
        /// (see IsAccept).
        /// </summary>
        private const string PropName = "Dzien";
        public WFAZamknietyOkresVerifier(dorbenor.timetracking.pracazdalna.Model.WorkFromAbroad row) : base(row) => workFromAbroad = row;

        public override string Description
        {
            get
            {
                return this.Komunikat();
            }
        }

        /// <summary>
        /// Returns the message chosen by the latest IsValid run, so the text follows the config
        /// flag at that time.
        /// </summary>
        private string Komunikat()
        {
            return this.KomunikatBledu;
        }
        public string KomunikatBledu { get; set; }

        protected override bool IsValid()
        {

            dorbenor.timetracking.Core.TimeTrackingCoreConfig config = this.workFromAbroad.Session.TimeTrackingCoreConfig();
            // Flag off: the configured lock day and interpretation are applied to the first day of
            // the request's period. Example: with lock day 5 and Następny_miesiąc, a request
            // starting in some month stays valid through the 5th of the next month.
            if (!config.BlokadaWnioskuWedługBiezacegoMiesiaca)
            {
                this.KomunikatBledu = Strings.Ver_ClosedPeriod;
                int dniBlokady = core.Helper.GlobalHelper.DzienBlokady(this.workFromAbroad.Session);
                Interpretacja rodzaj = core.Helper.GlobalHelper.RodzajBlokady(this.workFromAbroad.Session);
                Date sysToday = Date.SysToday;
                switch (rodzaj)
                {
                    case Interpretacja.Miesiąc_kalendarzowy:
                        return this.workFromAbroad.Okres.From.FirstDayMonth() + dniBlokady > sysToday;
                    case Interpretacja.Koniec_miesiąca:
                        return this.workFromAbroad.Okres.From.LastDayMonth() - dniBlokady > sysToday;
                    case Interpretacja.Następny_miesiąc:
                        return this.workFromAbroad.Okres.From.AddMonths(1).FirstDayMonth() + dniBlokady > sysToday;
                    default:
                        return true;
                }
            }
            else
            {
                // Flag on: the message carries the HR e-mail, and only requests starting today or
                // later pass.
                this.KomunikatBledu = string.Format(Strings.Ver_ClosedPeriodWgMiesiaca, config.HREmail);
                return this.workFromAbroad.Okres.From >= Date.Today;
            }
        }

        public override VerifierType Type
        {
            get
            {
                return VerifierType.Important;
            }
        }

        /// <summary>
        /// Verification runs only for changes on this verifier's own row under Dzien.
        /// </summary>
        protected override bool IsAccept(object data, string property, VerifierAction action)
        {
            return object.Equals(data, base.Row) && property == PropName;
        }
    }


    /// <summary>
    /// Acceptance variant: the same validity rule as WFAZamknietyOkresVerifier, differing only in
    /// its messages.
    /// </summary>
    public class WFAAkceptacjaZamknietyOkresVerifier : RowVerifier
        {
            private dorbenor.timetracking.pracazdalna.Model.WorkFromAbroad workFromAbroad;

        private const string PropName = "Dzien";
        public WFAAkceptacjaZamknietyOkresVerifier(dorbenor.timetracking.pracazdalna.Model.WorkFromAbroad row) : base(row) => workFromAbroad = row;

            /// <summary>
            /// Supplies the HR e-mail and, below, the lock day as text for the acceptance message.
            /// </summary>
            public string GetHREmail
            {
                get
                {
                    return this.workFromAbroad.Session.TimeTrackingCoreConfig().HREmail;
                }
            }

            public string DzienBlokady
            {
                get
                {
                    return core.Helper.GlobalHelper.DzienBlokady(workFromAbroad.Session).ToString();
                }
            }
            public override string Description
            {
                get
                {
                    return this.Komunikat();
                }
            }

            private string Komunikat()
            {
                return this.KomunikatBledu;
            }
            public string KomunikatBledu { get; set; }

            protected override bool IsValid()
            {
                dorbenor.timetracking.Core.TimeTrackingCoreConfig config = this.workFromAbroad.Session.TimeTrackingCoreConfig();
                if (!config.BlokadaWnioskuWedługBiezacegoMiesiaca)
                {
                    // The message is filled with the lock day and HR e-mail before the check, so
                    // it is ready whatever the result.
                    this.KomunikatBledu = string.Format(Strings.Ver_ClosedPeriodAcept , DzienBlokady, GetHREmail);
                    int dniBlokady = core.Helper.GlobalHelper.DzienBlokady(this.workFromAbroad.Session);
                    Interpretacja rodzaj = core.Helper.GlobalHelper.RodzajBlokady(this.workFromAbroad.Session);
                    Date sysToday = Date.SysToday;
                    switch (rodzaj)
                    {
                        case Interpretacja.Miesiąc_kalendarzowy:
                            return this.workFromAbroad.Okres.From.FirstDayMonth() + dniBlokady > sysToday;
                        case Interpretacja.Koniec_miesiąca:
                            return this.workFromAbroad.Okres.From.LastDayMonth() - dniBlokady > sysToday;
                        case Interpretacja.Następny_miesiąc:
                            return this.workFromAbroad.Okres.From.AddMonths(1).FirstDayMonth() + dniBlokady > sysToday;
                        default:
                            return true;
                    }
                }
                else
                {
                    // Same today-or-later rule as the other verifier, with its own message text.
                    this.KomunikatBledu = string.Format(Strings.Ver_ClosedPeriodAceptWgMiesiaca, config.HREmail);
                    return this.workFromAbroad.Okres.From >= Date.Today;
                }

            }

            public override VerifierType Type
            {
                get
                {
                    return VerifierType.Important;
                }
            }

            protected override bool IsAccept(object data, string property, VerifierAction action)
            {
                return object.Equals(data, base.Row) && property == PropName;
            }
        }
}
