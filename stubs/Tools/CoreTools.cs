// Stand-in for the enova365 host (Soneta.Tools): general helpers (cultures, translation of UI texts).
using System.Globalization;

namespace Soneta.Tools
{
    public static class CoreTools
    {
        public static CultureInfo CulturePL { get; } = CultureInfo.GetCultureInfo("pl-PL");

        // Translates a Polish UI text into the user's language; the stand-in holds no translation
        // dictionaries, so every text stays in Polish.
        public static string Translate(this string text) => text;
    }
}
