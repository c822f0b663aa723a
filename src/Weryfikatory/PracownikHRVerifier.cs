/*
 * Requires a responsible HR employee on a WorkFromAbroad request only when it is flagged
 * Powyzej5Dni. In that case both DzialWydzialu and its PracownikHR must be set, otherwise the
 * fixed translated error is reported.
 */
using System;
using Soneta.Business;
using Soneta.Tools;
using dorbenor.timetracking.pracazdalna.Model;

namespace dorbenor.timetracking.pracazdalna.Weryfikatory
{
    public class PracownikHRVerifier : RowVerifier<WorkFromAbroad>
    {
        public PracownikHRVerifier(WorkFromAbroad row)
            : base(row)
        {
        }

        public override string Description
        {
            get
            {
                return CoreTools.Translate("Pole Pracownik HR nie może być puste.");
            }
        }

        protected override bool IsValid()
        {
            // Requests without the flag pass regardless of the department fields.
            if (!Row.Powyzej5Dni)
            {
                return true;
            }

            if (Row.DzialWydzialu == null)
            {
                return false;
            }

            if (Row.DzialWydzialu.PracownikHR == null)
            {
                return false;
            }

            return true;
        }

        public override Soneta.Types.VerifierType Type
        {
            get
            {
                return Soneta.Types.VerifierType.Error;
            }
        }
    }
}
