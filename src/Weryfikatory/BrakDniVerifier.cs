/*
 * Runs a breaking check that a RejestracjaPracyZdalnej has at least one DzienPracyZdalnej, read
 * through the module's per-registration index.
 */
using dorbenor.timetracking.pracazdalna.Model;
using Soneta.Business;
using Soneta.Types;
using System;
using System.Linq;

namespace dorbenor.timetracking.pracazdalna.Weryfikatory
{
    public class BrakDniVerifier : RowVerifier<RejestracjaPracyZdalnej>
    {
        public BrakDniVerifier(RejestracjaPracyZdalnej row) : base(row)
        {
        }

        public override string Description
        {
            get { return Strings.Ver_BrakDniPracyZdalnej; }
        }

        protected override bool IsValid()
        {
            // Cast narrows the indexed rows to DzienPracyZdalnej before Any is called. A
            // registration with no days makes the row invalid.
            return TimeTrackingPracaZdalnaModule.GetInstance(Row.Session).DniPracyZdalnej.WgRejestracjaPracyZdalnej[Row].Cast<DzienPracyZdalnej>().Any();
        }

        public override VerifierType Type => VerifierType.Breaking;
    }
}
