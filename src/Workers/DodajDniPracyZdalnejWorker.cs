using dorbenor.timetracking.Enums;
using Soneta.Business;
using Soneta.Business.LookupInfo;
using Soneta.Types;
using System;
using System.Diagnostics;
using System.Linq;
using dorbenor.timetracking.Core;
using dorbenor.timetracking.pracazdalna.Model;
using Soneta.Kadry;
using Soneta.Kalend;
[assembly: Worker(typeof(dorbenor.timetracking.pracazdalna.Workers.DodajDniPracyZdalnejWorker), typeof(dorbenor.timetracking.pracazdalna.Model.RejestracjaPracyZdalnej))]

namespace dorbenor.timetracking.pracazdalna.Workers
{
    /// <summary>
    /// Parameters of the add-days action. The period defaults to today only, and the registration
    /// comes from the context.
    /// </summary>
    public class DodajDniPracyZdalnejWorkerParams : ContextBase
    {
        public DodajDniPracyZdalnejWorkerParams(Context context) : base(context)
        {
            Okres = new FromTo(Date.Today, Date.Today);
            context.Get(out RejestracjaPracyZdalnej rejestracjaPZ);
            RejestracjaPracyZdalnej = rejestracjaPZ;
        }

        [Hidden] public RejestracjaPracyZdalnej RejestracjaPracyZdalnej { get; set; }

        [Required]
        public FromTo Okres { get; set; }

        [Required]
        public RejLokalPrZdalna RejLokalPrZdalna { get; set; }

        /// <summary>
        /// Choices for RejLokalPrZdalna are only this registration's locations that are not
        /// blocked, shown in a combo box by street.
        /// </summary>
        public object GetListRejLokalPrZdalna()
        {
            var queryableLokalPr = TimeTrackingPracaZdalnaModule.GetInstance(base.Context.Session)
                .RejLokalPrZdalne.WgRejestracjaPracyZdalnej[RejestracjaPracyZdalnej]
                .AsQueryable().Where(x => !x.Zablokowany);

            return new EnumerableItem("T", queryableLokalPr, new[] { "Adres.Ulica" })
            {
                ComboBox = true
            };
        }
    }

    public class DodajDniPracyZdalnejWorker
    {
        [Context]
        public Session Session
        { get; set; }
        [Context]
        public RejestracjaPracyZdalnej RejestracjaPracyZdalnej
        { get; set; }
        [Context]
        public DodajDniPracyZdalnejWorkerParams Parametry
        { get; set; }

        [Action("Dodaj dni do pracy zdalnej", Mode =ActionMode.SingleTransaction, Icon = ActionIcon.Calendar_Add, Target = ActionTarget.ToolbarWithText)]
        public void Dodaj()
        {
            // Every day added below is written in this one transaction and committed together at
            // the end.
            using (ITransaction t = Session.Logout(true))
            {
                TimeTrackingPracaZdalnaModule _module = TimeTrackingPracaZdalnaModule.GetInstance(Session);

                // Pobranie harmonogramu pracy dla zaznaczonego pracownika
                var calc = new KalkulatorPlanu(RejestracjaPracyZdalnej.Pracownik);
                // The plan is loaded once for the whole period, then read per day.
                calc.LoadOkres(Parametry.Okres);

                foreach (var item in Parametry.Okres)
                {
                    // Days that are not working days in the plan are skipped, unless the
                    // definition allows days off.
                    if (RejestracjaPracyZdalnej.DefPracaZdalna.CzyWDniWolne == false)
                        if (calc[item].Definicja.Typ != TypDnia.Pracy)
                        {
                            Trace.WriteLine($"Dzien {item} nie jest dniem pracy", "Log praca zdalna");
                            continue;
                        }

                    // znajdź istniejący dzień na tę datę pracy zdalnej 
                    DzienPracyZdalnej zarejestrowanyDzienPZ = _module.DniPracyZdalnej.WgPracownikDataAnulowany[RejestracjaPracyZdalnej.Pracownik, item, false]
                        .LastOrDefault();

                    // sprawdzenie czy jest już coś na ten dzień
                    if (zarejestrowanyDzienPZ != null)
                    {
                        // The last non-cancelled day on this date, from any request, blocks it
                        // only if its request is in one of these four statuses. Otherwise a new
                        // day is added alongside it.
                        if (zarejestrowanyDzienPZ.RejestracjaPracyZdalnej.StatusWniosku == StatusWniosku.ProceduraDyspozycji
                         || zarejestrowanyDzienPZ.RejestracjaPracyZdalnej.StatusWniosku == StatusWniosku.DyspozycjaPM
                         || zarejestrowanyDzienPZ.RejestracjaPracyZdalnej.StatusWniosku == StatusWniosku.Zaakceptowany
                         || zarejestrowanyDzienPZ.RejestracjaPracyZdalnej.StatusWniosku == StatusWniosku.OczekiwanieNaDecyzjeRej)
                        {
                            Trace.WriteLine($"W dniu {item} jest zarejestrowana praca zdalna o definicji {zarejestrowanyDzienPZ.DefPracaZdalna}", "Log praca zdalna");
                            continue;
                        }
                    }

                    // dodaj nowy wpis PZ
                    DzienPracyZdalnej dzienPZ = new DzienPracyZdalnej(RejestracjaPracyZdalnej);
                    _module.DniPracyZdalnej.AddRow(dzienPZ);
                    dzienPZ.Data = item;
                    dzienPZ.DefPracaZdalna = RejestracjaPracyZdalnej.DefPracaZdalna;
                    dzienPZ.RejLokalPrZdalna = Parametry.RejLokalPrZdalna;
                }

                t.CommitUI();
            }
        }

        /// <summary>
        /// The action is shown only for a manual request still in Roboczy status.
        /// </summary>
        public static bool IsVisibleDodaj(RejestracjaPracyZdalnej rejestracjaPracyZdalnej)
        {
            return (rejestracjaPracyZdalnej.WniosekReczny && rejestracjaPracyZdalnej.StatusWniosku == StatusWniosku.Roboczy);
        }
    }
}
