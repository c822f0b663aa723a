/*
 * Runs a breaking check that a WorkFromAbroad has Kraj filled. The message is passed through
 * CoreTools.Translate.
 */
using dorbenor.timetracking.pracazdalna.Model;
using Soneta.Business;
using Soneta.Types;
using Soneta.Tools;
using Soneta;

namespace dorbenor.timetracking.pracazdalna.Weryfikatory
{
    public class KrajVerifier : RowVerifier<WorkFromAbroad>
    {
        public KrajVerifier(WorkFromAbroad row) : base(row)
        {
        }

        public override string Description
        {
            get { return CoreTools.Translate("Pole Kraj musi być uzupełnione"); }
        }

        protected override bool IsValid()
        {
            // Null and empty strings fail, while whitespace-only text passes.
            return !string.IsNullOrEmpty(Row.Kraj);
        }

        public override VerifierType Type => VerifierType.Breaking;
    }
}
