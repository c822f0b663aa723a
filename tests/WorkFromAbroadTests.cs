/*
 * Tests the work-from-abroad request in each of its two starts: made by the employee, logged in as
 * a web user, in a workflow of the WFA definition, or added by hand through a command and accepted
 * on save. Each request then passes workflow validation and acceptance, rejection and deletion,
 * the HR path, closed-period checks and cancellation through a second workflow. Day counts are
 * checked against monthly and yearly limits, using stored balances and the employee's own limits.
 * Okres and Wypelnij change fields inside f.W. ZObiegu and Zaakceptowany build requests. Blad
 * returns a failed validation's message and clears the session's verifiers, so the next action in
 * the same test starts without them.
 */
using System;
using System.Linq;
using dorbenor.timetracking.Core;
using dorbenor.timetracking.Enums;
using dorbenor.timetracking.pracazdalna.Model;
using dorbenor.timetracking.pracazdalna.UI;
using Soneta.Business;
using Soneta.Business.LookupInfo;
using Soneta.Core;
using Soneta.Kalend;
using Soneta.Types;
using Soneta.Workflow;
using Xunit;
using A = dorbenor.timetracking.Core.AkcjeWniosku;

namespace dorbenor.timetracking.pracazdalna.Tests
{
    // Remote work from abroad (by hand and through a workflow), its balance and the employee's own limits.
    public class WorkFromAbroadTests
    {
        /// <summary>
        /// The period covers dni calendar days, both ends included, so 5 days from Monday ends on
        /// Friday.
        /// </summary>
        private static void Okres(Firma f, WorkFromAbroad w, Date od, int dni) => f.W(() => w.Okres = new FromTo(od, od.AddDays(dni - 1)));

        private static void Wypelnij(Firma f, WorkFromAbroad w, Date od, int dni, string kraj = "Niemcy") =>
            f.W(() => { Okres(f, w, od, dni); w.Kraj = kraj; w.Oswiadczenie = true; });

        // The extender the add-on registers for the object, made as the host makes it.
        private static T Ext<T>(Firma f, object o) =>
            (T)Host.CreateWorker(Host.FindWorkers(typeof(WorkFromAbroad).Assembly, o.GetType()).Single(t => t == typeof(T)), f.Kontekst(o));

        // A request made by the employee logged in as a web user, in a workflow of the WFA definition, filled for dni days from od.
        private static WorkFromAbroad ZObiegu(Firma f, Date od, int dni = 5)
        {
            // The request's employee comes from the logged-in web user, so the login is set before
            // the workflow is created.
            f.Session.Login.WebUserInstance = new WebUser(f.Pracownik);
            f.Session.Login.IsWebUser = true;
            var wf = new WFWorkflow(f.DefWfWFA);
            f.W(() => WorkflowModule.GetInstance(f.Session).WFWorkflows.AddRow(wf));
            // GenerujWniosekPZ returns the workflow itself, and WgWFWorkflowPZ then gives the
            // request made for it.
            f.W(() => Assert.Same(wf, wf.GenerujWniosekPZ<WorkFromAbroad>(f.Kontekst())));
            var w = (WorkFromAbroad)wf.WgWFWorkflowPZ();
            Wypelnij(f, w, od, dni);
            return w;
        }

        private static WorkFromAbroad Zaakceptowany(Firma f, Date od, int dni = 5)
        {
            var w = ZObiegu(f, od, dni);
            // The statement-page validation runs first, then the sending and the acceptance.
            Firma.Akcje(w.WFWorkflow, A.WalidacjaOswiadczeniePage, A.DoAkceptacji, A.Zaakceptuj);
            return w;
        }

        // The validation's message (by default the statement page's); its failed verifiers are then dropped, as the add-on drops them.
        private static string Blad(WorkFromAbroad w, A walidacja = A.WalidacjaOswiadczeniePage)
        {
            var blad = Assert.Throws<VerifierException>(() => Firma.Akcje(w.WFWorkflow, walidacja)).Message;
            foreach (var v in w.Session.Verifiers)
                w.Session.Verifiers.Remove(v);
            return blad;
        }

        [Fact]
        public void WniosekZObiegu_WalidacjaIAkceptacja()
        {
            var f = new Firma();
            // The {Kraj} placeholder added to the statement text is replaced with the request's
            // country, giving the "(Niemcy)" suffix.
            f.W(() => f.WFA.TrescOswiadczenia.Add(" ({Kraj})"));
            var w = ZObiegu(f, Firma.Poniedzialek);
            Assert.Equal((f.WFA, StatusWniosku.Nowy, f.Kierownik), (w.Definicja, w.StatusWniosku, w.Kierownik));
            Assert.False(string.IsNullOrEmpty(w.Numer.NumerPelny));
            Assert.Equal("Oświadczam, że pracuję z zagranicy. (Niemcy)", w.OswiadczenieWniosek);
            // The five days from Monday to Friday are all counted as remote-work days.
            Assert.Equal(5, w.DniPracyZdalnej);

            Firma.Akcje(w.WFWorkflow, A.WalidacjaOswiadczeniePage, A.WalidacjaDoAkceptacji, A.DoAkceptacji);
            Assert.Equal(StatusWniosku.DoAkceptacji, w.StatusWniosku);
            Firma.Akcje(w.WFWorkflow, A.WalidacjaZaakceptuj, A.Zaakceptuj);
            Assert.Equal(StatusWniosku.Zaakceptowany, w.StatusWniosku);
        }

        [Fact]
        public void RecznyWniosek_ZapisFormularza_ZamknietyObiegRWIAkceptacja()
        {
            var f = new Firma();
            var w = (WorkFromAbroad)f.Uruchom("Dodaj wniosek praca zdalna z zagranicy", f.Pracownik.Last);
            // A request added by hand is marked WniosekReczny and starts as Nowy, with the
            // employee's manager set.
            Assert.Equal((f.WFA, StatusWniosku.Nowy, f.Kierownik, true), (w.Definicja, w.StatusWniosku, w.Kierownik, w.WniosekReczny));
            Assert.Equal("Oświadczam, że pracuję z zagranicy.", w.TrescOswiadczenia.ToString().Trim());

            // The country is left empty, so the save below is refused.
            Wypelnij(f, w, Firma.Poniedzialek, 5, "");
            Assert.Contains("Pole Kraj musi być uzupełnione", Assert.Throws<VerifierException>(() => Host.Save(w, f.Kontekst(w))).Message);

            f.W(() => w.Kraj = "Niemcy");
            Host.Save(w, f.Kontekst(w));
            // Saving a filled request by hand accepts it immediately, with today as its acceptance
            // date, under a workflow of the RW definition that is already closed.
            Assert.Equal((StatusWniosku.Zaakceptowany, Date.Today, "RW", true),
                (w.StatusWniosku, w.DataAkceptacji, w.WFWorkflow.WorkflowDefinition.Symbol, w.WFWorkflow.IsClosed));

            // the accepted request moved a week and saved again: its own days count once against the employee's limits of 5
            var ext = Ext<BilanWorkAbroadViewExtender>(f, f.Pracownik.Last).PracownikExt;
            // The request alone takes 5 days, which reaches both limits. Counting its old days as
            // well as its new ones would give 10 and fail the second save.
            f.W(() => { ext.LimitMiesiacDniWFA = 5; ext.LimitRokDniWFA = 5; });
            Okres(f, w, Firma.Poniedzialek.AddDays(7), 5);
            Host.Save(w, f.Kontekst(w));
            Assert.Equal(Firma.Poniedzialek.AddDays(7), w.Okres.From);
            // cleared with null, the symbol and the country are empty and the save is refused for the country
            f.W(() => { w.Symbol = null; w.Kraj = null; });
            // Null assignments read back as empty strings, and the empty country is refused again.
            Assert.Equal(("", ""), (w.Symbol, w.Kraj));
            Assert.Contains("Pole Kraj musi być uzupełnione", Assert.Throws<VerifierException>(() => Host.Save(w, f.Kontekst(w))).Message);
        }

        [Fact]
        public void BilansDni_PrzekraczaLimitMiesieczny_LimitWlasnyPracownika()
        {
            var f = new Firma();
            var rozszerzenie = Ext<BilanWorkAbroadViewExtender>(f, f.Pracownik.Last);
            var bilans = new BilanWorkAbroad(f.Pracownik);
            // A balance row records 6 days already spent abroad in the month of the Monday.
            f.W(() => { f.PZ.BilanWorksAbroad.AddRow(bilans); bilans.Okres = new YearMonth(Firma.Poniedzialek.Year, Firma.Poniedzialek.Month); bilans.Dni = 6; });
            Assert.Equal(new object[] { bilans }, Host.OpenView(rozszerzenie.View(), f.Kontekst(f.Pracownik.Last)).Cast<object>());

            var w = ZObiegu(f, Firma.Poniedzialek);
            // The 5 new days added to the 6 already recorded make 11, over the default monthly
            // limit of 10, and the message reports that limit.
            Assert.Equal(string.Format(Strings.Ver_LimitDniMiesieczny, 10), Blad(w));

            var ext = rozszerzenie.PracownikExt;
            // The extender's PracownikExt is the employee's row in the core module's extension
            // table, and reading it twice gives the same instance.
            Assert.Same(ext, TimeTrackingCoreModule.GetInstance(f.Session).PracownicyExt.WgHost[f.Pracownik]);
            Assert.Same(ext, rozszerzenie.PracownikExt);
            f.W(() => ext.LimitMiesiacDniWFA = 11);
            // With the employee's own monthly limit raised to 11, the same 11 days pass.
            Firma.Akcje(w.WFWorkflow, A.WalidacjaOswiadczeniePage);
        }

        [Fact]
        public void WalidacjaOswiadczenia_Oswiadczenie_Kraj_Okres()
        {
            var f = new Firma();
            var p = Firma.Poniedzialek;
            // a, accepted for Monday to Friday, is what the overlap check below runs into.
            var a = Zaakceptowany(f, p);
            var w = ZObiegu(f, p.AddDays(14), 3);

            f.W(() => w.Oswiadczenie = false);
            Assert.Equal(Strings.Ver_BrakOswiadczenia, Blad(w));
            // The country is added to the dictionary at the same time, so the list of countries
            // can offer it.
            f.W(() => { w.Oswiadczenie = true; w.Kraj = ""; CoreModule.GetInstance(f.Session).KrajeTbl.AddRow(new Kraj("Niemcy")); });
            Assert.Equal("Pole Kraj musi być uzupełnione", Blad(w));
            Assert.Equal(new[] { "Niemcy" }, ((EnumerableItem)w.GetListKraj()).Items.Cast<string>());
            f.W(() => w.Kraj = "Niemcy");

            f.W(() => w.Okres = FromTo.Empty);
            Assert.Equal("Okres nie może być pusty", Blad(w));
            // p+19 and p+20 are Saturday and Sunday, so the period holds no working day.
            Okres(f, w, p.AddDays(19), 2);
            Assert.Equal(Strings.Ver_BrakDniPracyWFA, Blad(w));
            // p+2 to p+4 lies inside a's accepted week.
            Okres(f, w, p.AddDays(2), 3);
            Assert.Equal("Istnieje już zarejestrowany wniosek w podanym okresie", Blad(w));

            // A whole-day leave covers p+14 and p+15. A period of just those two days is refused,
            // and p+14 to p+16 passes because p+16 is still workable.
            f.W(() => KalendModule.GetInstance(f.Session).Nieobecnosci.AddRow(new Nieobecnosc(f.Pracownik,
                new DefinicjaNieobecnosci("Urlop", TypOkresuNieobecności.Calodniowa), new FromTo(p.AddDays(14), p.AddDays(15)))));
            Okres(f, w, p.AddDays(14), 2);
            Assert.Equal(Strings.Ver_NieobenoscCalyOkresWFA, Blad(w));
            Okres(f, w, p.AddDays(14), 3);
            Firma.Akcje(w.WFWorkflow, A.WalidacjaOswiadczeniePage);
        }

        [Fact]
        public void WalidacjaOswiadczenia_PracownikHRPowyzej5Dni_LimityZBilansemILimitemWlasnym()
        {
            var f = new Firma();
            var p = Firma.Poniedzialek;
            // An 8-day request needs an HR employee, so the first validation asks for one.
            var w = ZObiegu(f, p.AddDays(14), 8);
            const string brakHR = "Pole Pracownik HR nie może być puste.";

            Assert.Equal(brakHR, Blad(w));
            // A request for the Monday's week is sent and rejected, to show that rejected days do
            // not count.
            Firma.Akcje(ZObiegu(f, p).WFWorkflow, A.DoAkceptacji, A.Odrzuc);
            Okres(f, w, p.AddDays(7), 3);
            Assert.False(w.Powyzej5Dni);                            // a rejected request's days were not worked abroad
            // An accepted request for p to p+4 makes the 3 days from p+7 count as more than 5
            // days, and the HR employee is required again.
            Zaakceptowany(f, p);
            Okres(f, w, p.AddDays(7), 3);
            Assert.True(w.Powyzej5Dni);
            Assert.Equal(brakHR, Blad(w));
            // Choosing the only department section that is offered clears the HR requirement.
            f.W(() => w.DzialWydzialu = ((EnumerableItem)w.GetListDzialWydzialu()).Items.Cast<DzialWydzialu>().Single());
            Firma.Akcje(w.WFWorkflow, A.WalidacjaOswiadczeniePage);

            Okres(f, w, p.AddDays(14), 8);
            Assert.Equal(string.Format(Strings.Ver_LimitDniMiesieczny, 10), Blad(w));

            var bilans = new BilanWorkAbroad(f.Pracownik);
            // A balance of 26 days recorded in another month of the same year adds to the 3
            // requested days. The total goes past the default yearly limit of 30, and an own
            // yearly limit of 34 lets it pass.
            f.W(() => { f.PZ.BilanWorksAbroad.AddRow(bilans); bilans.Okres = new YearMonth(p.Year, p.Month == 1 ? 2 : p.Month - 1); bilans.Dni = 26; });
            Okres(f, w, p.AddDays(14), 3);
            Assert.Equal(string.Format(Strings.Ver_LimitDniRokWFA, 30), Blad(w));
            var ext = Ext<BilanWorkAbroadViewExtender>(f, f.Pracownik.Last).PracownikExt;
            f.W(() => ext.LimitRokDniWFA = 34);
            Firma.Akcje(w.WFWorkflow, A.WalidacjaOswiadczeniePage);
        }

        [Fact]
        public void Akcje_HR_Odrzucenie_ZamknietyOkres()
        {
            var f = new Firma();
            var w = ZObiegu(f, Firma.Poniedzialek);
            // Sending to HR sets WAkceptacjiHR, and HR acceptance then gives Zaakceptowany.
            Firma.Akcje(w.WFWorkflow, A.WalidacjaDoAkceptacjiHR, A.AkcjaDoAkceptacjiHR);
            Assert.Equal(StatusWniosku.WAkceptacjiHR, w.StatusWniosku);
            Firma.Akcje(w.WFWorkflow, A.WalidacjaZaakceptujHR, A.AkcjaZaakceptujHR);
            Assert.Equal(StatusWniosku.Zaakceptowany, w.StatusWniosku);

            var v = ZObiegu(f, Firma.Poniedzialek.AddDays(7));
            Firma.Akcje(v.WFWorkflow, A.DoAkceptacji, A.WalidacjaOdrzuc, A.Odrzuc);
            Assert.Equal(StatusWniosku.Odrzucony, v.StatusWniosku);
            // Deleting the rejected request removes it from the table, so only w is left.
            Firma.Akcje(v.WFWorkflow, A.UsunOdrzuc);
            Assert.Equal(new[] { w }, f.PZ.WorksFromAbroad.Cast<WorkFromAbroad>());

            // Requests starting on the first day of the previous month fall in a closed period
            // under the default settings. Each validation reports this with its own message.
            var z = ZObiegu(f, Date.Today.AddMonths(-1).FirstDayMonth());
            Assert.Equal(Strings.Ver_ClosedPeriod, Blad(z, A.WalidacjaDoAkceptacji));
            Assert.Equal(string.Format(Strings.Ver_ClosedPeriodAcept, 0, ""), Blad(z, A.WalidacjaZaakceptuj));
            var cfg = f.Session.TimeTrackingCoreConfig();
            // With the lock counted by the current month and an HR address set, the messages carry
            // that address.
            f.W(() => { cfg.BlokadaWnioskuWedługBiezacegoMiesiaca = true; cfg.HREmail = "kadry@firma.pl"; });
            Assert.Equal(string.Format(Strings.Ver_ClosedPeriodWgMiesiaca, "kadry@firma.pl"), Blad(z, A.WalidacjaAnulowanieDoAkceptacji));
            Assert.Equal(string.Format(Strings.Ver_ClosedPeriodAceptWgMiesiaca, "kadry@firma.pl"), Blad(z, A.WalidacjaZaakceptujHR));
            // With the lock counted from the next month and a lock day of 40, the same period
            // passes both validations.
            f.W(() => { cfg.BlokadaWnioskuWedługBiezacegoMiesiaca = false; cfg.RodzajBlokady = Soneta.Kadry.Config.Interpretacja.Następny_miesiąc; cfg.DzienBlokady = 40; });
            Firma.Akcje(z.WFWorkflow, A.WalidacjaDoAkceptacji, A.WalidacjaZaakceptuj);
        }

        [Fact]
        public void Anulowanie_ListaWyborIAkceptacja()
        {
            var f = new Firma();
            var a = Zaakceptowany(f, Firma.Poniedzialek);
            var b = Zaakceptowany(f, Firma.Poniedzialek.AddDays(14));
            // This request stays in its workflow unaccepted, and r is accepted by saving it by
            // hand. Neither should be offered for cancellation.
            ZObiegu(f, Firma.Poniedzialek.AddDays(7));
            var r = (WorkFromAbroad)f.Uruchom("Dodaj wniosek praca zdalna z zagranicy", f.Pracownik.Last);
            Wypelnij(f, r, Firma.Poniedzialek.AddDays(35), 5);
            Host.Save(r, f.Kontekst(r));

            var anul = new WFWorkflow(new WFDefinition("AWFA"));
            f.W(() => WorkflowModule.GetInstance(f.Session).WFWorkflows.AddRow(anul));
            var ext = Ext<WorkflowWorkFromAbroadExtender>(f, anul);
            // Only the workflow-accepted requests a and b are offered.
            Assert.Equal(new[] { a, b }, ext.GetListAnulowanieWorkFromAbroad().Cast<WorkFromAbroad>());

            // Picking b after a releases a: it is back to Zaakceptowany with no cancellation
            // workflow. b becomes Anulowany, with this workflow and the employee's manager.
            f.W(() => ext.AnulowanieWorkFromAbroad = a);
            f.W(() => ext.AnulowanieWorkFromAbroad = b);
            Assert.Equal((StatusWniosku.Zaakceptowany, (WFWorkflow)null, StatusWniosku.Anulowany, anul, f.Kierownik),
                (a.StatusWniosku, a.AnulowanieWFWorkflow, b.StatusWniosku, b.AnulowanieWFWorkflow, b.AnulowanieKierownik));
            // Before the cancellation is sent, the choice can still be changed and the employee
            // field is hidden. After sending, both switch.
            Assert.False(ext.IsReadOnlyAnulowanieWniosek || ext.IsVisibilityPracownik);

            Firma.Akcje(anul, A.WalidacjaAnulowanieDoAkceptacji, A.AnulowanieDoAkceptacji);
            Assert.Equal(StatusWniosku.AnulowanieWAkceptacji, b.StatusWniosku);
            Assert.True(ext.IsReadOnlyAnulowanieWniosek && ext.IsVisibilityPracownik);
            Firma.Akcje(anul, A.WalidacjaAnulowanieAkceptacja, A.AnulowanieAkceptacja);
            Assert.Equal(StatusWniosku.AnulowanieZaakceptowany, b.StatusWniosku);
            // Once b's cancellation is accepted, only a is still offered.
            Assert.Equal(new[] { a }, ext.GetListAnulowanieWorkFromAbroad().Cast<WorkFromAbroad>());
        }
    }
}
