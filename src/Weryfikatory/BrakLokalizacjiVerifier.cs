/*
 * Runs a breaking check that a RejestracjaPracyZdalnej keeps at least one location whose
 * Zablokowany flag is off.
 */
using dorbenor.timetracking.pracazdalna.Model;
using Soneta.Business;
using Soneta.Types;
using System;
using System.Linq;

namespace dorbenor.timetracking.pracazdalna.Weryfikatory
{
    public class BrakLokalizacjiVerifier : RowVerifier<RejestracjaPracyZdalnej>
    {
        public BrakLokalizacjiVerifier(RejestracjaPracyZdalnej row) : base(row)
        {
        }

        public override string Description
        {
            get { return Strings.Ver_BrakLokalizacji; }
        }

        protected override bool IsValid()
        {
            // If every location is blocked, the row fails just as it does with no locations.
            return TimeTrackingPracaZdalnaModule.GetInstance(Row.Session).RejLokalPrZdalne.WgRejestracjaPracyZdalnej[Row].Where(x=>!x.Zablokowany).Any();
        }

        public override VerifierType Type => VerifierType.Breaking;
    }
}
