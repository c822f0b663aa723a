/*
 * Models a remote-work request row: it collects the days and locations an employee asks to work
 * remotely, moves through workflow statuses, and copies the outcome into the employee's work
 * calendar. A request is created by Generuj or the manual constructor, gets its defaults in
 * OnAdded, and gets its days from GenerujDni for the month in Okres. Each Akcja method runs in its
 * own transaction: it sets StatusWniosku, saves the comment and statement, and then either writes
 * the calendar flags (Aktualizuj) or clears them (Anuluj). Each Walidacja method registers
 * verifiers on the session and checks them. OnCommitting accepts a manual request at once, without
 * passing through the workflow steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using dorbenor.kalendext.Model;
using dorbenor.timetracking.Core;
using dorbenor.timetracking.Enums;
using dorbenor.timetracking.Interface;
using dorbenor.timetracking.Model;
using dorbenor.timetracking.pracazdalna.Interfaces;
using dorbenor.timetracking.pracazdalna.Weryfikatory;
using Soneta.Business;
using Soneta.Core;
using Soneta.Kadry;
using Soneta.Kalend;
using Soneta.Types;
using Soneta.Workflow;

namespace dorbenor.timetracking.pracazdalna.Model
{
    /// <summary>
    /// The many interfaces bind this row to the workflow steps, so that each step has an Akcja
    /// method that changes state and a matching Walidacja method that checks the request first.
    /// </summary>
    public class RejestracjaPracyZdalnej : TimeTrackingPracaZdalnaModule.RejestracjaPracyZdalnejRow, IRejestracjaPracaZdalna, dorbenor.timetracking.pracazdalna.Interfaces.IDniPageWalidacja, dorbenor.timetracking.pracazdalna.Interfaces.ILokalizacjePageWalidacja,
        ICommittable, IWniosekPotwierdzenie, IWniosekAnulowaniePotwierdzenie, IWniosekAnulowanieDoAkceptacjiHr, IWniosekAnulowanieDoAkceptacjiWalidacjaHr,
        IWniosekAnulowanieAkceptacjaHr, IWniosekAnulowanieAkceptacjaWalidacjaHr, IWniosekAnulowanieOdrzucHr, IWniosekAnulowanieOdrzucWalidacjaHr
    {
        #region Constructors

        /// <summary>
        /// Used when the business layer builds the row. WniosekReczny is a plain property here, so
        /// a row built this way has it false.
        /// </summary>
        public RejestracjaPracyZdalnej(Soneta.Business.RowCreator creator) : base(creator)
        {
        }

        /// <summary>
        /// The manager is resolved once, when the request is built. Passing wniosekReczny as true
        /// makes OnCommitting create a closed workflow and accept the request on commit.
        /// </summary>
        public RejestracjaPracyZdalnej(DefWniosku defwniosku, Pracownik pracownik, bool wniosekReczny = false) : base(defwniosku, pracownik)
        {
            Kierownik = this.GetKierownik();
            WniosekReczny = wniosekReczny;
        }

        #endregion

        /// <summary>
        /// Stamps the creation time and the Edycja status, and sets Okres to the month that
        /// contains today, so GenerujDni will walk every day of that month. The number is
        /// recalculated before the base handler runs.
        /// </summary>
        protected override void OnAdded()
        {
            Data = Date.Now;
            StatusWniosku = StatusWniosku.Edycja;
            Okres = Date.Today.ToYearMonth();
            this.RecalcNumber();
            base.OnAdded();
        }

        /// <summary>
        /// True for a request entered directly by an operator, not raised through a workflow. Only
        /// OnCommitting reads it.
        /// </summary>
        public bool WniosekReczny { get; set; }
        public string IDokumentNumerPelny => Numer.NumerPelny;
        IDefinicjaDokumentu IDokument.Definicja => Definicja;
        public override string ToString()
        {
            return "Rejestracja pracy zdalnej.";
        }
        
        /// <summary>
        /// These three members only forward to extension helpers that list or assign the managers
        /// who can act on the request.
        /// </summary>
        public object GetListKierownik()
        {
            return this.GetListKierownikEx();
        }    
        public object GetListAnulowanieKierownik()
        {
            return this.GetListAnulowanieKierownikEx();
        }

        public List<Soneta.Business.ITaskUser> GetTaskKierownik()
        {
            return this.GetTaskKierownikExList();
        }

        /// <summary>
        /// Finds the request definition keyed by the workflow's definition and throws when none is
        /// mapped. The row is added to its table before the workflow reference is set. Every new
        /// row in this class follows the same add-then-set order.
        /// </summary>
        public static Soneta.Business.IRow Generuj(WFWorkflow workflow, Pracownik pracownik)
        {
            var module = TimeTrackingPracaZdalnaModule.GetInstance(workflow.Session);
            var definicjaWniosku = StaticsTimeTrackingCoreModule.GetTimeTrackingCore(workflow.Session).DefWnioski.WgDefWfWorkflow[workflow.WorkflowDefinition];
            if (definicjaWniosku == null)
            {
                throw new Exception("Brak definicji wniosku");
            }        
            RejestracjaPracyZdalnej row = new RejestracjaPracyZdalnej(definicjaWniosku, pracownik);
            module.RejPracyZdalnej.AddRow(row);
            row.WFWorkflow = workflow;
            return row;
        }
        /// <summary>
        /// The plan calculator is loaded once for the whole Okres, so each indexer lookup inside
        /// the loop reads that loaded month. The new rows are committed through CommitUI at the
        /// end.
        /// </summary>
        public void GenerujDni()
        {
            TimeTrackingPracaZdalnaModule module = TimeTrackingPracaZdalnaModule.GetInstance(
                                                            this.Session);
            var kalkulator = new KalkulatorPlanu(this.Pracownik);
            kalkulator.LoadOkres(Okres);
            using (ITransaction tran = Session.Logout(true))
            {
                foreach (Date d in this.Okres)
                {
                    // A date qualifies when the definition allows free days or when the planned
                    // day type is Pracy. For example, a planned day off is skipped unless
                    // CzyWDniWolne is set.
                    if (this.DefPracaZdalna.CzyWDniWolne || kalkulator[d].Definicja.Typ == TypDnia.Pracy)
                    {
                        // The same date is never added twice to this request, even if GenerujDni
                        // is called again.
                        if (module.DniPracyZdalnej.WgRejestracjaPracyZdalnejData[this, d].Any())
                            continue;
                        // Looks at the employee's latest non-cancelled day on this date from any
                        // request. If that request is still being edited, waiting for approval or
                        // accepted, the date is left out, so one live request holds it. Days from
                        // rejected requests, and days cancelled by Anuluj, do not block it.
                        var ostatniDzien = module.DniPracyZdalnej.WgPracownikDataAnulowany[this.Pracownik, d, false].LastOrDefault();
                        if (ostatniDzien != null &&
                            (ostatniDzien.RejestracjaPracyZdalnej.StatusWniosku == StatusWniosku.Zaakceptowano ||
                             ostatniDzien.RejestracjaPracyZdalnej.StatusWniosku == StatusWniosku.DoAkceptacji_Akceptacja ||
                             ostatniDzien.RejestracjaPracyZdalnej.StatusWniosku == StatusWniosku.UtworzonyDoAkceptacji ||
                             ostatniDzien.RejestracjaPracyZdalnej.StatusWniosku == StatusWniosku.DoAkceptacji_Rachunkowosc ||
                             ostatniDzien.RejestracjaPracyZdalnej.StatusWniosku == StatusWniosku.Edycja))
                            continue;

                        var nowyDzien = new DzienPracyZdalnej(this);
                        module.DniPracyZdalnej.AddRow(nowyDzien);
                        nowyDzien.Data = d;
                        nowyDzien.DefPracaZdalna = this.DefPracaZdalna;
                        // The day takes the location marked Domyslny on this request, or null when
                        // no location is marked yet.
                        nowyDzien.RejLokalPrZdalna = module.RejLokalPrZdalne.WgRejestracjaPracyZdalnej[this].FirstOrDefault(x => x.Domyslny);
                    }
                }
                tran.CommitUI();
            }
        }
        /// <summary>
        /// Offers only the definitions that are not blocked and are linked to this request's own
        /// Definicja, shown by Nazwa as a combo box.
        /// </summary>
        public object GetListDefPracaZdalna()
        {
            var definicje = TimeTrackingCoreModule.GetInstance(Session).DefPracyZdalnej.WgDefWniosku[this.Definicja].Where(x => !x.Zablokowana).ToList();

            var eItem = new Soneta.Business.LookupInfo.EnumerableItem("T", definicje, "Nazwa");
            eItem.ComboBox = true;
            return eItem;
        }
        /// <summary>
        /// Works in two phases. First it copies this request's locations into the employee's own
        /// location records. Then, unless the definition hides the days, it writes each day's
        /// PracaZdalna flag into the calendar extension.
        /// </summary>
        public void Aktualizuj()
        {
            TimeTrackingPracaZdalnaModule module = TimeTrackingPracaZdalnaModule.GetInstance(
                                                            this.Session);
            foreach (RejLokalPrZdalna item in module.RejLokalPrZdalne.WgRejestracjaPracyZdalnej[this])
            {
                // A location already linked to an employee record only has its Domyslny and
                // Zablokowany flags copied across.
                if(item.LokalPrZdalna != null)
                {
                    item.LokalPrZdalna.Domyslny = item.Domyslny;
                    item.LokalPrZdalna.Zablokowany = item.Zablokowany;
                }
                else
                {
                    var nowyLokal = new LokalPrZdalna(Pracownik);
                    module.LokalePrZdalna.AddRow(nowyLokal);
                    nowyLokal.Adres.Copy(item.Adres);
                    // A new default location first clears Domyslny on every location of the
                    // employee that is currently default. The branch above copies the flag without
                    // touching any other location.
                    if (item.Domyslny)
                    {
                        foreach (LokalPrZdalna lokalDomyslny in module.LokalePrZdalna.WgPracownikDomyslny[this.Pracownik, true])
                        {
                            lokalDomyslny.Domyslny = false;
                        }
                        nowyLokal.Domyslny = item.Domyslny;
                    }
                    nowyLokal.Zablokowany = item.Zablokowany;
                    // Linking the new record here means a later call takes the update branch
                    // instead of creating a duplicate.
                    item.LokalPrZdalna = nowyLokal;
                }
                
            }
            KalendExtModule kalendExtModule = KalendExtModule.GetInstance(
                                                this.Session);
            KalendModule kalendModule = KalendModule.GetInstance(
                                                this.Session);
            // Returns after the location sync, so hidden-day definitions still update locations
            // but leave the calendar unchanged.
            if (this.DefPracaZdalna.NiewidoczneDniPracyZdalnej)
                return;
            var dniPracyZdalnej = module.DniPracyZdalnej.WgRejestracjaPracyZdalnej[this];
            var kalkulator = new KalkulatorPracy(this.Pracownik);
            // The work calendar calculator covers the span from the earliest to the latest day, so
            // one load serves every lookup in the loop.
            kalkulator.LoadOkres(new FromTo(dniPracyZdalnej.Min(x => x.Data), dniPracyZdalnej.Max(x => x.Data)));
            foreach (var dzienZdalny in dniPracyZdalnej)
            {
                RowCondition condition = new FieldCondition.Equal("Data", dzienZdalny.Data);
                var dzienPracy = kalendModule.DniPracy.WgPracownik[this.Pracownik][condition].FirstOrDefault();
                // When the employee has no stored calendar day, one is created from the computed
                // schedule for that date, so the extension row has a host that matches the plan.
                if (dzienPracy == null)
                {
                    var dzienKal = kalkulator[dzienZdalny.Data];
                    dzienPracy = new DzienPracy(this.Pracownik, dzienZdalny.Data);
                    kalendModule.DniPracy.AddRow(dzienPracy);
                    dzienPracy.Copy(dzienKal);
                }
                // The extension row is found by its host day and created on demand.
                var dzienPracyExt = kalendExtModule.DniPracyExt.WgHost[dzienPracy];
                if (dzienPracyExt == null)
                {
                    dzienPracyExt = new DzienPracyExt(dzienPracy);
                    kalendExtModule.DniPracyExt.AddRow(dzienPracyExt);
                }
                // The flag is copied as it is, so a day with PracaZdalna false also writes false.
                dzienPracyExt.PracaZdalna = dzienZdalny.PracaZdalna;
            }
        }
        /// <summary>
        /// Marks every day of the request as cancelled and not remote, and clears the calendar
        /// extension flag. Calendar rows that do not exist are not created. Once a day is
        /// cancelled, GenerujDni no longer treats its date as taken.
        /// </summary>
        public void Anuluj()
        {
            TimeTrackingPracaZdalnaModule module = TimeTrackingPracaZdalnaModule.GetInstance(
                                                            this.Session);
            KalendExtModule kalendExtModule = KalendExtModule.GetInstance(
                                                this.Session);
            KalendModule kalendModule = KalendModule.GetInstance(
                                                this.Session);
            foreach (DzienPracyZdalnej dzien in
                                                module.DniPracyZdalnej.WgRejestracjaPracyZdalnej[this])
            {
                dzien.Anulowany = true;
                dzien.PracaZdalna = false;
                RowCondition condition = new FieldCondition.Equal("Data", dzien.Data);
                var dzienPracy = kalendModule.DniPracy.WgPracownik[this.Pracownik][condition].FirstOrDefault();
                if (dzienPracy != null)
                {
                    DzienPracyExt dzienPracyExt = kalendExtModule.DniPracyExt.WgHost[dzienPracy];
                    if (dzienPracyExt != null)
                    {
                        dzienPracyExt.PracaZdalna = false;
                    }
                }

            }

        }
        /// <summary>
        /// Copies the definition's statement flag and text onto the request. Clear comes before
        /// Add, so repeated calls still leave a single text entry.
        /// </summary>
        public void OswiadczenieSave()
        {
            BrakOswiadczenia = DefPracaZdalna.BrakOswiadczenia;
            TrescOswiadczeniaPracyZdalnej.Clear();
            TrescOswiadczeniaPracyZdalnej.Add(DefPracaZdalna.TrescOswiadczenia);
        }
        /// <summary>
        /// Sets the actual period from the earliest to the latest day. For example, days on the
        /// 3rd, 10th and 24th give the 3rd to the 24th, including the dates between them that have
        /// no day rows. With no days it returns without committing and keeps the previous value.
        /// </summary>
        public void UstawOkresRzeczywisty()
        {
            using (ITransaction t1 = Session.Logout(true))
            {
                var dniPracyZdalnej = TimeTrackingPracaZdalnaModule.GetInstance(this.Session).DniPracyZdalnej.WgRejestracjaPracyZdalnej[this];
                if (dniPracyZdalnej.Count <= 0) return;
                OkresRzeczywisty = new FromTo(dniPracyZdalnej.Min(x => x.Data), dniPracyZdalnej.Max(x => x.Data));
                t1.Commit();
            }
        }
        public string MailStatus => WniosekBaseExtensions.MailStatus(this);
        public string AdresUrl => WniosekBaseExtensions.AdresUrl(this);
        /// <summary>
        /// True for the two acceptance kinds in which the employee side accepts, with or without
        /// mail login.
        /// </summary>
        public bool IsKierownik => DefPracaZdalna.RodzajAkceptacji == RodzajAkceptacji.PracownikAkceptacja || DefPracaZdalna.RodzajAkceptacji == RodzajAkceptacji.PracownikAkceptacjaMailLogin;
        public bool WidocznoscOswiadczenia => !BrakOswiadczenia;
        /// <summary>
        /// Both flags depend only on the Edycja status: the form becomes read-only, and the day log
        /// is hidden, as soon as the request leaves editing.
        /// </summary>
        public bool ReadOnlyWniosek => StatusWniosku != StatusWniosku.Edycja;
        public bool VisibilityLogDni => StatusWniosku == StatusWniosku.Edycja;
        /// <summary>
        /// Cached view descriptors, created on first access by Dni and LokalPrZdalna.
        /// </summary>
        private ViewInfo _dni;
        private ViewInfo _lokalPrZdalna;
        /// <summary>
        /// The handler runs each time the view is created, so it always lists the current days of
        /// this request.
        /// </summary>
        public ViewInfo DniView()
        {
            var widok = new ViewInfo();
            widok.CreateView += (_, args) =>
            {
                args.View = TimeTrackingPracaZdalnaModule.GetInstance(this)
                    .DniPracyZdalnej.WgRejestracjaPracyZdalnej[this].CreateView();
            };
            return widok;
        }
        public ViewInfo Dni => _dni ?? (_dni = this.DniView());

        public ViewInfo LokalPrZdalnaView()
        {
            var widok = new ViewInfo();
            widok.CreateView += (_, args) =>
            {
                args.View = TimeTrackingPracaZdalnaModule.GetInstance(this)
                    .RejLokalPrZdalne.WgRejestracjaPracyZdalnej[this].CreateView();
            };
            return widok;
        }
        public ViewInfo LokalPrZdalna => _lokalPrZdalna ?? (_lokalPrZdalna = this.LokalPrZdalnaView());
        /// <summary>
        /// Moves the request to manager approval. It already calls Aktualizuj, so locations and
        /// calendar flags are written before final acceptance. UstawOkresRzeczywisty opens its own
        /// inner transaction inside t1.
        /// </summary>
        public void AkcjaPotwierdz()
        {
            using (ITransaction t1 = Session.Logout(true))
            {
                StatusWniosku = StatusWniosku.DoAkceptacji_Akceptacja;
                this.KomentarzSave();
                this.OswiadczenieSave();
                this.UstawOkresRzeczywisty();
                this.Aktualizuj();
                t1.Commit();
            }
        }
        /// <summary>
        /// Submits the request without touching locations or the calendar.
        /// </summary>
        public void AkcjaDoAkceptacji()
        {
            using (ITransaction t1 = Session.Logout(true))
            {
                StatusWniosku = StatusWniosku.UtworzonyDoAkceptacji;
                this.KomentarzSave();
                this.OswiadczenieSave();
                this.UstawOkresRzeczywisty();
                t1.Commit();
            }
        }
        /// <summary>
        /// Blocks the step when a day falls in a closed period, as checked by DzienZamknietyOkres.
        /// </summary>
        public void WalidacjaDoAkceptacji()
        {
            Session.Verifiers.Add(new DzienZamknietyOkres(this));
            Session.Verifiers.VerifyAllErrors();
        }
        /// <summary>
        /// Final acceptance: the locations and the calendar flags are written again from the
        /// current days.
        /// </summary>
        public void AkcjaZaakceptuj()
        {
            using (ITransaction t1 = Session.Logout(true))
            {
                StatusWniosku = StatusWniosku.Zaakceptowano;
                this.KomentarzSave();
                this.OswiadczenieSave();
                this.Aktualizuj();
                t1.Commit();
            }
        }
        public void WalidacjaZaakceptuj()
        {
            Session.Verifiers.Add(new DzienZamknietyOkres(this));
            Session.Verifiers.VerifyAllErrors();
        }
        /// <summary>
        /// Rejection ends with Anuluj. That clears any calendar flags AkcjaPotwierdz wrote and
        /// frees the dates for other requests.
        /// </summary>
        public void AkcjaOdrzuc()
        {
            using (ITransaction t1 = Session.Logout(true))
            {
                StatusWniosku = StatusWniosku.Niezaakceptowane;
                this.KomentarzSave();
                this.OswiadczenieSave();
                this.Anuluj();
                t1.Commit();
            }
        }
        /// <summary>
        /// No verifiers run before a rejection.
        /// </summary>
        public void WalidacjaOdrzuc()
        {

        }
        /// <summary>
        /// The period and the statement are captured only when the request comes straight from
        /// Edycja. From any other status it keeps the values saved at the earlier step.
        /// </summary>
        public void AkcjaDoAkceptacjiHR()
        {
            using (ITransaction t1 = Session.Logout(true))
            {
                if (StatusWniosku == StatusWniosku.Edycja)
                {
                    this.UstawOkresRzeczywisty();
                    this.OswiadczenieSave();
                }
                StatusWniosku = StatusWniosku.DoAkceptacji_Rachunkowosc;
                this.KomentarzSave();
                t1.Commit();
            }
        }
        public void WalidacjaDoAkceptacjiHR()
        {
            Session.Verifiers.Add(new DzienZamknietyOkres(this));
            Session.Verifiers.VerifyAllErrors();
        }
        /// <summary>
        /// Mirrors AkcjaZaakceptuj for the HR path.
        /// </summary>
        public void AkcjaZaakceptujHR()
        {
            using (ITransaction t1 = Session.Logout(true))
            {
                StatusWniosku = StatusWniosku.Zaakceptowano;
                this.KomentarzSave();
                this.OswiadczenieSave();
                this.Aktualizuj();
                t1.Commit();
            }
        }
        public void WalidacjaZaakceptujHR()
        {
            Session.Verifiers.Add(new DzienZamknietyOkres(this));
            Session.Verifiers.VerifyAllErrors();
        }
        /// <summary>
        /// Mirrors AkcjaOdrzuc for the HR path.
        /// </summary>
        public void AkcjaOdrzucHR()
        {
            using (ITransaction t1 = Session.Logout(true))
            {
                StatusWniosku = StatusWniosku.Niezaakceptowane;
                this.KomentarzSave();
                this.OswiadczenieSave();
                this.Anuluj();
                t1.Commit();
            }
        }
        public void WalidacjaOdrzucHR()
        {

        }
        /// <summary>
        /// Deletes the day and location rows before the request itself, so no child rows are left
        /// pointing at a deleted request. The calendar flags are not touched.
        /// </summary>
        public void AkcjaUsuńOdrzuć()
        {
            using (ITransaction t1 = Session.Logout(true))
            {
                var module = TimeTrackingPracaZdalnaModule.GetInstance(Session);
                foreach (DzienPracyZdalnej item in module.DniPracyZdalnej.WgRejestracjaPracyZdalnej[this])
                {
                    item.Delete();
                }
                foreach (RejLokalPrZdalna item in module.RejLokalPrZdalne.WgRejestracjaPracyZdalnej[this])
                {
                    item.Delete();

                }
                Delete();
                t1.Commit();
            }
        }
        /// <summary>
        /// An accepted cancellation reverts the days through Anuluj in the same transaction as the
        /// status change.
        /// </summary>
        public void AkcjaAnulujPotwierdz()
        {
            using (ITransaction t1 = Session.Logout(true))
            {
                StatusWniosku = StatusWniosku.ZaakceptowaneAnulowanie;
                this.KomentarzSave();
                this.Anuluj();
                t1.Commit();
            }
        }
        /// <summary>
        /// Only the status and the comment change. The days stay active until the cancellation is
        /// accepted.
        /// </summary>
        public void AkcjaAnulowanieDoAkceptacji()
        {
            using (ITransaction t1 = Session.Logout(true))
            {
                StatusWniosku = StatusWniosku.UtworzonyDoAkceptacjiAnulowanie;
                this.KomentarzSave();
                t1.Commit();
            }
        }
        /// <summary>
        /// Uses the cancellation variant of the closed-period verifier.
        /// </summary>
        public void WalidacjaAnulowanieDoAkceptacji()
        {
            Session.Verifiers.Add(new DzienZamknietyAnulowanieOkres(this));
            Session.Verifiers.VerifyAllErrors();
        }

        /// <summary>
        /// Reaches the same end state as AkcjaAnulujPotwierdz, with Anuluj run before the comment
        /// is saved.
        /// </summary>
        public void AkcjaAnulujAkceptacja()
        {
            using (ITransaction t1 = Session.Logout(true))
            {
                StatusWniosku = StatusWniosku.ZaakceptowaneAnulowanie;
                this.Anuluj();
                this.KomentarzSave();
                t1.Commit();
            }
        }
        public void WalidacjaAnulowanieAkceptacja()
        {
            Session.Verifiers.Add(new DzienZamknietyAnulowanieOkres(this));
            Session.Verifiers.VerifyAllErrors();
        }

        /// <summary>
        /// A rejected cancellation returns the request to Zaakceptowany without calling Anuluj, so
        /// the days and calendar flags stay as they were.
        /// </summary>
        public void AkcjaAnulujOdrzuć()
        {
            using (ITransaction t1 = Session.Logout(true))
            {
                StatusWniosku = StatusWniosku.Zaakceptowany;
                this.KomentarzSave();
                t1.Commit();
            }
        }
        public void WalidacjaAnulowanieOdrzuc()
        {

        }
        /// <summary>
        /// Changes only the status. No comment is saved at this step.
        /// </summary>
        public void AkcjaAnulowanieDoAkceptacjiHR()
        {
            using (ITransaction t1 = Session.Logout(true))
            {
                StatusWniosku = StatusWniosku.DoAkceptacjiAnulowanie_Rachunkowosc;
                t1.Commit();
            }
        }
        public void WalidacjaAnulowanieDoAkceptacjiHR()
        {
            Session.Verifiers.Add(new DzienZamknietyAnulowanieOkres(this));
            Session.Verifiers.VerifyAllErrors();
        }

        public void AkcjaAnulujAkceptacjaHR()
        {
            using (ITransaction t1 = Session.Logout(true))
            {
                StatusWniosku = StatusWniosku.ZaakceptowaneAnulowanie;
                this.KomentarzSave();
                this.Anuluj();
                t1.Commit();
            }
        }
        public void WalidacjaAnulowanieAkceptacjaHR()
        {
            Session.Verifiers.Add(new DzienZamknietyAnulowanieOkres(this));
            Session.Verifiers.VerifyAllErrors();
        }

        public void AkcjaAnulujOdrzućHR()
        {
            using (ITransaction t1 = Session.Logout(true))
            {
                StatusWniosku = StatusWniosku.Zaakceptowany;
                this.KomentarzSave();
                t1.Commit();
            }
        }
        public void WalidacjaAnulowanieOdrzucHR()
        {

        }

        #region IDniPageWalidacja Members

        public void WalidacjaOswiadczeniePage()
        {

            // Fails the statement page through BrakOswiadczeniaVerifier.
            Session.Verifiers.Add(new BrakOswiadczeniaVerifier(this));
            Session.Verifiers.VerifyAllErrors();
        }

        public void WalidacjaDniPage()
        {
            // The period is recalculated first, so it reflects the days entered on the page before
            // the missing-day and weekly and yearly limit checks run.
            this.UstawOkresRzeczywisty();
            Session.Verifiers.Add(new BrakDniVerifier(this));
            Session.Verifiers.Add(new LimitDniTydzienVerifier(this));
            Session.Verifiers.Add(new LimitDniRokVerifier(this));
            Session.Verifiers.VerifyAllErrors();
        }


        #endregion

        #region ILokalizacjePageWalidacja Members

        public void WalidacjaLokalizacjePage()
        {

            // Checks that locations exist, that one is default, and that the address data is
            // valid.
            Session.Verifiers.Add(new BrakLokalizacjiVerifier(this));
            Session.Verifiers.Add(new BrakLokalizacjiDomyslnejVerifier(this));
            Session.Verifiers.Add(new AdresuLokalizacjiVerifier(this));
            Session.Verifiers.VerifyAllErrors();
        }

        #endregion

        #region ICommittable Members

        /// <summary>
        /// Does nothing unless WniosekReczny is set. It also returns without changes when no
        /// workflow definition has the symbol RW.
        /// </summary>
        public object OnCommitting(Soneta.Business.Context cx)
        {

            if (WniosekReczny == false)
                return null;
            using (ITransaction t1 = Session.Logout(true))
            {
                WorkflowModule wfModule = WorkflowModule.GetInstance(Session);
                WFDefinition definicja = wfModule.WFDefs.WgSymbolu["RW"];
                if (definicja == null) return null;
                WFWorkflow workflow = new WFWorkflow(definicja);
                wfModule.WFWorkflows.AddRow(workflow);
                workflow.Name = "Ręczny wniosek operatora enova365";
                // The workflow is created already closed, so the manual request never waits at an
                // approval step.
                workflow.IsClosed = true;
                WFWorkflow = workflow;
                // The statement is marked as confirmed unless the definition says confirmation is
                // not needed.
                if (DefPracaZdalna.BrakPotwierdzeniaOswiadczenia == false)
                    Oswiadczenie = true;
                OswiadczenieSave();
                UstawOkresRzeczywisty();
                Session.Verifiers.Add(new BrakLokalizacjiVerifier(this));
                Session.Verifiers.Add(new BrakLokalizacjiDomyslnejVerifier(this));
                // The location checks are verified before the day verifiers are added, so location
                // errors stop the commit first.
                Session.Verifiers.VerifyAllErrors();
                Session.Verifiers.Add(new BrakDniVerifier(this));
                Session.Verifiers.Add(new LimitDniTydzienVerifier(this));
                Session.Verifiers.Add(new LimitDniRokVerifier(this));
                Session.Verifiers.VerifyAllErrors();
                // Accepts the request directly. The loop below writes the calendar flags like the
                // second half of Aktualizuj, but it skips the location sync and the
                // NiewidoczneDniPracyZdalnej check. The calculator uses the OkresRzeczywisty that
                // UstawOkresRzeczywisty just set.
                DataAkceptacji = Date.Today;
                StatusWniosku = StatusWniosku.Zaakceptowano;
                var kalendExtModule = KalendExtModule.GetInstance(Session);
                var kalendModule = KalendModule.GetInstance(Session);
                var dniPracyZdalnej = TimeTrackingPracaZdalnaModule.GetInstance(Session).DniPracyZdalnej.WgRejestracjaPracyZdalnej[this];
                var kalkulator = new KalkulatorPracy(this.Pracownik);
                kalkulator.LoadOkres(this.OkresRzeczywisty);
                foreach (var dzienZdalny in dniPracyZdalnej)
                {
                    RowCondition condition = new FieldCondition.Equal("Data", dzienZdalny.Data);
                    var dzienPracy = kalendModule.DniPracy.WgPracownik[this.Pracownik][condition].FirstOrDefault();
                    if (dzienPracy == null)
                    {
                        var dzienKal = kalkulator[dzienZdalny.Data];
                        dzienPracy = new DzienPracy(this.Pracownik, dzienZdalny.Data);
                        kalendModule.DniPracy.AddRow(dzienPracy);
                        dzienPracy.Copy(dzienKal);
                    }
                    var dzienPracyExt = kalendExtModule.DniPracyExt.WgHost[dzienPracy];
                    if (dzienPracyExt == null)
                    {
                        dzienPracyExt = new DzienPracyExt(dzienPracy);
                        kalendExtModule.DniPracyExt.AddRow(dzienPracyExt);
                    }
                    dzienPracyExt.PracaZdalna = dzienZdalny.PracaZdalna;
                }
                t1.CommitUI();
            }
            return null;          
           
        }


        /// <summary>
        /// No work is done after the commit.
        /// </summary>
        public object OnCommitted(Soneta.Business.Context cx)
        {
            return null;
        }

        #endregion
    }
}
