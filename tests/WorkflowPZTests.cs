/*
 * Tests the remote-work registration request in its workflow. The workflow generates the request,
 * its locations and days are filled, and page validations check it before acceptance marks its
 * days as remote in the calendar extension. Rejection and deletion, the HR and confirmation paths,
 * task users and cancellation through a second workflow are covered as well. Obieg starts a
 * workflow as the employee's web user. Extender creates the workflow extender. Wniosek fills a
 * request for a week, then builds its locations and days, and Zaakceptowany sends and accepts it.
 * Zdalny reads the remote flag of the employee's calendar day. Zamkniete builds the expected
 * closed-period message from the request's days.
 */
using System;
using System.Linq;
using dorbenor.kalendext.Model;
using dorbenor.timetracking.Core;
using dorbenor.timetracking.Enums;
using dorbenor.timetracking.pracazdalna.Model;
using dorbenor.timetracking.pracazdalna.UI;
using Soneta.Business;
using Soneta.Kalend;
using Soneta.Types;
using Soneta.Workflow;
using Xunit;
using A = dorbenor.timetracking.Core.AkcjeWniosku;
using Db = Soneta.Business.Db;

namespace dorbenor.timetracking.pracazdalna.Tests
{
    public class WorkflowPZTests
    {
        // A workflow of the definition started by the employee logged in as a web user.
        private static WFWorkflow Obieg(Firma f, WFDefinition def = null)
        {
            f.Session.Login.WebUserInstance = new WebUser(f.Pracownik);
            f.Session.Login.IsWebUser = true;
            var wf = new WFWorkflow(def ?? f.DefWfPZ);
            f.W(() => WorkflowModule.GetInstance(f.Session).WFWorkflows.AddRow(wf));
            return wf;
        }

        private static WorkflowRejestracjaPracyZdalnejExtender Extender(Firma f, WFWorkflow wf) =>
            (WorkflowRejestracjaPracyZdalnejExtender)Host.CreateWorker(Host.FindWorkers(typeof(RejestracjaPracyZdalnej).Assembly, typeof(WFWorkflow))
                .Single(t => t == typeof(WorkflowRejestracjaPracyZdalnejExtender)), f.Kontekst(wf));

        // The request the workflow makes, its form filled for the week from od, then its locations and days.
        private static RejestracjaPracyZdalnej Wniosek(Firma f, WFWorkflow wf, Date od = default)
        {
            // A default Date means no start was given, and the Monday is used.
            od = od == default ? Firma.Poniedzialek : od;
            f.W(() => Assert.Same(wf, wf.GenerujWniosekPZ<RejestracjaPracyZdalnej>(f.Kontekst())));
            var ext = Extender(f, wf);
            var w = ext.RejestracjaPracyZdalnej;
            // The period spans seven calendar days, od to od+6.
            f.W(() => { w.DefPracaZdalna = f.DefPZ; w.Okres = new FromTo(od, od.AddDays(6)); w.Oswiadczenie = true; });
            // Locations are built before the days are generated, so each generated day can point
            // to the request's location.
            ext.InicjujLokalizacje();
            // Only the five working days of the week get a remote day, so the Saturday stays
            // non-remote in the calendar.
            w.GenerujDni();
            return w;
        }

        private static RejestracjaPracyZdalnej Zaakceptowany(Firma f, Date od = default)
        {
            var w = Wniosek(f, Obieg(f), od);
            Firma.Akcje(w.WFWorkflow, A.DoAkceptacji, A.Zaakceptuj);
            return w;
        }

        // A Monday before this month: a closed period under the default lock settings.
        private static readonly Date Zamkniety = Firma.Poniedzialek.AddDays(-91);

        private static bool Zdalny(Firma f, Date d)
        {
            // Returns false when the employee has no calendar day on that date, or when the day
            // has no extension row.
            var dzien = KalendModule.GetInstance(f.Session).DniPracy.WgPracownik[f.Pracownik].FirstOrDefault(x => x.Data == d);
            return dzien != null && KalendExtModule.GetInstance(f.Session).DniPracyExt.WgHost[dzien]?.PracaZdalna == true;
        }

        private static string Zamkniete(Firma f, RejestracjaPracyZdalnej w) =>
            string.Format(Strings.Ver_DniZamknietyOkres, string.Join(", ", f.PZ.DniPracyZdalnej.WgRejestracjaPracyZdalnej[w].Select(d => d.Data)));

        [Fact]
        public void WniosekZObiegu_Zaakceptowany_DniWKalendarzu()
        {
            var f = new Firma();
            var w = Wniosek(f, Obieg(f));
            Assert.Same(f.Pracownik, w.Pracownik);
            Assert.Equal(5, f.PZ.DniPracyZdalnej.WgRejestracjaPracyZdalnej[w].Count());

            Firma.Akcje(w.WFWorkflow, A.WalidacjaLokalizacjePage, A.WalidacjaDniPage, A.WalidacjaOswiadczeniePage, A.WalidacjaDoAkceptacji, A.DoAkceptacji);
            Assert.Equal(StatusWniosku.DoAkceptacji, w.StatusWniosku);
            Firma.Akcje(w.WFWorkflow, A.WalidacjaZaakceptuj, A.Zaakceptuj);

            Assert.Equal(StatusWniosku.Zaakceptowany, w.StatusWniosku);
            Assert.True(Zdalny(f, Firma.Poniedzialek) && Zdalny(f, Firma.Poniedzialek.AddDays(4)));
            Assert.False(Zdalny(f, Firma.Poniedzialek.AddDays(5)));
            // After acceptance, the request's location becomes the employee's only dictionary
            // entry, and it is the default.
            Assert.True(Assert.Single(f.PZ.LokalePrZdalna.WgPracownik[f.Pracownik]).Domyslny);
        }

        [Fact]
        public void AnulowanieZaakceptowanego_DniAnulowane()
        {
            var f = new Firma();
            var w = Zaakceptowany(f);
            var anul = Obieg(f, new WFDefinition("APZ"));
            var ext = Extender(f, anul);
            // Choosing the accepted request marks it Anulowany and links it to the cancellation
            // workflow and the manager.
            f.W(() => ext.AnulowanieRejestracjaPracyZdalnej = w);
            Assert.Equal((StatusWniosku.Anulowany, anul, f.Kierownik), (w.StatusWniosku, w.AnulowanieWFWorkflow, w.AnulowanieKierownik));
            Firma.Akcje(anul, A.WalidacjaAnulowanieDoAkceptacji, A.AnulowanieDoAkceptacji, A.WalidacjaAnulowanieAkceptacja, A.AnulowanieAkceptacja);

            Assert.Equal(StatusWniosku.AnulowanieZaakceptowany, w.StatusWniosku);
            // Once the cancellation is accepted, every day of the request is cancelled and no
            // longer remote, in the request and in the calendar.
            Assert.All(f.PZ.DniPracyZdalnej.WgRejestracjaPracyZdalnej[w], d => Assert.True(d.Anulowany && !d.PracaZdalna));
            Assert.False(Zdalny(f, Firma.Poniedzialek));
        }

        [Fact]
        public void GenerujWniosekPZ_JedenNaObieg_OperatorZKontekstu_BezDefinicji()
        {
            var f = new Firma();
            var wf = Obieg(f);
            f.W(() => wf.GenerujWniosekPZ<RejestracjaPracyZdalnej>(f.Kontekst()));
            // A second call on the same workflow returns it without making another request.
            f.W(() => Assert.Same(wf, wf.GenerujWniosekPZ<RejestracjaPracyZdalnej>(f.Kontekst())));
            Assert.Single(f.PZ.RejPracyZdalnej);

            var rw = Obieg(f, f.DefRW);
            // The RW definition offers no request definition, so generation is refused.
            Assert.Equal("Brak definicji wniosku", Assert.Throws<Exception>(() => rw.GenerujWniosekPZ<RejestracjaPracyZdalnej>(f.Kontekst())).Message);

            var op = Obieg(f);
            f.Session.Login.WebUserInstance = null;
            f.Session.Login.IsWebUser = false;
            // With no web user, the request's employee is taken from the context.
            f.W(() => op.GenerujWniosekPZ<RejestracjaPracyZdalnej>(f.Kontekst(f.PracownikHR)));
            Assert.Same(f.PracownikHR, f.PZ.RejPracyZdalnej.WgWFWorkflow[op].Pracownik);
        }

        [Fact]
        public void InicjujLokalizacje_ZeSlownikaAlboZAdresu()
        {
            var f = new Firma();
            LokalPrZdalna wolny = null;
            f.W(() =>
            {
                // Two entries are made with the employee's home address: an unblocked default one
                // and a blocked non-default one.
                foreach (var blok in new[] { false, true })
                {
                    var l = new LokalPrZdalna(f.Pracownik);
                    f.PZ.LokalePrZdalna.AddRow(l);
                    l.Adres.Copy(f.Pracownik.Last.AdresZamieszkania);
                    (l.Zablokowany, l.Domyslny) = (blok, !blok);
                    wolny ??= l;
                }
            });
            var w = Wniosek(f, Obieg(f));
            // Only the unblocked default entry is copied into the request.
            Assert.Same(wolny, Assert.Single(f.PZ.RejLokalPrZdalne.WgRejestracjaPracyZdalnej[w]).LokalPrZdalna);

            var g = new Firma();
            var h = g.Pracownik.Last;
            // With an empty dictionary, the single default location is built from the employee's
            // addresses after they have been moved around. Every day points to it.
            g.W(() => { h.AdresDoKorespondencji.Copy(h.AdresZamieszkania); h.AdresZamieszkania.Copy(h.AdresZameldowania); });
            var v = Wniosek(g, Obieg(g));
            var lok = Assert.Single(g.PZ.RejLokalPrZdalne.WgRejestracjaPracyZdalnej[v]);
            Assert.True(lok.Domyslny && lok.Adres.Ulica == "Długa");
            Assert.All(g.PZ.DniPracyZdalnej.WgRejestracjaPracyZdalnej[v], d => Assert.Same(lok, d.RejLokalPrZdalna));
        }

        [Fact]
        public void Walidacje_OdrzucajaBrakiIZamknietyOkres()
        {
            var f = new Firma();
            var wf = Obieg(f);
            // The request gets a definition but no locations, days or statement, so each page's
            // validation fails.
            f.W(() => ((RejestracjaPracyZdalnej)wf.GenerujWniosekPZ<RejestracjaPracyZdalnej>(f.Kontekst()).WgWFWorkflowPZ()).DefPracaZdalna = f.DefPZ);
            Assert.Contains(Strings.Ver_BrakLokalizacji, Assert.Throws<VerifierException>(() => Firma.Akcje(wf, A.WalidacjaLokalizacjePage)).Message);
            Assert.Contains(Strings.Ver_BrakDniPracyZdalnej, Assert.Throws<VerifierException>(() => Firma.Akcje(wf, A.WalidacjaDniPage)).Message);
            Assert.Contains(Strings.Ver_BrakOswiadczenia, Assert.Throws<VerifierException>(() => Firma.Akcje(wf, A.WalidacjaOswiadczeniePage)).Message);

            var g = new Firma();
            // A week 91 days back falls in a closed period, and acceptance is refused with the
            // list of its dates.
            var w = Wniosek(g, Obieg(g), Zamkniety);
            Assert.Equal(Zamkniete(g, w), Assert.Throws<VerifierException>(() => Firma.Akcje(w.WFWorkflow, A.WalidacjaZaakceptuj)).Message);
            var cfg = g.Session.TimeTrackingCoreConfig();
            // With the lock counted from the next month and a lock day of 40, the same week can be
            // accepted.
            g.W(() => { cfg.RodzajBlokady = Soneta.Kadry.Config.Interpretacja.Następny_miesiąc; cfg.DzienBlokady = 40; });
            Firma.Akcje(w.WFWorkflow, A.WalidacjaZaakceptuj);

            // without the employee's confirmation: refused, unless the definition asks for none
            g.W(() => w.Oswiadczenie = false);
            Assert.Contains(Strings.Ver_BrakOswiadczenia, Assert.Throws<VerifierException>(() => Firma.Akcje(w.WFWorkflow, A.WalidacjaOswiadczeniePage)).Message);
            g.W(() => g.DefPZ.BrakPotwierdzeniaOswiadczenia = true);
            Firma.Akcje(w.WFWorkflow, A.WalidacjaOswiadczeniePage);
        }

        [Fact]
        public void UsunOdrzuc_UsuwaWniosekZDniamiILokalizacjami()
        {
            var f = new Firma();
            var w = Wniosek(f, Obieg(f));
            var wf = w.WFWorkflow;
            Firma.Akcje(wf, A.DoAkceptacji, A.Odrzuc);
            Assert.Equal(StatusWniosku.Odrzucony, w.StatusWniosku);
            // Deleting the rejected request also removes its days and locations. The workflow is
            // left with no request to act on.
            Firma.Akcje(wf, A.UsunOdrzuc);

            Assert.Empty(f.PZ.RejPracyZdalnej);
            Assert.Empty(f.PZ.DniPracyZdalnej);
            Assert.Empty(f.PZ.RejLokalPrZdalne);
            Assert.StartsWith("Brak wyboru wniosku.", Assert.Throws<Exception>(() => Firma.Akcje(wf, A.Zaakceptuj)).Message);

            // confirmed, then rejected: the days are no longer remote in the calendar
            var v = Wniosek(f, Obieg(f));
            Firma.Akcje(v.WFWorkflow, A.Potwierdz, A.Odrzuc);
            Assert.False(Zdalny(f, Firma.Poniedzialek));
        }

        [Fact]
        public void HRIPotwierdz_NowaLokalizacjaDomyslnaWSlowniku()
        {
            var f = new Firma();
            var w = Wniosek(f, Obieg(f));
            // Sending to HR gives DoDodatkowejAkceptacji, and HR acceptance then gives
            // Zaakceptowany.
            Firma.Akcje(w.WFWorkflow, A.AkcjaDoAkceptacjiHR);
            var hr = w.StatusWniosku;
            Firma.Akcje(w.WFWorkflow, A.AkcjaZaakceptujHR);
            Assert.Equal((StatusWniosku.DoDodatkowejAkceptacji, StatusWniosku.Zaakceptowany), (hr, w.StatusWniosku));
            var stary = Assert.Single(f.PZ.LokalePrZdalna.WgPracownik[f.Pracownik]);

            var v = Wniosek(f, Obieg(f), Firma.Poniedzialek.AddDays(7));
            f.W(() =>
            {
                // A new location with a different street is marked default on the second request.
                var nowy = new RejLokalPrZdalna(v);
                f.PZ.RejLokalPrZdalne.AddRow(nowy);
                nowy.Adres.Copy(stary.Adres);
                nowy.Adres.Ulica = "Krótka";
                nowy.Domyslny = true;
            });
            // Confirming moves the request to DoAkceptacji.
            Firma.Akcje(v.WFWorkflow, A.Potwierdz);

            Assert.Equal(StatusWniosku.DoAkceptacji, v.StatusWniosku);
            Firma.Akcje(v.WFWorkflow, A.Zaakceptuj);
            var lokale = f.PZ.LokalePrZdalna.WgPracownik[f.Pracownik];
            // After acceptance the dictionary holds both addresses, and the new one is the
            // default.
            Assert.Equal((2, "Krótka"), (lokale.Count(), lokale.Single(l => l.Domyslny).Adres.Ulica));
            Assert.True(Zdalny(f, Firma.Poniedzialek.AddDays(7)));
        }

        [Fact]
        public void IsEnablePZ_TaskUsersPZ_NiewidoczneDni()
        {
            var f = new Firma();
            var w = Wniosek(f, Obieg(f));
            var task = new Db.Task(w.WFWorkflow);
            f.W(() =>
            {
                Db.BusinessModule.GetInstance(f.Session).Tasks.AddRow(task);
                // The employee operator assigns the task to the employee, and the manager operator
                // to the manager.
                OperatorWorkflow.Pracownik.IsEnablePZ(task);
                var p = task.TaskUser;
                OperatorWorkflow.Kierownik.IsEnablePZ(task);
                Assert.Equal(new ITaskUser[] { f.Pracownik, f.Kierownik }, new[] { p, task.TaskUser });
                // The questionnaire operator assigns the task to the role whose GUID string is set
                // on the definition.
                f.DefPZ.Rola = Guid.NewGuid().ToString();
                OperatorWorkflow.Kwestionariusz.IsEnablePZ(task);
                Assert.Equal((Db.OperatorRoleType.Role, new Guid(f.DefPZ.Rola)), (task.OperatorRoleType, task.RoleGuid));
            });
            // Only the manager is returned as the workflow's task user.
            Assert.Equal(new ITaskUser[] { f.Kierownik }, w.WFWorkflow.GetTaskUsersPZ());
            // NiewidoczneDni reads true by default and false once the definition's
            // NiewidoczneDniPracyZdalnej is set.
            Assert.True(w.WFWorkflow.NiewidoczneDni());
            f.W(() => f.DefPZ.NiewidoczneDniPracyZdalnej = true);
            Assert.False(w.WFWorkflow.NiewidoczneDni());
        }

        [Fact]
        public void Lista_Wybor_ZamknietyOkres_Odrzucenie_HR()
        {
            var f = new Firma();
            var w = Zaakceptowany(f);
            var stary = Zaakceptowany(f, Zamkniety);
            Firma.Akcje(Wniosek(f, Obieg(f), Firma.Poniedzialek.AddDays(14)).WFWorkflow, A.DoAkceptacji);
            var anul = Obieg(f, new WFDefinition("APZ"));
            var ext = Extender(f, anul);
            // Only w is offered: neither the closed-period request nor the one awaiting acceptance
            // appears in the list.
            Assert.Equal(new object[] { w }, ext.GetListAnulowanieRejestracjaPracyZdalnej().Cast<object>());

            f.W(() => ext.AnulowanieRejestracjaPracyZdalnej = w);
            f.W(() => ext.AnulowanieRejestracjaPracyZdalnej = stary);
            // Picking stary releases w back to Zaakceptowany and cancels stary.
            Assert.Equal((StatusWniosku.Zaakceptowany, (WFWorkflow)null, StatusWniosku.Anulowany), (w.StatusWniosku, w.AnulowanieWFWorkflow, stary.StatusWniosku));
            // Sending the cancellation of the closed-period request is refused with its dates.
            Assert.Equal(Zamkniete(f, stary), Assert.Throws<VerifierException>(() => Firma.Akcje(anul, A.WalidacjaAnulowanieDoAkceptacji)).Message);

            f.W(() => ext.AnulowanieRejestracjaPracyZdalnej = w);
            // The cancellation of w is sent and rejected, so w returns to Zaakceptowany.
            Firma.Akcje(anul, A.AnulowanieDoAkceptacji, A.AnulujOdrzuc);
            Assert.Equal(StatusWniosku.Zaakceptowany, w.StatusWniosku);
            // Sending to HR gives DoDodatkowejAkceptacjiAnulowanie. HR acceptance cancels w and
            // clears the Monday's remote flag.
            Firma.Akcje(anul, A.AkcjaAnulowanieDoAkceptacjiHR);
            var hr = w.StatusWniosku;
            Firma.Akcje(anul, A.AkcjaAnulujAkceptacjaHR);
            Assert.Equal((StatusWniosku.DoDodatkowejAkceptacjiAnulowanie, StatusWniosku.AnulowanieZaakceptowany, false), (hr, w.StatusWniosku, Zdalny(f, Firma.Poniedzialek)));
        }
    }
}
