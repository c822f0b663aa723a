using Soneta.Business;
using Soneta.Kadry;
using Soneta.Kadry.UI.KadryNet.ViewInfo;
using Soneta.Types;

namespace dorbenor.timetracking.General
{
    // Filtr listy wniosków: okres (pusty: wszystkie) i pracownik (brak: wszyscy).
    public class WnioskiParams : ContextBase
    {
        public WnioskiParams(Context context) : base(context) { }

        public FromTo Okres { get; set; }
        public Pracownik Pracownik { get; set; }
    }

    public class WnioskiNetParams : WnioskiParams
    {
        public WnioskiNetParams(Context context) : base(context) { }
    }

    // Lista wniosków: przy otwarciu widok tworzony z parametrów listy w kontekście (dodanych, gdy ich brak).
    public abstract class StandardBaseViewInfo<T> : ViewInfo
    {
        protected StandardBaseViewInfo()
        {
            CreateView += (_, args) =>
            {
                args.Context.TryAdd(() => new WnioskiParams(args.Context));
                args.View = ViewCreate((WnioskiParams)args.Context[typeof(WnioskiParams)]);
            };
        }

        protected abstract View ViewCreate(WnioskiParams pars);
    }

    // Lista wniosków w portalu (pracownika zalogowanego użytkownika lub jego podwładnych): to samo z parametrami portalu.
    public abstract class PracownikNetBaseViewInfo<T> : KadryNetViewInfo
    {
        protected PracownikNetBaseViewInfo()
        {
            CreateView += (_, args) =>
            {
                args.Context.TryAdd(() => new WnioskiNetParams(args.Context));
                args.View = ViewCreate((WnioskiNetParams)args.Context[typeof(WnioskiNetParams)]);
            };
        }

        protected abstract View ViewCreate(WnioskiNetParams pars);
    }

    public abstract class KierownikNetBaseViewInfo<T> : PracownikNetBaseViewInfo<T>
    {
    }
}
