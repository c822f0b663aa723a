/*
 * Runs a breaking check on any IRejestracjaPracaZdalna, bound to the Oswiadczenie column name
 * passed to the base class.
 */
using dorbenor.timetracking.pracazdalna.Model;
using Soneta.Business;
using Soneta.Types;
using System;

namespace dorbenor.timetracking.pracazdalna.Weryfikatory
{
    public class BrakOswiadczeniaVerifier : ColVerifier<IRejestracjaPracaZdalna>
    {
        public BrakOswiadczeniaVerifier(IRejestracjaPracaZdalna row) : base(row, nameof(RejestracjaPracyZdalnej.Oswiadczenie))
        {
        }

        public override string Description
        {
            get { return Strings.Ver_BrakOswiadczenia; }
        }

        protected override bool IsValid()
        {
            // Without a DefPracaZdalna, the Oswiadczenie flag must be set. With one,
            // BrakPotwierdzeniaOswiadczenia on the definition lets the row pass even when
            // Oswiadczenie is false.
            if (Row.DefPracaZdalna == null)
                return Row.Oswiadczenie;
            else
                return Row.DefPracaZdalna.BrakPotwierdzeniaOswiadczenia || Row.Oswiadczenie;
        }

        public override VerifierType Type => VerifierType.Breaking;
    }
}
