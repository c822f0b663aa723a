/*
 * Registers an action on a remote-work registration that adds a location row to it. The parameter
 * class takes the registration from the context. It then offers the registration employee's
 * unblocked locations as a combo box. Dodaj creates a RejLokalPrZdalna for the registration and
 * adds it to the module table. It then takes Domyslny, the address and Zablokowany from the chosen
 * location and commits. IsVisibleDodaj shows the action only for manual requests still in Roboczy
 * status.
 */
using System;
using System.Linq;
using dorbenor.timetracking.Core;
using dorbenor.timetracking.pracazdalna.Model;
using dorbenor.timetracking.Enums;
using Soneta.Business;
using Soneta.Business.LookupInfo;
using Soneta.Types;
[assembly: Worker(typeof(dorbenor.timetracking.pracazdalna.Workers.DodajLokalizacjeWorker), typeof(dorbenor.timetracking.pracazdalna.Model.RejestracjaPracyZdalnej))]

namespace dorbenor.timetracking.pracazdalna.Workers
{
    public class DodajLokalizacjeWorkerParams : ContextBase
    {
        public DodajLokalizacjeWorkerParams(Context context) : base(context)
        {
            // The registration read here is what GetListLokalPrZdalna uses to find the employee
            // whose locations are listed.
            context.Get(out RejestracjaPracyZdalnej rejestracjaPZ);
            RejestracjaPracyZdalnej = rejestracjaPZ;
        }
        [Hidden]
        public RejestracjaPracyZdalnej RejestracjaPracyZdalnej { get; set; }

        [Required]
        public LokalPrZdalna LokalPrZdalna { get; set; }

        public object GetListLokalPrZdalna()
        {
            var queryableLokalPr = TimeTrackingPracaZdalnaModule.GetInstance(base.Context.Session)
                .LokalePrZdalna.WgPracownik[RejestracjaPracyZdalnej.Pracownik]
                .AsQueryable().Where(x => !x.Zablokowany);

            // Wraps the filtered locations as a combo-box list showing the Adres.Ulica column.
            return new EnumerableItem("T", queryableLokalPr, new[] {"Adres.Ulica"})
            {
                ComboBox = true
            };
        }


    }

    public class DodajLokalizacjeWorker
    {
        [Context]
        public Session Session
        { get; set; }
        [Context]
        public RejestracjaPracyZdalnej RejestracjaPracyZdalnej
        { get; set; }
        [Context]
        public DodajLokalizacjeWorkerParams Parametry
        { get; set; }

        [Action("Dodaj lokalizacje do pracy zdalnej", Mode = ActionMode.SingleTransaction,
            Icon = ActionIcon.Calendar_Add, Target = ActionTarget.ToolbarWithText)]
        public void Dodaj()
        {
            // All the edits below happen in this transaction and are saved by the Commit at the
            // end.
            using (ITransaction t = Session.Logout(true))
            {
                // Pobranie modułu
                TimeTrackingPracaZdalnaModule _module = TimeTrackingPracaZdalnaModule.GetInstance(Session);
                // Dodanie nowej rejestracji lokalizacji
                RejLokalPrZdalna rejLokalPrZdalna = new RejLokalPrZdalna(RejestracjaPracyZdalnej);
                // The new row's fields are set only after AddRow has put it in the table.
                _module.RejLokalPrZdalne.AddRow(rejLokalPrZdalna);
                rejLokalPrZdalna.Domyslny = Parametry.LokalPrZdalna.Domyslny;
                rejLokalPrZdalna.Adres.Copy(Parametry.LokalPrZdalna.Adres);
                rejLokalPrZdalna.Zablokowany = Parametry.LokalPrZdalna.Zablokowany;

                t.Commit();
            }
        }

        /// <summary>
        /// Visible only when both hold: the request was entered manually and its status is still
        /// Roboczy.
        /// </summary>
        public static bool IsVisibleDodaj(RejestracjaPracyZdalnej rejestracjaPracyZdalnej)
        {
            return (rejestracjaPracyZdalnej.WniosekReczny && rejestracjaPracyZdalnej.StatusWniosku == StatusWniosku.Roboczy);
        }
    }
}
