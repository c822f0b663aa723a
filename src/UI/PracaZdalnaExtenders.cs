/*
 * Adds views and helper properties to remote-work forms. Employee history pages get lists of the
 * employee's abroad-work balances, remote work locations and registrations. A registration form
 * gets its locations and days, and the work-from-home types list gets its own view. A workflow
 * form gets the registration it drives plus cancellation support. Every view is built lazily in a
 * CreateView handler that fetches the module instance at that moment. The workflow extender seeds
 * a registration's location rows before showing them. It also offers registrations still open for
 * cancellation and links the chosen one to the workflow.
 */
using System.Collections.Generic;
using System.Linq;
using Soneta.Types;
using Soneta.Business;
using dorbenor.timetracking.pracazdalna.Model;
using Soneta.Workflow;
using dorbenor.timetracking.Enums;
using Soneta.Kadry;
using Soneta.Kadry.Config;
using Soneta.Business.Db;
using dorbenor.timetracking.core.Helper;
using dorbenor.timetracking.Helper;
using dorbenor.timetracking.Model;
[assembly: Worker(typeof(dorbenor.timetracking.pracazdalna.UI.BilanWorkAbroadViewExtender), typeof(Soneta.Kadry.PracHistoria))]
[assembly: Worker(typeof(dorbenor.timetracking.pracazdalna.UI.LokalPrZdalnaViewExtender), typeof(Soneta.Kadry.PracHistoria))]
[assembly: Worker(typeof(dorbenor.timetracking.pracazdalna.UI.RejestracjaPracyZdalnejViewExtender), typeof(Soneta.Kadry.PracHistoria))]
[assembly: Worker(typeof(dorbenor.timetracking.pracazdalna.UI.RejestracjaPracyZdalnejExtender), typeof(dorbenor.timetracking.pracazdalna.Model.RejestracjaPracyZdalnej))]
[assembly: Worker(typeof(dorbenor.timetracking.pracazdalna.UI.TypWorkFromHomeExtender), typeof(dorbenor.timetracking.pracazdalna.Model.TypyWorkFromHome))]
[assembly: Worker(typeof(dorbenor.timetracking.pracazdalna.UI.WorkflowRejestracjaPracyZdalnejExtender), typeof(Soneta.Workflow.WFWorkflow))]

namespace dorbenor.timetracking.pracazdalna.UI
{
    /// <summary>
    /// The context properties (session, login, employee history) are filled for employee history
    /// forms through the Worker registration above. View lists the shown employee's abroad-work
    /// balance rows, and PracownikExt exposes the core extension row.
    /// </summary>
    public class BilanWorkAbroadViewExtender
    {
        [Context]
        public Session Session { get; set; }
        [Context]
        public Soneta.Business.App.Login Login { get; set; }
        [Context]
        public PracHistoria PracHistoria { get; set; }

        public ViewInfo View()
        {
            ViewInfo viewInfo = new ViewInfo();
            // The handler runs only when the view is actually created, so the module instance and
            // the employee are read at that time, not when View() is called.
            viewInfo.CreateView += (_, args) =>
              {
                  TimeTrackingPracaZdalnaModule pracaZdalna = TimeTrackingPracaZdalnaModule.GetInstance(this.Session);
                  args.View = pracaZdalna.BilanWorksAbroad.WgPracownik[PracHistoria.Pracownik].CreateView();
              };
            return viewInfo;
        }

        /// <summary>
        /// Tworze i pobieram rozszerzenie pracownika zeby sprawdzic ile mu zostalo dni domowego biura
        /// </summary>
        public dorbenor.timetracking.Core.PracownikExt PracownikExt
        {
            get
            {
                dorbenor.timetracking.Core.PracownikExt pracownikExt;
                // Reading this property can write. A missing extension row is created and added
                // for the employee inside an editable transaction and then committed, so later
                // reads find the same row through WgHost.
                using (ITransaction t = Session.Logout(true))
                {
                    pracownikExt = dorbenor.timetracking.Core.StaticsTimeTrackingCoreModule.GetTimeTrackingCore(Session).PracownicyExt.WgHost[PracHistoria.Pracownik];
                    // WgHost gives null when the employee has no extension row yet; this branch
                    // makes sure callers always get a usable row.
                    if (pracownikExt == null)
                    {
                        pracownikExt = new dorbenor.timetracking.Core.PracownikExt(PracHistoria.Pracownik);
                        dorbenor.timetracking.Core.StaticsTimeTrackingCoreModule.GetTimeTrackingCore(Session).PracownicyExt.AddRow(pracownikExt);
                    }
                    t.Commit();
                }
                return pracownikExt;
            }
        }
    }

    /// <summary>
    /// Same lazy pattern as the balances view, listing the remote work locations of the shown
    /// employee.
    /// </summary>
    public class LokalPrZdalnaViewExtender
    {
        [Context]
        public Session Session { get; set; }
        [Context]
        public Soneta.Business.App.Login Login { get; set; }
        [Context]
        public PracHistoria PracHistoria { get; set; }

        public ViewInfo View()
        {
            ViewInfo viewInfo = new ViewInfo();
            viewInfo.CreateView += (_, args) =>
            {
                TimeTrackingPracaZdalnaModule pracaZdalna = TimeTrackingPracaZdalnaModule.GetInstance(this.Session);
                args.View = pracaZdalna.LokalePrZdalna.WgPracownik[PracHistoria.Pracownik].CreateView();
            };
            return viewInfo;
        }
    }
    /// <summary>
    /// Same lazy pattern, listing the remote work registrations of the shown employee.
    /// </summary>
    public class RejestracjaPracyZdalnejViewExtender
    {
        [Context]
        public Session Session { get; set; }
        [Context]
        public Soneta.Business.App.Login Login { get; set; }
        [Context]
        public PracHistoria PracHistoria { get; set; }

        public ViewInfo View()
        {
            ViewInfo viewInfo = new ViewInfo();
            viewInfo.CreateView += (_, args) =>
            {
                TimeTrackingPracaZdalnaModule pracaZdalna = TimeTrackingPracaZdalnaModule.GetInstance(this.Session);
                args.View = pracaZdalna.RejPracyZdalnej.WgPracownik[PracHistoria.Pracownik].CreateView();
            };
            return viewInfo;
        }
    }
    /// <summary>
    /// Worker for a remote work registration form; each view is keyed either by the registration in
    /// context or by its employee.
    /// </summary>
    public class RejestracjaPracyZdalnejExtender
    {
        [Context]
        public Context Context { get; set; }
        [Context]
        public RejestracjaPracyZdalnej RejestracjaPracyZdalnej { get; set; }
        public ViewInfo View()
        {
            ViewInfo viewInfo = new ViewInfo();
            viewInfo.CreateView += (_, args) =>
            {
                TimeTrackingPracaZdalnaModule pracaZdalna = TimeTrackingPracaZdalnaModule.GetInstance(this.Context);
                // Lists every registration of the same employee, not only the one in context.
                args.View = pracaZdalna.RejPracyZdalnej.WgPracownik[RejestracjaPracyZdalnej.Pracownik].CreateView();
            };
            return viewInfo;
        }
        public ViewInfo LokalPrZdalna()
        {
            ViewInfo viewInfo = new ViewInfo();
            viewInfo.CreateView += (_, args) =>
            {
                TimeTrackingPracaZdalnaModule pracaZdalna = TimeTrackingPracaZdalnaModule.GetInstance(this.Context);
                // Only location rows whose Zablokowany field is false are listed; blocked rows
                // stay in the table but are hidden here.
                RowCondition condition = new FieldCondition.Equal("Zablokowany", false);
                args.View = pracaZdalna.RejLokalPrZdalne.WgRejestracjaPracyZdalnej[RejestracjaPracyZdalnej][condition].CreateView();
            };
            return viewInfo;
        }
        public ViewInfo DniPracyZdalnej()
        {
            ViewInfo viewInfo = new ViewInfo();
            viewInfo.CreateView += (_, args) =>
            {
                TimeTrackingPracaZdalnaModule pracaZdalna = TimeTrackingPracaZdalnaModule.GetInstance(this.Context);
                args.View = pracaZdalna.DniPracyZdalnej.WgRejestracjaPracyZdalnej[RejestracjaPracyZdalnej].CreateView();
            };
            return viewInfo;
        }

    }
    /// <summary>
    /// Worker for the work-from-home types list; RodzajeView shows the whole TypyWorkFromHome table
    /// with no filter.
    /// </summary>
    public class TypWorkFromHomeExtender
    {
        [Context]
        public Session Session { get; set; }
        [Context]
        public Soneta.Business.App.Login Login { get; set; }

        public ViewInfo RodzajeView()
        {
            ViewInfo viewInfo = new ViewInfo();
            viewInfo.CreateView += (_, args) =>
              {
                  TimeTrackingPracaZdalnaModule pracaZdalna = TimeTrackingPracaZdalnaModule.GetInstance(this.Session);
                  args.View = pracaZdalna.TypyWorkFromHome.CreateView();
              };
            return viewInfo;
        }
    }
    /// <summary>
    /// Worker for workflow forms. The registration is resolved from the workflow on every access,
    /// and Init records whether its location rows were seeded during this extender's lifetime.
    /// </summary>
    public class WorkflowRejestracjaPracyZdalnejExtender
    {
        /// <summary>
        /// Set only at the end of a seeding pass. The early return for a missing registration
        /// leaves it false, so the next LokalPrZdalna call tries again.
        /// </summary>
        private bool Init { get; set; }
        /// <summary>
        /// Seeds location rows for the registration in one committed transaction. Rows that already
        /// exist are left untouched, because copying happens only when the registration has none.
        /// </summary>
        public void InicjujLokalizacje()
        {
            if (RejestracjaPracyZdalnej == null)
                return;
            using (ITransaction t = RejestracjaPracyZdalnej.Session.Logout(true))
            {
                TimeTrackingPracaZdalnaModule pracaZdalna = TimeTrackingPracaZdalnaModule.GetInstance(this.RejestracjaPracyZdalnej.Session);
                SubTable<RejLokalPrZdalna> rejLocRows = pracaZdalna.RejLokalPrZdalne.WgRejestracjaPracyZdalnej[RejestracjaPracyZdalnej];
                RowCondition condition = new FieldCondition.Equal("Zablokowany", false);
                // The employee's saved locations, restricted to those not blocked; these are the
                // source for the copy below.
                SubTable<LokalPrZdalna> locRows = pracaZdalna.LokalePrZdalna.WgPracownik[RejestracjaPracyZdalnej.Pracownik][condition];

                if (!rejLocRows.Any())
                {
                    foreach (LokalPrZdalna locRow in locRows)
                    {
                        // Each copied row keeps a link to its source location, plus a copy of its
                        // address, default flag and blocked flag (the latter false here because of
                        // the filter).
                        RejLokalPrZdalna rejlocRow = new RejLokalPrZdalna(RejestracjaPracyZdalnej);
                        pracaZdalna.RejLokalPrZdalne.AddRow(rejlocRow);
                        rejlocRow.LokalPrZdalna = locRow;
                        rejlocRow.Adres.Copy(locRow.Adres);
                        rejlocRow.Domyslny = locRow.Domyslny;
                        rejlocRow.Zablokowany = locRow.Zablokowany;
                    }
                }
                // Fallback when neither the registration nor the employee has any location. One
                // default row is built from the employee's history as of today, preferring the
                // residence address, then the registered one, then the correspondence one.
                if (!locRows.Any() && !rejLocRows.Any())
                {
                    RejLokalPrZdalna rejlocRow = new RejLokalPrZdalna(RejestracjaPracyZdalnej);
                    Soneta.Kadry.PracHistoria prHis = RejestracjaPracyZdalnej.Pracownik[Soneta.Types.Date.Today];

                    // If all three addresses are empty, the row is constructed but never added, so
                    // the registration stays without locations.
                    if (!prHis.AdresZamieszkania.IsEmpty())
                    {
                        pracaZdalna.RejLokalPrZdalne.AddRow(rejlocRow);
                        rejlocRow.Domyslny = true;
                        rejlocRow.Adres.Copy(prHis.AdresZamieszkania);
                    }
                    else if (!prHis.AdresZameldowania.IsEmpty())
                    {
                        pracaZdalna.RejLokalPrZdalne.AddRow(rejlocRow);
                        rejlocRow.Domyslny = true;
                        rejlocRow.Adres.Copy(prHis.AdresZameldowania);
                    }
                    else if (!prHis.AdresDoKorespondencji.IsEmpty())
                    {
                        pracaZdalna.RejLokalPrZdalne.AddRow(rejlocRow);
                        rejlocRow.Domyslny = true;
                        rejlocRow.Adres.Copy(prHis.AdresDoKorespondencji);
                    }
                }
                t.Commit();
            }
            // Init is set even when nothing was added, so later calls skip seeding.
            this.Init = true;
        }

        [Context]
        public Context Context { get; set; }
        [Context]
        public WFWorkflow Workflow { get; set; }
        public RejestracjaPracyZdalnej RejestracjaPracyZdalnej
        {
            get
            {
                TimeTrackingPracaZdalnaModule pracaZdalna = TimeTrackingPracaZdalnaModule.GetInstance(this.Context);
                return pracaZdalna.RejPracyZdalnej.WgWFWorkflow[Workflow];
            }
        }
        public ViewInfo LokalPrZdalna()
        {
            // Seeding must run before the view is built, so the list shows the copied or fallback
            // rows the first time it opens.
            if (!this.Init)
                this.InicjujLokalizacje();
            ViewInfo viewInfo = new ViewInfo();
            viewInfo.CreateView += (_, args) =>
            {
                TimeTrackingPracaZdalnaModule pracaZdalna = TimeTrackingPracaZdalnaModule.GetInstance(this.Context);
                // Makes the registration available in the new view's context.
                args.Context.TryAdd(() => RejestracjaPracyZdalnej);

                args.View = pracaZdalna.RejLokalPrZdalne.WgRejestracjaPracyZdalnej[RejestracjaPracyZdalnej].CreateView();
            };
            return viewInfo;
        }
        public ViewInfo DniPracyZdalnej()
        {
            ViewInfo viewInfo = new ViewInfo();
            viewInfo.CreateView += (_, args) =>
            {
                TimeTrackingPracaZdalnaModule pracaZdalna = TimeTrackingPracaZdalnaModule.GetInstance(this.Context);
                args.View = pracaZdalna.DniPracyZdalnej.WgRejestracjaPracyZdalnej[RejestracjaPracyZdalnej].CreateView();
            };
            return viewInfo;
        }
        
        /// <summary>
        /// True for every status other than W_toku, so the request is editable only while it is in
        /// progress.
        /// </summary>
        public bool ReadOnlyWniosek =>  RejestracjaPracyZdalnej.StatusWniosku != StatusWniosku.W_toku;

        /// <summary>
        /// The getter returns the first registration whose cancellation workflow is this workflow,
        /// or null when there is none.
        /// </summary>
        public RejestracjaPracyZdalnej AnulowanieRejestracjaPracyZdalnej
        {
            get
            {
                return TimeTrackingPracaZdalnaModule.GetInstance(Context).RejPracyZdalnej.WgAnulowanieWFWorkflow[Workflow].FirstOrDefault();
            }
            set
            {
                // A new selection replaces any earlier pick. The previous registration is
                // unlinked, and its status is restored to accepted by user when its definition
                // needs no manager approval, otherwise to accepted by manager. Picking the same
                // registration again first restores it, then marks it cancelled again below.
                RejestracjaPracyZdalnej poprzedni = TimeTrackingPracaZdalnaModule.GetInstance(Context).RejPracyZdalnej.WgAnulowanieWFWorkflow[Workflow].FirstOrDefault();
                if (poprzedni != null)
                {
                    poprzedni.AnulowanieWFWorkflow = null;
                    poprzedni.AnulowanieKierownik = null;
                    poprzedni.StatusWniosku = poprzedni.DefPracaZdalna.RodzajAkceptacji == RodzajAkceptacji.PracownikBezAkceptacjaKierownika ? StatusWniosku.Zaakceptowany_przez_uzytkownika : StatusWniosku.Zaakceptowany_przez_kierownika;
                    // zdarza sie ze dalej istnieja stare weryfikatory z error sa wiec je usuwamy
                    foreach (Verifier verifier in poprzedni.Session.Verifiers)
                    {
                        poprzedni.Session.Verifiers.Remove(verifier);
                    }
                }
                // The new choice is marked Anulowany, linked to this workflow and assigned the
                // manager returned by GetKierownik.
                value.StatusWniosku = StatusWniosku.Anulowany;
                value.AnulowanieWFWorkflow = Workflow;
                value.AnulowanieKierownik = value.GetKierownik();
            }
        }
        /// <returns>Zwraca liste wnioskow do anulowania , za ostatnie 3 miesiace kroluje aktualna wartoscia w stalej i za statusy : zaakcpetowanie i zaakceptowane przez usera i wczesniej</returns>
        public View GetListAnulowanieRejestracjaPracyZdalnej()
        {
            // Example: when today falls in some month, fromDate is the first day of the month two
            // before it. The window therefore covers the current month and the two before it.
            Date fromDate = Date.Today.AddMonths(-2).FirstDayMonth();
            // Only registrations of the logged-in user's own employee record are considered.
            Pracownik pracownik = KierownikHelper.PracownikZalogowany(this.Workflow.Session);
            TimeTrackingPracaZdalnaModule pracaZdalnaMod = TimeTrackingPracaZdalnaModule.GetInstance(Context);

            RowCondition condition = new FieldCondition.GreaterEqual("OkresRzeczywisty.To", fromDate);

            // Registrations whose workflow definition symbol is "RW" are excluded.
            condition &= new FieldCondition.NotEqual("WFWorkflow.WorkflowDefinition.Symbol", "RW");

            List<RejestracjaPracyZdalnej> rejestracje = new List<RejestracjaPracyZdalnej>();
            // Of the remaining registrations, only those accepted by manager, accepted by user or
            // Zamkniety qualify. A registration is kept when at least one of its days still lies
            // in an open period according to OkresOtwarty.
            foreach (RejestracjaPracyZdalnej rej in pracaZdalnaMod.RejPracyZdalnej.WgPracownik[pracownik][condition].Where(x => x.StatusWniosku == StatusWniosku.Zaakceptowany_przez_kierownika || x.StatusWniosku == StatusWniosku.Zaakceptowany_przez_uzytkownika || x.StatusWniosku == StatusWniosku.Zamkniety))
            {
                int dzienBlokady = GlobalHelper.DzienBlokady(Workflow.Session);
                Interpretacja rodzajBlokady = GlobalHelper.RodzajBlokady(Workflow.Session);
                if (pracaZdalnaMod.DniPracyZdalnej.WgRejestracjaPracyZdalnej[rej].Any(x => OkresOtwarty(rodzajBlokady, x.Data, dzienBlokady)))
                {
                    rejestracje.Add(rej);
                }
            }
            
            // The collected list is wrapped in a View that uses the WgWFWorkflow key.
            Key key = pracaZdalnaMod.RejPracyZdalnej.WgWFWorkflow;
            return new View(key, rejestracje);
        }
        /// <summary>
        /// A day stays open while today is before its lock date. Example with dzienBlokady 5:
        /// Miesiąc_kalendarzowy locks on the 6th of the day's month. Koniec_miesiąca in a 30-day
        /// month locks on the 25th. Następny_miesiąc locks on the 6th of the following month. Any
        /// other kind never locks.
        /// </summary>
        private bool OkresOtwarty(Interpretacja rodzajBlokady, Date date, int dzienBlokady)
        {
            Date dzisiaj = Soneta.Types.Date.SysToday;
            switch (rodzajBlokady)
            {
                case Interpretacja.Miesiąc_kalendarzowy:
                    return date.FirstDayMonth() + dzienBlokady > dzisiaj;
                case Interpretacja.Koniec_miesiąca:
                    return date.LastDayMonth() - dzienBlokady > dzisiaj;
                case Interpretacja.Następny_miesiąc:
                    return date.AddMonths(1).FirstDayMonth() + dzienBlokady > dzisiaj;
                default: return true;
            }
        }
        /// <summary>
        /// False when no registration is linked for cancellation.
        /// </summary>
        public bool IsAnulowanieKierownik => this.AnulowanieRejestracjaPracyZdalnej?.IsKierownik ?? false;
        /// <summary>
        /// True when a linked registration exists but is not yet Anulowany; false when none is
        /// linked.
        /// </summary>
        public bool IsReadOnlyAnulowanieWniosek => this.AnulowanieRejestracjaPracyZdalnej != null ? this.AnulowanieRejestracjaPracyZdalnej.StatusWniosku != StatusWniosku.Anulowany : false;
        public ViewInfo AnulowanieLokalPrZdalna()
        {
            ViewInfo viewInfo = new ViewInfo();
            viewInfo.CreateView += (_, args) =>
            {
                TimeTrackingPracaZdalnaModule pracaZdalna = TimeTrackingPracaZdalnaModule.GetInstance(this.Context);
                // The cancellation registration is read when the view is built, so the list
                // follows the latest selection made through the setter.
                args.View = pracaZdalna.RejLokalPrZdalne.WgRejestracjaPracyZdalnej[AnulowanieRejestracjaPracyZdalnej].CreateView();
            };
            return viewInfo;
        }
        public ViewInfo AnulowanieDniPracyZdalnej()
        {
            ViewInfo viewInfo = new ViewInfo();
            viewInfo.CreateView += (_, args) =>
            {
                TimeTrackingPracaZdalnaModule pracaZdalna = TimeTrackingPracaZdalnaModule.GetInstance(this.Context);
                args.View = pracaZdalna.DniPracyZdalnej.WgRejestracjaPracyZdalnej[AnulowanieRejestracjaPracyZdalnej].CreateView();
            };
            return viewInfo;
        }
    }
}
