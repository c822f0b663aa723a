/*
 * Tests the decisions taken on remote-work and work-from-abroad requests, the bulk acceptance of
 * tasks and the notification rules of workflow steps. Every test works on its own in-memory
 * company from Firma. Wniosek builds a request the way the add-on's flow does: inside one
 * committed transaction it adds a workflow and its task, lets the workflow generate the request,
 * and for a remote-work request fills its definition, period and days; the listed actions run only
 * after the commit. Anulowanie opens a second workflow that points at an accepted request. Decyzja
 * and Zaakceptuj reach the add-on's workers only through Firma.Uruchom by their action captions,
 * so a changed caption makes these tests fail.
 */
using System.Globalization;
using System.Linq;
using dorbenor.timetracking.Core;
using dorbenor.timetracking.Enums;
using dorbenor.timetracking.pracazdalna.Model;
using dorbenor.timetracking.pracazdalna.UI;
using Soneta.Business;
using Soneta.Business.Db;
using Soneta.Business.UI;
using Soneta.Kadry;
using Soneta.Types;
using Soneta.Web.Business.Workers;
using Soneta.Workflow;
using Xunit;

namespace dorbenor.timetracking.pracazdalna.Tests
{
    public class DecyzjeTests
    {
        /// <summary>
        /// xUnit creates a new instance of the test class for each test, so every test starts from
        /// its own Firma and session.
        /// </summary>
        private readonly Firma f = new Firma();

        // A request made through a workflow (of the definition's type), with a task on it, moved by the workflow's actions.
        private T Wniosek<T>(WFDefinition def, Date od, params AkcjeWniosku[] akcje) where T : IRow
        {
            // The definition passed in decides which workflow the request hangs on; the cast to T
            // at the end throws if the generated request is of another type.
            var wf = new WFWorkflow(def);
            // All setup of the request happens in this one transaction, committed before any
            // action runs.
            using (var t = f.Session.Logout(true))
            {
                WorkflowModule.GetInstance(f.Session).WFWorkflows.AddRow(wf);
                // The task is added before the request exists; Zadanie later finds it through the
                // WgWFWorkflow key and expects exactly one.
                BusinessModule.GetInstance(f.Session).Tasks.AddRow(new Task(wf));
                wf.GenerujWniosekPZ<T>(f.Kontekst(f.Pracownik));
                // Only a generated RejestracjaPracyZdalnej gets a definition, a period and its
                // days here; other request types are left as generated.
                if (wf.WgWFWorkflowPZ() is RejestracjaPracyZdalnej w)
                {
                    w.DefPracaZdalna = f.DefPZ;
                    // Both ends count, so the period has five days: starting on
                    // Firma.Poniedzialek, a Monday, it runs to od + 4, the Friday.
                    w.Okres = new FromTo(od, od.AddDays(4));
                    ((WorkflowRejestracjaPracyZdalnejExtender)Host.CreateWorker(typeof(WorkflowRejestracjaPracyZdalnejExtender), f.Kontekst(wf))).InicjujLokalizacje();
                    // Days are generated only after the definition, the period and the locations
                    // have been set above.
                    w.GenerujDni();
                }
                t.Commit();
            }
            // Actions run one by one in the given order, each from the state the previous one
            // left; with none given the request keeps its status Nowy, which the refusal test
            // relies on.
            foreach (var a in akcje)
                a.WykonajAkcjePZ(wf);
            // The request is looked up again through the workflow, so the caller gets it after all
            // actions.
            return (T)wf.WgWFWorkflowPZ();
        }

        /// <summary>
        /// Week n starts 7 * n days after Firma.Poniedzialek, e.g. week 2 starts 14 days later, so
        /// requests of one test never share a day.
        /// </summary>
        private RejestracjaPracyZdalnej Wniosek(int tydzien, params AkcjeWniosku[] akcje) =>
            Wniosek<RejestracjaPracyZdalnej>(f.DefWfPZ, Firma.Poniedzialek.AddDays(7 * tydzien), akcje);

        // The accepted request chosen on a cancellation workflow, moved by its actions.
        private WFWorkflow Anulowanie(RejestracjaPracyZdalnej w, params AkcjeWniosku[] akcje)
        {
            // A cancellation runs on a new workflow of the remote-work definition with its own
            // task; the accepted request is chosen on it through the extender's property.
            var wf = new WFWorkflow(f.DefWfPZ);
            using (var t = f.Session.Logout(true))
            {
                WorkflowModule.GetInstance(f.Session).WFWorkflows.AddRow(wf);
                BusinessModule.GetInstance(f.Session).Tasks.AddRow(new Task(wf));
                ((WorkflowRejestracjaPracyZdalnejExtender)Host.CreateWorker(typeof(WorkflowRejestracjaPracyZdalnejExtender), f.Kontekst(wf))).AnulowanieRejestracjaPracyZdalnej = w;
                t.Commit();
            }
            // These actions move the cancellation workflow, not the request's own workflow.
            foreach (var a in akcje)
                a.WykonajAkcjePZ(wf);
            // The workflow is returned, not the request, because the tests check its IsClosed and
            // its task.
            return wf;
        }

        /// <summary>
        /// The callback gets the worker's parameters as ContextBase, casts them and sets the
        /// decision before Uruchom runs the action.
        /// </summary>
        private void Decyzja(IRow wniosek, TypDecyzji decyzja) =>
            f.Uruchom("Podejmij decyzje wniosku", wniosek, p => ((PodejmijDecyjeWnioskuPZWorkerParams)p).Decyzja = decyzja);

        /// <summary>
        /// Single throws unless the workflow has exactly one task.
        /// </summary>
        private Task Zadanie(WFWorkflow wf) => BusinessModule.GetInstance(f.Session).Tasks.WgWFWorkflow[wf].Single();

        [Fact]
        public void PodejmijDecyzje_ZaakceptujIOdrzuc_ZamykaObieg()
        {
            // A request sent for acceptance and then accepted is expected to close its workflow
            // and to mark its task as Success.
            var rpz = Wniosek(0, AkcjeWniosku.DoAkceptacji);
            Decyzja(rpz, TypDecyzji.Zaakceptuj);
            Assert.Equal(StatusWniosku.Zaakceptowany, rpz.StatusWniosku);
            Assert.True(rpz.WFWorkflow.IsClosed);
            Assert.Equal(TaskProgress.Success, Zadanie(rpz.WFWorkflow).Progress);

            // Uruchom looks the worker up by the request's runtime type, so this checks that the
            // decision action is registered for WorkFromAbroad too.
            var wfa = Wniosek<WorkFromAbroad>(f.DefWfWFA, Firma.Poniedzialek, AkcjeWniosku.DoAkceptacji);
            Decyzja(wfa, TypDecyzji.Odrzuc);
            Assert.Equal(StatusWniosku.Odrzucony, wfa.StatusWniosku);
            Assert.True(wfa.WFWorkflow.IsClosed);
        }

        [Fact]
        public void PodejmijDecyzje_OdrzucHRAnulujIDecyzjeAnulowania()
        {
            // A request waiting for the additional HR acceptance can still be rejected, and
            // rejecting it closes its workflow.
            var hr = Wniosek(0, AkcjeWniosku.AkcjaDoAkceptacjiHR);
            Decyzja(hr, TypDecyzji.Odrzuc);
            Assert.Equal(StatusWniosku.Odrzucony, hr.StatusWniosku);
            Assert.True(hr.WFWorkflow.IsClosed);

            // Cancelling an accepted request directly is expected to mark every one of its
            // remote-work days as cancelled.
            var anuluj = Wniosek(1, AkcjeWniosku.DoAkceptacji, AkcjeWniosku.Zaakceptuj);
            Decyzja(anuluj, TypDecyzji.AnulujAkceptacje);
            Assert.Equal(StatusWniosku.AnulowanieZaakceptowany, anuluj.StatusWniosku);
            Assert.All(f.PZ.DniPracyZdalnej.WgRejestracjaPracyZdalnej[anuluj], d => Assert.True(d.Anulowany));

            // The cancellation goes through a second workflow, yet the decision is taken on the
            // original request; the cancellation workflow is the one expected to close.
            var tak = Wniosek(2, AkcjeWniosku.DoAkceptacji, AkcjeWniosku.Zaakceptuj);
            var wfTak = Anulowanie(tak, AkcjeWniosku.AnulowanieDoAkceptacji);
            Decyzja(tak, TypDecyzji.ZaakceptujAnulowanie);
            Assert.Equal(StatusWniosku.AnulowanieZaakceptowany, tak.StatusWniosku);
            Assert.True(wfTak.IsClosed);
            Assert.All(f.PZ.DniPracyZdalnej.WgRejestracjaPracyZdalnej[tak], d => Assert.True(d.Anulowany));

            // Rejecting a cancellation, here sent through the HR step, puts the request back to
            // Zaakceptowany and leaves its days active.
            var nie = Wniosek(3, AkcjeWniosku.DoAkceptacji, AkcjeWniosku.Zaakceptuj);
            var wfNie = Anulowanie(nie, AkcjeWniosku.AkcjaAnulowanieDoAkceptacjiHR);
            Decyzja(nie, TypDecyzji.OdrzucAnulowanie);
            Assert.Equal(StatusWniosku.Zaakceptowany, nie.StatusWniosku);
            Assert.True(wfNie.IsClosed);
            Assert.All(f.PZ.DniPracyZdalnej.WgRejestracjaPracyZdalnej[nie], d => Assert.False(d.Anulowany));
        }

        [Theory]
        [InlineData(TypDecyzji.Zaakceptuj, "Dla decyzji Zaakceptuj status wniosku musi być: Do akceptacji")]
        [InlineData(TypDecyzji.Odrzuc, "Dla decyzji Odrzuć status wniosku musi być: Do akceptacji")]
        [InlineData(TypDecyzji.AnulujAkceptacje, "Dla decyzji anuluj status wniosku musi być: Zaakceptowany")]
        [InlineData(TypDecyzji.ZaakceptujAnulowanie, "Dla decyzji Zaakceptuj anulowanie status wniosku musi być: Do akceptacji anulowanie")]
        [InlineData(TypDecyzji.OdrzucAnulowanie, "Dla decyzji Odrzucenie anulowania status wniosku musi być: Do akceptacji anulowanie lub Do dodatkowej akceptacji anulowanie")]
        public void PodejmijDecyzje_InnyStatus_Odmowa(TypDecyzji decyzja, string komunikat)
        {
            // A request with no actions is in status Nowy, which none of the five decisions
            // accepts. Assert.Throws matches the exact type, so the worker must throw
            // System.Exception itself, not a subclass, and must leave the status and the workflow
            // unchanged.
            var w = Wniosek(0);
            var ex = Assert.Throws<System.Exception>(() => Decyzja(w, decyzja));
            Assert.Equal(komunikat, ex.Message);
            Assert.Equal(StatusWniosku.Nowy, w.StatusWniosku);
            Assert.False(w.WFWorkflow.IsClosed);
        }

        /// <summary>
        /// The first task is the context object and the whole array is passed as an extra context
        /// object; the result is the confirmation question, and no decision is set before its
        /// YesHandler runs.
        /// </summary>
        private MessageBoxInformation Zaakceptuj(params Task[] zadania) =>
            (MessageBoxInformation)f.Uruchom("Zaakceptuj prace zdalną", zadania[0], null, new object[] { zadania });

        [Fact]
        public void ZaakceptujPraceZdalna_PytaIUstawiaDecyzje()
        {
            var z1 = Zadanie(Wniosek(0, AkcjeWniosku.DoAkceptacji).WFWorkflow);
            // The request of z2 is already accepted, yet the test expects both tasks to get the
            // decision.
            var z2 = Zadanie(Wniosek(1, AkcjeWniosku.DoAkceptacji, AkcjeWniosku.Zaakceptuj).WFWorkflow);
            // The action runs as the manager's web user; the language of the question follows that
            // user's UI culture.
            f.Session.Login.WebUserInstance = new WebUser(f.Kierownik);

            var pytanie = Zaakceptuj(z1, z2);
            // The count in the text is the number of tasks passed in, here 2.
            Assert.Equal("Zostanie zaakceptowanych 2 zadań. Kontynuować?", pytanie.Text);
            Assert.Equal("", z1.UserDecision);

            pytanie.YesHandler();
            Assert.Equal("Zaakceptuj", z1.UserDecision);
            Assert.Equal("Zaakceptuj", z2.UserDecision);

            // The culture is kept per employee row, so setting it on a new worker for the manager
            // changes the next question to English, with a count of 1.
            new PracownikWebUserInfoWorker { Pracownik = f.Kierownik }.UICulture = CultureInfo.GetCultureInfo("en-US");
            Assert.Equal("1 task(s) will be accepted. Continue?", Zaakceptuj(z1).Text);
        }

        [Fact]
        public void ZaakceptujPraceZdalna_PomijaZadanieBezWalidacji()
        {
            // This request starts on the first day of the month two months back. The test expects
            // its task to be skipped: no decision, still InProgress, and no DzienZamknietyOkres
            // verifier left on the session for its row.
            var zamkniety = Wniosek<RejestracjaPracyZdalnej>(f.DefWfPZ, Date.Today.AddMonths(-2).FirstDayMonth(), AkcjeWniosku.DoAkceptacji, AkcjeWniosku.Zaakceptuj);
            var z1 = Zadanie(zamkniety.WFWorkflow);
            var z2 = Zadanie(Wniosek(0, AkcjeWniosku.DoAkceptacji, AkcjeWniosku.Zaakceptuj).WFWorkflow);
            // This request starts 14 days after that same first day, so it runs from the 15th to
            // the 19th and shares no day with zamkniety, which runs from the 1st to the 5th. Its
            // cancellation task z3 is expected to be skipped, while z4 is expected to be accepted.
            var stary = Wniosek<RejestracjaPracyZdalnej>(f.DefWfPZ, Date.Today.AddMonths(-2).FirstDayMonth().AddDays(14), AkcjeWniosku.DoAkceptacji, AkcjeWniosku.Zaakceptuj);
            var z3 = Zadanie(Anulowanie(stary, AkcjeWniosku.AnulowanieDoAkceptacji));
            var z4 = Zadanie(Anulowanie(Wniosek(1, AkcjeWniosku.DoAkceptacji, AkcjeWniosku.Zaakceptuj), AkcjeWniosku.AnulowanieDoAkceptacji));
            f.Session.Login.WebUserInstance = new WebUser(f.Kierownik);

            Zaakceptuj(z1, z2, z3, z4).YesHandler();
            Assert.Equal("", z1.UserDecision);
            Assert.Equal(TaskProgress.InProgress, z1.Progress);
            Assert.Equal("Zaakceptuj", z2.UserDecision);
            Assert.Equal(("", "Zaakceptuj"), (z3.UserDecision, z4.UserDecision));
            Assert.DoesNotContain(f.Session.Verifiers, v => v is Weryfikatory.DzienZamknietyOkres d && d.Row == zamkniety);
        }

        /// <summary>
        /// Adds a notification template for one request definition, step and recipient kind, in its
        /// own committed transaction. Every template gets the same HR address and a body with a
        /// {Pracownik.Nazwisko} placeholder.
        /// </summary>
        private void Szablon(DefWniosku def, KrokiWorkflow krok, OperatorWorkflow odbiorca, string temat, bool zablokowana = false)
        {
            using (var t = f.Session.Logout(true))
            {
                var s = new PowiadomienieWniosek(def);
                TimeTrackingCoreModule.GetInstance(f.Session).PowiadomWnioski.AddRow(s);
                s.Krok = krok; s.Operator = odbiorca; s.Temat = temat; s.Zablokowana = zablokowana; s.EmailHr = "hr@firma.pl";
                s.Tresc.Add("Wniosek pracownika {Pracownik.Nazwisko}");
                t.Commit();
            }
        }

        /// <summary>
        /// Builds the content with fresh event args and returns the recipient address; the subject
        /// comes back through temat.
        /// </summary>
        private string Tresc(WFWorkflow wf, KrokiWorkflow krok, OperatorWorkflow odbiorca, out string temat)
        {
            var args = new SysNotificationContentHandleEventArgs();
            krok.CreateContentPZ(wf, odbiorca, ref args);
            temat = args.Subject;
            return args.To;
        }

        [Fact]
        public void Powiadomienia_CanCreateICreateContent()
        {
            var w = Wniosek(0, AkcjeWniosku.DoAkceptacji, AkcjeWniosku.Zaakceptuj);
            var (wf, z, zaakc) = (w.WFWorkflow, Zadanie(w.WFWorkflow), KrokiWorkflow.Zaakceptowany);
            Szablon(f.RPZ, zaakc, OperatorWorkflow.Pracownik, "Wniosek {Numer.NumerPelny}");
            Szablon(f.RPZ, zaakc, OperatorWorkflow.Kierownik, "");
            Szablon(f.RPZ, zaakc, OperatorWorkflow.ZainteresowaniHR, "HR", zablokowana: true);

            // CanCreatePZ is expected to be false where an unblocked template exists for the step
            // and recipient, and true where the template is blocked or the step has no template at
            // all.
            Assert.False(zaakc.CanCreatePZ(wf, z, OperatorWorkflow.Pracownik));
            Assert.False(zaakc.CanCreatePZ(wf, z, OperatorWorkflow.Kierownik));
            Assert.True(zaakc.CanCreatePZ(wf, z, OperatorWorkflow.ZainteresowaniHR));
            Assert.True(KrokiWorkflow.Odrzucony.CanCreatePZ(wf, z, OperatorWorkflow.Pracownik));

            var args = new SysNotificationContentHandleEventArgs();
            // The placeholders in the subject and body are filled from the request's number and
            // the employee's surname, and the recipient is the employee's address.
            zaakc.CreateContentPZ(wf, OperatorWorkflow.Pracownik, ref args, z);
            Assert.Equal(("Wniosek " + w.Numer.NumerPelny, "Wniosek pracownika Pracownik", "pracownik@firma.pl"), (args.Subject, args.Body, args.To));
            // The template with an empty subject is expected to produce the subject Zaakceptowany
            // - Kierownik.
            Assert.Equal("kierownik@firma.pl", Tresc(wf, zaakc, OperatorWorkflow.Kierownik, out var temat));
            Assert.Equal("Zaakceptowany - Kierownik", temat);
            // The HR recipient gets the template's EmailHr, even though its template is blocked.
            Assert.Equal("hr@firma.pl", Tresc(wf, zaakc, OperatorWorkflow.ZainteresowaniHR, out _));

            var wfa = Wniosek<WorkFromAbroad>(f.DefWfWFA, Firma.Poniedzialek);
            var nowy = new Pracownik { Kod = "K2", Nazwisko = "Nowy", EMAIL = "nowy@firma.pl" };
            // In one transaction the WFA request is tied to the department's section, a new
            // employee becomes head of the department and the requesting employee's address is
            // replaced with a non-address.
            using (var t = f.Session.Logout(true))
            {
                wfa.DzialWydzialu = f.DzialWydzialu;
                KadryModule.GetInstance(f.Session).Pracownicy.AddRow(nowy);
                f.Wydzial.Kierownik = nowy;
                f.Pracownik.EMAIL = "brak";
                t.Commit();
            }
            Szablon(f.WFA, zaakc, OperatorWorkflow.PracownikHR, "HR");
            // The PracownikHR recipient resolves to the HR employee named on the department's
            // section.
            Assert.Equal("kadry@firma.pl", Tresc(wfa.WFWorkflow, zaakc, OperatorWorkflow.PracownikHR, out _));
            Szablon(f.RPZ, KrokiWorkflow.PrzyjetoAnulowanie, OperatorWorkflow.Kierownik, "");
            var anul = Anulowanie(w);
            // The manager of the cancellation is expected to be the current head of the
            // department, not the one set up by Firma.
            Assert.Equal("nowy@firma.pl", Tresc(anul, KrokiWorkflow.PrzyjetoAnulowanie, OperatorWorkflow.Kierownik, out _));
            // a task of a manager other than the request's own: notified only with the extended notifications
            f.W(() => Zadanie(anul).TaskUser = f.PracownikHR);
            // CanCreatePZ is expected to be true before RozszezonePowiadomiaMail is set to Tak on
            // the definition and false after it.
            Assert.True(KrokiWorkflow.PrzyjetoAnulowanie.CanCreatePZ(anul, Zadanie(anul), OperatorWorkflow.Kierownik));
            f.W(() => f.RPZ.RozszezonePowiadomiaMail = WniosekPowiadomieMail.Tak);
            Assert.False(KrokiWorkflow.PrzyjetoAnulowanie.CanCreatePZ(anul, Zadanie(anul), OperatorWorkflow.Kierownik));
            // The employee recipient of the accepted step, false at the start of this test, is now
            // expected to be true.
            Assert.True(zaakc.CanCreatePZ(wf, z, OperatorWorkflow.Pracownik));
        }
    }
}
