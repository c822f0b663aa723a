using System;
using System.Linq;
using dorbenor.timetracking.Core;
using dorbenor.timetracking.pracazdalna.Model;
using dorbenor.timetracking.Enums;
using Soneta.Business;
using Soneta.Business.LookupInfo;
using Soneta.Kadry;
[assembly: Worker(typeof(dorbenor.timetracking.pracazdalna.Workers.DodajPraceZdalnaWorker), typeof(Soneta.Kadry.PracHistoria))]

namespace dorbenor.timetracking.pracazdalna.Workers
{
    public class DodajPraceZdalnaWorker
    {
        [Context]
        public Session Session
        { get; set; }

        [Context]
        public PracHistoria PracHistoria
        { get; set; }

        [Context]
        public DodajWniosekWorkerParams Parametry
        { get; set; }

        [Action("Dodaj rejestracje pracy zdalnej",
            Mode = ActionMode.SingleTransaction)]
        public IRejestracjaPracaZdalna Dodaj()
        {
            using (ITransaction t = Session.Logout(true))
            {
                // Pobranie modułu
                TimeTrackingPracaZdalnaModule _module = TimeTrackingPracaZdalnaModule.GetInstance(Session);
                TimeTrackingCoreModule _ttCoreModule = TimeTrackingCoreModule.GetInstance(Session);
                // Pobranie pracownika
                Pracownik pracownik = KadryModule.GetInstance(Session).Pracownicy[PracHistoria.Pracownik.ID];
                // Dodawanie nowego wniosku
                RejestracjaPracyZdalnej newRejPZ = new RejestracjaPracyZdalnej(_ttCoreModule.DefWnioski.WgSymbol["RPZ"], pracownik, true);
                _module.RejPracyZdalnej.AddRow(newRejPZ);
                // The definition and the statement are set only after the row has been added to
                // its table.
                newRejPZ.DefPracaZdalna = Parametry.DefPracaZdalna;
                newRejPZ.OswiadczenieSave();

                t.Commit();

                // Zwarcamy nowa rejestrację jako IRejestracjaPracaZdalna
                return newRejPZ;
            }
        }
    }

    public class DodajWniosekWorkerParams : ContextBase
    {
        public DodajWniosekWorkerParams(Context context) : base(context)
        {
        }

        /// <summary>
        /// This is not marked Required, unlike the location parameter, so it may still be empty
        /// when Dodaj runs.
        /// </summary>
        public DefPracaZdalna DefPracaZdalna { get; set; }

        public object GetListDefPracaZdalna()
        {
            // Only definitions that are not blocked are offered, and they are shown by name.
            var queryableDefPZ = TimeTrackingCoreModule.GetInstance(Session).DefPracyZdalnej.WgDefWniosku
                .AsQueryable().Where(x => !x.Zablokowana);

            return new EnumerableItem("T", queryableDefPZ, new[] { "Nazwa" })
            {
                ComboBox = true
            };
        }
    }
}
