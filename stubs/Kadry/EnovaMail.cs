// Stand-in for the enova365 host (Soneta.Core): mail helpers, e.g. whether a text is a usable e-mail address.
using System.Net.Mail;

namespace Soneta.Core
{
    public static class EnovaMail
    {
        public static bool TestMail(string email) =>
            !string.IsNullOrWhiteSpace(email) && MailAddress.TryCreate(email.Trim(), out var address) && address.Address == email.Trim();
    }
}
