/*
 * Runs a breaking check that a RejestracjaPracyZdalnej has a Domyslny location among its locations
 * that are not flagged Zablokowany.
 */
using dorbenor.timetracking.pracazdalna.Model;
using Soneta.Business;
using Soneta.Types;
using System;
using System.Linq;

namespace dorbenor.timetracking.pracazdalna.Weryfikatory
{
    public class BrakLokalizacjiDomyslnejVerifier : RowVerifier<RejestracjaPracyZdalnej>
    {
        public BrakLokalizacjiDomyslnejVerifier(RejestracjaPracyZdalnej row) : base(row)
        {
        }

        public override string Description
        {
            get { return Strings.Ver_BrakLokalizacjiDomyslnej; }
        }

        protected override bool IsValid()
        {
            // A location marked Domyslny but also Zablokowany does not count. Two defaults still
            // pass, because only existence is tested.
            return TimeTrackingPracaZdalnaModule.GetInstance(Row.Session).RejLokalPrZdalne.WgRejestracjaPracyZdalnej[Row].Where(x=>!x.Zablokowany).Any(x => x.Domyslny);
        }

        public override VerifierType Type => VerifierType.Breaking;
    }
}
