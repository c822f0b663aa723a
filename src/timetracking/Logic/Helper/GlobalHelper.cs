/*
 * Reads the request lock day and lock kind from the session's module configuration, fetching the
 * configuration again on each call.
 */
using dorbenor.timetracking.Core;
using Soneta.Business;
using Soneta.Kadry.Config;

namespace dorbenor.timetracking.core.Helper
{
    // Ustawienia blokady wniosków z wiersza konfiguracji modułu.
    public static class GlobalHelper
    {
        public static int DzienBlokady(Session session) => session.TimeTrackingCoreConfig().DzienBlokady;

        public static Interpretacja RodzajBlokady(Session session) => session.TimeTrackingCoreConfig().RodzajBlokady;
    }
}
