/*
 * Provides a progress action on RejestracjaPracyZdalnej that deletes the days chosen in
 * UsunDniPracyZdalnejWorkerParams within one transaction. IsVisibleUsun limits when the action is
 * offered.
 */
using dorbenor.timetracking.pracazdalna.Model;
using Soneta.Business;
using Soneta.Kalend;
using System;
using System.Linq;
[assembly: Worker(typeof(dorbenor.timetracking.pracazdalna.Workers.UsunDniPracyZdalnejWorker), typeof(dorbenor.timetracking.pracazdalna.Model.RejestracjaPracyZdalnej))]

namespace dorbenor.timetracking.pracazdalna.Workers
{
    public class UsunDniPracyZdalnejWorker
    {
        [Context]
        public Session Session { get; set; }

        [Context]
        public RejestracjaPracyZdalnej RejestracjaPracyZdalnej { get; set; }

        [Context]
        public UsunDniPracyZdalnejWorkerParams Parametry { get; set; }

        [Action("Usun dni do pracy zdalnej", Mode = ActionMode.Progress, Target = ActionTarget.Menu | ActionTarget.ToolbarWithText, Icon = ActionIcon.Delete)]
        public void Usun()
        {
            using (ITransaction transaction = Session.Logout(true))
            {
                // A KalkulatorPracy for the employee loads the span from the earliest to the
                // latest chosen date before anything is deleted. For example, days dated the 3rd,
                // 10th and 7th load the 3rd through the 10th. Min and Max throw on an empty array.
                KalkulatorPracy kalkulatorPracy = new KalkulatorPracy(RejestracjaPracyZdalnej.Pracownik);
                kalkulatorPracy.LoadOkres(new Soneta.Types.FromTo(Parametry.DniPracyZdalnej.Min(x => x.Data), Parametry.DniPracyZdalnej.Max(x => x.Data)));

                foreach (var dzien in Parametry.DniPracyZdalnej)
                {
                    // Each selected day is deleted one by one, and the deletions are committed
                    // together by CommitUI.
                    dzien.Delete();
                }
                transaction.CommitUI();
            }
        }

        /// <summary>
        /// The action is visible only when WniosekReczny is true and StatusWniosku is Nowy.
        /// </summary>
        public static bool IsVisibleUsun(RejestracjaPracyZdalnej rejestracjaPracyZdalnej)
        {
            return  rejestracjaPracyZdalnej.WniosekReczny && rejestracjaPracyZdalnej.StatusWniosku == Enums.StatusWniosku.Nowy;
        }
    }
}
