/*
 * Holds the parameters for the day-deletion worker. It captures the RejestracjaPracyZdalnej from
 * the context and offers that registration's days as the choice list for DniPracyZdalnej.
 */
using Soneta.Business;
using Soneta.Types;
using dorbenor.timetracking.pracazdalna.Model;

namespace dorbenor.timetracking.pracazdalna.Workers
{
    public class UsunDniPracyZdalnejWorkerParams : ContextBase
    {
        public UsunDniPracyZdalnejWorkerParams(Context context)
            : base(context)
        {
            // The registration is read from the context at construction time, so
            // GetListDniPracyZdalnej can filter by it.
            context.Get(out RejestracjaPracyZdalnej rej);
            RejestracjaPracyZdalnej = rej;
        }

        [Hidden]
        public RejestracjaPracyZdalnej RejestracjaPracyZdalnej { get; set; }

        /// <summary>
        /// [Required] marks this as mandatory. The worker uses its earliest and latest dates before
        /// deleting each entry.
        /// </summary>
        [Required]
        public DzienPracyZdalnej[] DniPracyZdalnej { get; set; }

        public object GetListDniPracyZdalnej()
        {
            var dniPracyZdalnejSrc = TimeTrackingPracaZdalnaModule.GetInstance(Context.Session).DniPracyZdalnej.WgRejestracjaPracyZdalnej[RejestracjaPracyZdalnej];
            // Lists the registration's days with an Adres.Ulica column, and ComboBox is turned off
            // for this lookup.
            var item = new Soneta.Business.LookupInfo.EnumerableItem("T", dniPracyZdalnejSrc, new string[] { "Adres.Ulica" });
            item.ComboBox = false;
            return item;
        }
    }
}
