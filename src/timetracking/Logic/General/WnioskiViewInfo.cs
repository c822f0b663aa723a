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

        public FromTo Okres { get; set; } = FromTo.Empty;
        public Pracownik Pracownik { get; set; }
    }

    public class WnioskiNetParams : WnioskiParams
    {
        public WnioskiNetParams(Context context) : base(context) { }
    }

    // A requests list: when opened, its view is made from the list's parameters in the context (added if missing).
    public abstract class StandardBaseViewInfo<T> : ViewInfo where T : IRow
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

    // The portal's requests list of the web user's own employee.
    public abstract class PracownikNetBaseViewInfo<T> : KadryNetViewInfo where T : IRow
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

    // The portal's requests list of the web user's subordinates.
    public abstract class KierownikNetBaseViewInfo<T> : KadryNetViewInfo where T : IRow
    {
        protected KierownikNetBaseViewInfo()
        {
            CreateView += (_, args) =>
            {
                args.Context.TryAdd(() => new WnioskiNetParams(args.Context));
                args.View = ViewCreate((WnioskiNetParams)args.Context[typeof(WnioskiNetParams)]);
            };
        }

        protected abstract View ViewCreate(WnioskiNetParams pars);
    }
}
