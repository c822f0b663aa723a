// Stand-in for the enova365 host (Soneta.Types): how serious a failed verifier is.
namespace Soneta.Types
{
    public enum VerifierType
    {
        Important,  // shown to the user, does not block saving
        Error,      // blocks saving
        Breaking    // blocks saving
    }
}
