/*
 * Provides an action on PracHistoria rows that creates a WorkFromAbroad request for that record's
 * employee. It adds the request, commits it in one transaction and returns the new row.
 */
using System;
using Soneta.Business;
using Soneta.Kadry;
using dorbenor.timetracking.Core;
using dorbenor.timetracking.pracazdalna.Model;
using Soneta.Types;
[assembly: Worker(typeof(dorbenor.timetracking.pracazdalna.Workers.DodajWorkFromAbroad), typeof(Soneta.Kadry.PracHistoria))]

namespace dorbenor.timetracking.pracazdalna.Workers
{
    public class DodajWorkFromAbroad
    {
        [Context]
        public Session Session { get; set; }

        [Context]
        public Soneta.Kadry.PracHistoria PracHistoria { get; set; }

        [Action("Dodaj wniosek praca zdalna z zagranicy", Mode = ActionMode.Progress)]
        public object DodajWniosek()
        {
            using (ITransaction tran = Session.Logout(true))
            {
                var pracaZdalnaModule = TimeTrackingPracaZdalnaModule.GetInstance(Session);
                var coreModule = TimeTrackingCoreModule.GetInstance(Session);

                // The employee is looked up by ID in this Session's KadryModule instead of being
                // taken from PracHistoria.Pracownik directly.
                var pracownik = KadryModule.GetInstance(Session).Pracownicy[PracHistoria.Pracownik.ID];

                // The request definition is taken from DefWnioski by the symbol "WFA". The new row
                // is added to WorksFromAbroad and committed before being returned.
                var wniosek = new WorkFromAbroad(coreModule.DefWnioski.WgSymbol["WFA"], pracownik, true);
                pracaZdalnaModule.WorksFromAbroad.AddRow(wniosek);
                tran.Commit();
                return wniosek;
            }
        }
    }
}
