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
    // J11-J12: remote work from abroad (by hand and through a workflow), its balance and the employee's own limits.
    public class WorkFromAbroadTests
    {
        private static void W(Firma f, Action a)
        {
            using (var t = f.Session.Logout(true))
            {
                a();
                t.Commit();
            }
        }

        private static void Akcje(WFWorkflow wf, params A[] akcje)
        {
            foreach (var a in akcje)
                a.WykonajAkcjePZ(wf);
        }

        private static void Wypelnij(Firma f, WorkFromAbroad w, Date od, int dni, string kraj = "Niemcy") =>
            W(f, () => { w.Okres = new FromTo(od, od.AddDays(dni - 1)); w.Kraj = kraj; w.Oswiadczenie = true; });

        // A request made by the employee logged in as a web user, in a workflow of the WFA definition, filled for dni days from od.
        private static WorkFromAbroad ZObiegu(Firma f, Date od, int dni = 5)
        {
            f.Session.Login.WebUserInstance = new WebUser(f.Pracownik);
            f.Session.Login.IsWebUser = true;
            var wf = new WFWorkflow(f.DefWfWFA);
            W(f, () => WorkflowModule.GetInstance(f.Session).WFWorkflows.AddRow(wf));
            W(f, () => Assert.Same(wf, wf.GenerujWniosekPZ<WorkFromAbroad>(f.Kontekst())));
            var w = (WorkFromAbroad)wf.WgWFWorkflowPZ();
            Wypelnij(f, w, od, dni);
            return w;
        }

        private static WorkFromAbroad Zaakceptowany(Firma f, Date od, int dni = 5)
        {
            var w = ZObiegu(f, od, dni);
            Akcje(w.WFWorkflow, A.WalidacjaOswiadczeniePage, A.DoAkceptacji, A.Zaakceptuj);
            return w;
        }

        // The page validation's message; the failed validation is undone with its transaction.
        private static string Blad(WorkFromAbroad w)
        {
            using (w.Session.Logout(true))
                return Assert.Throws<VerifierException>(() => Akcje(w.WFWorkflow, A.WalidacjaOswiadczeniePage)).Message;
        }

        private static Date Zamkniety()
        {
            var d = Date.Today.AddMonths(-1).FirstDayMonth();
            while (d.DayOfWeek != DayOfWeek.Monday)
                d = d.AddDays(1);
            return d;
        }

        [Fact]
        public void J11_WniosekZObiegu_WalidacjaIAkceptacja()
        {
            var f = new Firma();
            var w = ZObiegu(f, Firma.Poniedzialek);
            Assert.Equal((f.WFA, StatusWniosku.Nowy, f.Kierownik), (w.Definicja, w.StatusWniosku, w.Kierownik));
            Assert.False(string.IsNullOrEmpty(w.Numer.NumerPelny));
            Assert.Equal("Oświadczam, że pracuję z zagranicy.", w.OswiadczenieWniosek.Trim());
            Assert.Equal(5, w.DniPracyZdalnej);

            Akcje(w.WFWorkflow, A.WalidacjaOswiadczeniePage, A.WalidacjaDoAkceptacji, A.DoAkceptacji);
            Assert.Equal(StatusWniosku.DoAkceptacji, w.StatusWniosku);
            Akcje(w.WFWorkflow, A.WalidacjaZaakceptuj, A.Zaakceptuj);
            Assert.Equal(StatusWniosku.Zaakceptowany, w.StatusWniosku);
        }

        [Fact]
        public void J11_RecznyWniosek_ZapisFormularza_ZamknietyObiegRWIAkceptacja()
        {
            var f = new Firma();
            var w = (WorkFromAbroad)f.Uruchom("Dodaj wniosek praca zdalna z zagranicy", f.Pracownik.Last);
            Assert.Equal((f.WFA, StatusWniosku.Nowy, f.Kierownik, true), (w.Definicja, w.StatusWniosku, w.Kierownik, w.WniosekReczny));
            Assert.Equal("Oświadczam, że pracuję z zagranicy.", w.TrescOswiadczenia.ToString().Trim());

            Wypelnij(f, w, Firma.Poniedzialek, 5, "");
            Assert.Contains("Pole Kraj musi być uzupełnione", Assert.Throws<VerifierException>(() => Host.Save(w, f.Kontekst(w))).Message);
            Assert.Equal(StatusWniosku.Nowy, w.StatusWniosku);

            W(f, () => w.Kraj = "Niemcy");
            Host.Save(w, f.Kontekst(w));
            Assert.Equal((StatusWniosku.Zaakceptowany, Date.Today, "RW", true),
                (w.StatusWniosku, w.DataAkceptacji, w.WFWorkflow.WorkflowDefinition.Symbol, w.WFWorkflow.IsClosed));
        }

        [Fact]
        public void J12_BilansDni_PrzekraczaLimitMiesieczny_LimitWlasnyPracownika()
        {
            var f = new Firma();
            var rozszerzenie = (BilanWorkAbroadViewExtender)Host.CreateWorker(typeof(BilanWorkAbroadViewExtender), f.Kontekst(f.Pracownik.Last));
            var bilans = new BilanWorkAbroad(f.Pracownik);
            W(f, () => { f.PZ.BilanWorksAbroad.AddRow(bilans); bilans.Okres = new YearMonth(Firma.Poniedzialek.Year, Firma.Poniedzialek.Month); bilans.Dni = 6; });
            Assert.Equal(new object[] { bilans }, Host.OpenView(rozszerzenie.View(), f.Kontekst(f.Pracownik.Last)).Cast<object>());

            var w = ZObiegu(f, Firma.Poniedzialek);
            Assert.Equal(string.Format(Strings.Ver_LimitDniMiesieczny, 10), Blad(w));

            var ext = rozszerzenie.PracownikExt;
            Assert.Same(ext, TimeTrackingCoreModule.GetInstance(f.Session).PracownicyExt.WgHost[f.Pracownik]);
            Assert.Same(ext, rozszerzenie.PracownikExt);
            W(f, () => ext.LimitMiesiacDniWFA = 11);
            Akcje(w.WFWorkflow, A.WalidacjaOswiadczeniePage);
        }

        [Fact]
        public void J11_WalidacjaOswiadczenia_Oswiadczenie_Kraj_Okres()
        {
            var f = new Firma();
            var p = Firma.Poniedzialek;
            var a = Zaakceptowany(f, p);
            var w = ZObiegu(f, p.AddDays(14), 3);
            void Okres(Date od, int dni) => W(f, () => w.Okres = new FromTo(od, od.AddDays(dni - 1)));

            W(f, () => w.Oswiadczenie = false);
            Assert.Equal(Strings.Ver_BrakOswiadczenia, Blad(w));
            W(f, () => { w.Oswiadczenie = true; w.Kraj = ""; CoreModule.GetInstance(f.Session).KrajeTbl.AddRow(new Kraj("Niemcy")); });
            Assert.Equal("Pole Kraj musi być uzupełnione", Blad(w));
            Assert.Equal(new[] { "Niemcy" }, ((EnumerableItem)w.GetListKraj()).Items.Cast<string>());
            W(f, () => w.Kraj = "Niemcy");

            W(f, () => w.Okres = FromTo.Empty);
            Assert.Equal("Okres nie może być pusty", Blad(w));
            Okres(p.AddDays(19), 2);
            Assert.Equal(Strings.Ver_BrakDniPracyWFA, Blad(w));
            Okres(p.AddDays(2), 3);
            Assert.Equal("Istnieje już zarejestrowany wniosek w podanym okresie", Blad(w));

            W(f, () => KalendModule.GetInstance(f.Session).Nieobecnosci.AddRow(new Nieobecnosc(f.Pracownik,
                new DefinicjaNieobecnosci("Urlop", TypOkresuNieobecności.Calodniowa), new FromTo(p.AddDays(14), p.AddDays(15)))));
            Okres(p.AddDays(14), 2);
            Assert.Equal(Strings.Ver_NieobenoscCalyOkresWFA, Blad(w));
            Okres(p.AddDays(14), 3);
            Akcje(w.WFWorkflow, A.WalidacjaOswiadczeniePage);
        }

        [Fact]
        public void J11_WalidacjaOswiadczenia_PracownikHRPowyzej5Dni_LimityZBilansemILimitemWlasnym()
        {
            var f = new Firma();
            var p = Firma.Poniedzialek;
            Zaakceptowany(f, p);
            var w = ZObiegu(f, p.AddDays(14), 6);
            void Okres(Date od, int dni) => W(f, () => w.Okres = new FromTo(od, od.AddDays(dni - 1)));
            const string brakHR = "Pole Pracownik HR nie może być puste.";

            Assert.Equal(brakHR, Blad(w));
            Okres(p.AddDays(7), 3);
            Assert.True(w.Powyzej5Dni);
            Assert.Equal(brakHR, Blad(w));
            W(f, () => w.DzialWydzialu = ((EnumerableItem)w.GetListDzialWydzialu()).Items.Cast<DzialWydzialu>().Single());
            Akcje(w.WFWorkflow, A.WalidacjaOswiadczeniePage);

            Okres(p.AddDays(14), 8);
            Assert.Equal(string.Format(Strings.Ver_LimitDniMiesieczny, 10), Blad(w));

            var bilans = new BilanWorkAbroad(f.Pracownik);
            W(f, () => { f.PZ.BilanWorksAbroad.AddRow(bilans); bilans.Okres = new YearMonth(p.Year, p.Month == 1 ? 2 : p.Month - 1); bilans.Dni = 26; });
            Okres(p.AddDays(14), 3);
            Assert.Equal(string.Format(Strings.Ver_LimitDniRokWFA, 30), Blad(w));
            var ext = ((BilanWorkAbroadViewExtender)Host.CreateWorker(typeof(BilanWorkAbroadViewExtender), f.Kontekst(f.Pracownik.Last))).PracownikExt;
            W(f, () => ext.LimitRokDniWFA = 34);
            Akcje(w.WFWorkflow, A.WalidacjaOswiadczeniePage);
        }
    }
}
