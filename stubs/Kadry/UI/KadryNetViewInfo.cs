// Stand-in for the enova365 host (Soneta.Kadry.UI.KadryNet.ViewInfo): a portal list of the HR module; it knows the
// employee the web user is (PracownikPodstawowy) in the session the list is opened in.
using Soneta.Business;

namespace Soneta.Kadry.UI.KadryNet.ViewInfo
{
    public class KadryNetViewInfo : Soneta.Business.ViewInfo
    {
        private Context context;

        public KadryNetViewInfo() => CreateView += (_, args) => context = args.Context;

        public Pracownik PracownikPodstawowy => context?.Session.Login.WebUserInstance?.Host as Pracownik;
    }
}
