using Soneta.Business;
using Soneta.Kadry;
using Soneta.Kadry.UI.KadryNet.ViewInfo;
using Soneta.Types;

namespace dorbenor.timetracking.General
{
    // The filter of a requests list: the period (empty: all) and the employee (none: all).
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

    // A requests list: when opened, its view is made from the list's parameters in the context (added if missing).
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

    // A portal's requests list (the web user's own employee's, or his subordinates'): the same with the portal's parameters.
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
