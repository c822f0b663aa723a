// Stand-in for the enova365 host (Soneta.Web.Business.Workers): what the portal knows about a web user, e.g. the UI
// culture the user chose (Polish unless the user chose another one).
using System.Globalization;
using System.Runtime.CompilerServices;
using Soneta.Kadry;
using Soneta.Tools;

namespace Soneta.Web.Business.Workers
{
    public abstract class WebUserInfoWorker
    {
        private static readonly ConditionalWeakTable<object, CultureInfo> cultures = new ConditionalWeakTable<object, CultureInfo>();

        // The row the web user is (e.g. the employee).
        protected abstract object Host { get; }

        public CultureInfo UICulture
        {
            get => cultures.TryGetValue(Host, out var culture) ? culture : CoreTools.CulturePL;
            set => cultures.AddOrUpdate(Host, value);
        }
    }

    public class PracownikWebUserInfoWorker : WebUserInfoWorker
    {
        public Pracownik Pracownik { get; set; }

        protected override object Host => Pracownik;
    }
}
