/*
 * Exercises the remote-work add-on's model rules and views against a company built in memory by
 * Firma. It covers work-from-home periods, the location dictionary and a request's own locations,
 * the presence flag of a remote day, and the lists on the employee card, on a request and on the
 * portal. The helpers Wfh, Lokal and Dzien add rows to the PZ tables. Ext creates the worker the
 * add-on registers for an object, inside a context holding that object. Lista opens a view and
 * returns its rows in order, so they can be compared with an expected array. Most tests write
 * inside a transaction opened with Logout(true) and commit it before reading anything back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using dorbenor.timetracking.Enums;
using dorbenor.timetracking.General;
using dorbenor.timetracking.pracazdalna.Model;
using dorbenor.timetracking.pracazdalna.UI;
using dorbenor.timetracking.pracazdalna.UI.Workers;
using Soneta.Business;
using Soneta.Core;
using Soneta.Kadry;
using Soneta.Kalend;
using Soneta.Types;
using Xunit;

namespace dorbenor.timetracking.pracazdalna.Tests
{
    // Work from home, the location dictionary, presence on a remote day and the lists.
    public class ListyILokalizacjeTests
    {
        /// <summary>
        /// Every date below is an offset from this Monday, so the weekday of D+n is fixed: D+5 and
        /// D+6 are a weekend.
        /// </summary>
        private static readonly Date D = Firma.Poniedzialek;

        // The worker/extender the add-on registers for the object, made with its [Context] filled, as enova365 does.
        private static T Ext<T>(Firma f, object obiekt, params object[] inne)
        {
            // Checks that the type is among the workers the add-on assembly registers for the
            // object's type. Without this check, a missing registration would go unnoticed and
            // CreateWorker would still build the worker.
            Assert.Contains(typeof(T), Host.FindWorkers(typeof(WorkFromHome).Assembly, obiekt.GetType()));
            // The context holds the object first, followed by any extra objects such as an
            // ActualDate that the worker reads.
            return (T)Host.CreateWorker(typeof(T), f.Kontekst(new[] { obiekt }.Concat(inne).ToArray()));
        }

        /// <summary>
        /// Without a context, the plain company context is used. The rows are cast to object so
        /// Assert.Equal can compare them with an object array, element by element and in order.
        /// </summary>
        private static List<object> Lista(Firma f, ViewInfo vi, Context cx = null) => Host.OpenView(vi, cx ?? f.Kontekst()).Cast<object>().ToList();

        private static WorkFromHome Wfh(Firma f, Pracownik p)
        {
            var w = new WorkFromHome(p);
            // Each row is added to its table before any of its fields is set, and every helper
            // here keeps that order.
            f.PZ.WorksFromHome.AddRow(w);
            return w;
        }

        private static RejLokalPrZdalna Lokal(Firma f, RejestracjaPracyZdalnej wniosek, string nrDomu = null)
        {
            var l = new RejLokalPrZdalna(wniosek);
            f.PZ.RejLokalPrZdalne.AddRow(l);
            // With a null house number the address is left empty, which is how a request location
            // with no address yet is made.
            if (nrDomu != null)
                Adres(l.Adres, nrDomu, "PL", Wojewodztwa.Mazowieckie);
            return l;
        }

        private static void Adres(Adres a, string nrDomu, string kraj, Wojewodztwa woj)
        {
            a.Ulica = "Krótka"; a.NrDomu = nrDomu; a.KodPocztowyS = "00-002"; a.Miejscowosc = "Warszawa";
            a.Poczta = "Warszawa"; a.KodKraju = kraj; a.Wojewodztwo = woj;
        }

        private static DzienPracyZdalnej Dzien(Firma f, RejestracjaPracyZdalnej wniosek, Date data, RejLokalPrZdalna lokal = null)
        {
            var d = new DzienPracyZdalnej(wniosek);
            f.PZ.DniPracyZdalnej.AddRow(d);
            d.Data = data;
            // If no location is passed, a new one with house number "9" is made on the same
            // request for each day.
            d.RejLokalPrZdalna = lokal ?? Lokal(f, wniosek, "9");
            return d;
        }

        [Fact]
        public void WorkFromHome_OkresyDopasowaneDoSasiednich_OkresWDniu_Listy()
        {
            var f = new Firma();
            // Only some bounds are set below, and the model fills in the missing ones from the
            // neighbouring periods of the same employee.
            WorkFromHome a, b, c, e, g, h, i;
            TypWorkFromHome typ;
            using (var t = f.Session.Logout(true))
            {
                typ = new TypWorkFromHome();
                f.PZ.TypyWorkFromHome.AddRow(typ);
                typ.Nazwa = "Opieka nad dzieckiem";
                a = Wfh(f, f.Pracownik); a.DataOd = D; a.DataDo = D.AddDays(9);
                b = Wfh(f, f.Pracownik); b.DataDo = D.AddDays(20);     // from the day after a
                c = Wfh(f, f.Pracownik); c.DataOd = D.AddDays(40);     // open-ended
                e = Wfh(f, f.Pracownik); e.DataOd = D.AddDays(30);     // to the day before c
                g = Wfh(f, f.Pracownik); g.DataDo = D.AddDays(-10);    // no period before: open start
                h = Wfh(f, f.Pracownik); h.DataDo = D.AddDays(23);     // from the day after b, the latest before it
                i = Wfh(f, f.Pracownik); i.DataOd = D.AddDays(26);     // to the day before e, the nearest after it
                i.MiejsceWFH = null;
                // This period belongs to the manager, so it must not affect the employee's periods
                // and must not appear in the employee's list.
                Wfh(f, f.Kierownik).DataOd = D;
                t.Commit();
            }
            // a ends at D+9, so b, given only an end, starts at D+10. c gets Date.MaxValue as its
            // end. e ends at D+39, the day before c. g starts at Date.MinValue because nothing
            // precedes it. h starts at D+21, after b ends. i ends at D+29, before e. A MiejsceWFH
            // set to null reads back as an empty string.
            Assert.Equal((D.AddDays(10), D.AddDays(20)), (b.DataOd, b.DataDo));
            Assert.Equal((D.AddDays(40), Date.MaxValue), (c.DataOd, c.DataDo));
            Assert.Equal((D.AddDays(30), D.AddDays(39)), (e.DataOd, e.DataDo));
            Assert.Equal((Date.MinValue, D.AddDays(-10)), (g.DataOd, g.DataDo));
            Assert.Equal((D.AddDays(21), D.AddDays(23)), (h.DataOd, h.DataDo));
            Assert.Equal((D.AddDays(26), D.AddDays(29), ""), (i.DataOd, i.DataDo, i.MiejsceWFH));

            // D+12 lies inside b (D+10..D+20). D+25 lies between h, ending at D+23, and i,
            // starting at D+26, so no period covers it.
            Assert.Same(b, Ext<WorkFromHomeWorkers>(f, f.Pracownik, new ActualDate(D.AddDays(12))).WorkFromHome);
            Assert.Null(Ext<WorkFromHomeWorkers>(f, f.Pracownik, new ActualDate(D.AddDays(25))).WorkFromHome);

            // The expected order is the order of creation, not the order of dates, and the
            // manager's period is left out.
            Assert.Equal(new object[] { a, b, c, e, g, h, i }, Lista(f, Ext<WorkFromHomeViewExtender>(f, f.Pracownik.Last).View()));
            Assert.Equal(new object[] { typ }, Lista(f, Ext<TypWorkFromHomeExtender>(f, f.PZ.TypyWorkFromHome).RodzajeView()));
        }

        [Fact]
        public void OkresyNachodzace_Odrzucone_ProcentW0Do100()
        {
            var f = new Firma();
            using var t = f.Session.Logout(true);
            var a = Wfh(f, f.Pracownik); a.DataOd = D; a.DataDo = D.AddDays(9);
            var b = Wfh(f, f.Pracownik); b.DataOd = D.AddDays(20);
            const string nachodza = "Okresy work from home nie mogą na siebie nachodzić!";
            // A new period starting at D+5 falls inside a (D..D+9). Moving a's end to D+25 would
            // cover b, which starts at D+20. Both are refused with the same message.
            Assert.Equal(nachodza, Assert.Throws<Exception>(() => Wfh(f, f.Pracownik).DataOd = D.AddDays(5)).Message);
            Assert.Equal(nachodza, Assert.Throws<Exception>(() => a.DataDo = D.AddDays(25)).Message);

            // The share is clamped to 0..100 %, and the office share is its complement. 1.5
            // becomes 100 % with 0 % office, -0.2 becomes 0 %, and 0.3 leaves 0.7 for the office.
            a.ProcentWFH = new Percent(1.5m);
            Assert.Equal(Percent.Hundred, a.ProcentWFH);
            Assert.Equal(Percent.Zero, a.ProcentWFHOffice);
            a.ProcentWFH = new Percent(-0.2m);
            Assert.Equal(Percent.Zero, a.ProcentWFH);
            a.ProcentWFH = new Percent(0.3m);
            Assert.Equal(new Percent(0.7m), a.ProcentWFHOffice);
        }

        [Fact]
        public void Lokalizacje_JednaDomyslna_ZablokowanaNieDomyslna_AdresReadOnly_Lista()
        {
            var f = new Firma();
            var wniosek = f.NowyWniosek();
            using var t = f.Session.Logout(true);
            // Marking l2 as default clears the flag on l1, the same employee's other entry. The
            // manager's lk keeps its flag because it belongs to someone else.
            var l1 = new LokalPrZdalna(f.Pracownik); f.PZ.LokalePrZdalna.AddRow(l1); l1.Domyslny = true;
            var lk = new LokalPrZdalna(f.Kierownik); f.PZ.LokalePrZdalna.AddRow(lk); lk.Domyslny = true;
            var l2 = new LokalPrZdalna(f.Pracownik); f.PZ.LokalePrZdalna.AddRow(l2); l2.Domyslny = true;
            Assert.False(l1.Domyslny);
            Assert.True(l2.Domyslny && lk.Domyslny);
            // Only the employee's own dictionary entries are listed, and the manager's lk is not
            // among them.
            Assert.Equal(new object[] { l1, l2 }, Lista(f, Ext<LokalPrZdalnaViewExtender>(f, f.Pracownik.Last).View()));

            var r1 = Lokal(f, wniosek);
            // An empty address on a request being edited can still be changed.
            Assert.False(r1.AdresReadOnly);                         // empty address on a request being edited
            var r2 = Lokal(f, wniosek, "2");
            // The single-default rule holds among a request's locations too: r2 taking the flag
            // clears it on r1.
            r1.Domyslny = true; r2.Domyslny = true;
            Assert.False(r1.Domyslny);
            // Blocking and default exclude each other. Blocking r2 drops its default flag, and
            // making it default again unblocks it.
            r2.Zablokowany = true;
            Assert.False(r2.Domyslny);
            r2.Domyslny = true;
            Assert.False(r2.Zablokowany);

            Adres(r1.Adres, "1", "PL", Wojewodztwa.Mazowieckie);
            Assert.False(r1.AdresReadOnly);
            // Attaching a remote day to r1 locks r1's address, while r2, which has no day, stays
            // editable until the request's status leaves editing.
            Dzien(f, wniosek, D, r1);
            Assert.True(r1.AdresReadOnly);                          // a remote day is held at this address
            Assert.False(r2.AdresReadOnly);
            wniosek.StatusWniosku = StatusWniosku.Zatwierdzony;
            Assert.True(r2.AdresReadOnly);                          // the request is no longer being edited
        }

        [Theory]
        [InlineData("1", "PL", Wojewodztwa.Mazowieckie, true)]
        [InlineData("", "PL", Wojewodztwa.Mazowieckie, false)]
        [InlineData("1", "PL", Wojewodztwa.Brak, false)]
        [InlineData("1", "DE", Wojewodztwa.Brak, true)]
        public void ZapisLokalizacji_NiepelnyAdresOdrzucony(string nrDomu, string kraj, Wojewodztwa woj, bool zapisany)
        {
            var f = new Firma();
            var wniosek = f.NowyWniosek();
            var l = Lokal(f, wniosek);
            Adres(l.Adres, nrDomu, kraj, woj);
            // Record.Exception returns null when the save succeeds, so a successful save compares
            // as a null message.
            var blad = Xunit.Record.Exception(() => Host.Save(l, f.Kontekst(l)));
            Assert.Equal(zapisany ? null : Strings.Ver_AdresLokalu, blad?.Message);
        }

        [Fact]
        public void Obecnosc_DzienPrzepracowany_NieobecnoscCalodzienna()
        {
            var f = new Firma();
            var wniosek = f.NowyWniosek();
            var kalend = KalendModule.GetInstance(f.Session);
            // Four consecutive remote days, each with an 8-hour normal-time zone in the calendar.
            // Days 1 to 3 then each get one extra entry.
            var dni = new List<DzienPracyZdalnej>();
            using (var t = f.Session.Logout(true))
            {
                for (int i = 0; i < 4; i++)
                {
                    dni.Add(Dzien(f, wniosek, D.AddDays(i)));
                    var dp = new DzienPracy(f.Pracownik, D.AddDays(i));
                    kalend.DniPracy.AddRow(dp);
                    dp.Strefy.Add(new StrefaPracy(DefinicjaStrefy.PracaWNormie, new Time(8, 0)));
                    if (i == 3)
                        dp.Strefy.Add(new StrefaPracy(new DefinicjaStrefy("WP"), new Time(8, 0)));
                    if (i == 1 || i == 2)
                    {
                        var n = new Nieobecnosc(f.Pracownik, new DefinicjaNieobecnosci("N", i == 1 ? TypOkresuNieobecności.Całodzienna
                            : TypOkresuNieobecności.Godzinowa), new FromTo(D.AddDays(i), D.AddDays(i)));
                        kalend.Nieobecnosci.AddRow(n);
                        // The same 2-hour duration is set on both absences. For the whole-day
                        // absence on day 1 it still ends presence, while the hourly absence on day
                        // 2 leaves presence standing.
                        n.Czas = new Time(2, 0);
                    }
                }
                t.Commit();
            }
            // Presence is read through the worker the add-on registers for each remote day.
            var obecnosc = dni.Select(d => Ext<DzienPracyZdalnejWorker>(f, d).Obecnosc).ToArray();
            // worked; whole-day absence; an hours' absence only; as much time out as within the norm
            Assert.Equal(new[] { true, false, true, false }, obecnosc);
        }

        [Fact]
        public void Listy_KartaPracownika_WniosekIPortal()
        {
            var f = new Firma();
            var w = f.NowyWniosek();
            var w2 = f.NowyWniosek();
            // wk is the manager's own request, created through the command so that it starts from
            // the given remote-work definition.
            var wk = (RejestracjaPracyZdalnej)f.Uruchom("Dodaj rejestracje pracy zdalnej", f.Kierownik.Last,
                p => ((dorbenor.timetracking.pracazdalna.Workers.DodajWniosekWorkerParams)p).DefPracaZdalna = f.DefPZ);
            RejLokalPrZdalna r1, r2;
            DzienPracyZdalnej d1, d2, d3, dk;
            WorkFromAbroad wfa;
            using (var t = f.Session.Logout(true))
            {
                r1 = Lokal(f, w, "1");
                // r2 is blocked, so the request's location list shows only r1.
                r2 = Lokal(f, w, "2"); r2.Zablokowany = true;
                // d3 belongs to the second request, so it gets its own fresh location.
                d1 = Dzien(f, w, D, r1); d2 = Dzien(f, w, D.AddDays(1), r1); d3 = Dzien(f, w2, D.AddDays(2));
                dk = Dzien(f, wk, D);
                w.StatusWniosku = StatusWniosku.Zatwierdzony;
                w2.StatusWniosku = wk.StatusWniosku = StatusWniosku.DoAkceptacji;
                // The manager's post is moved to a department whose manager is the HR employee.
                var kadry = new Wydzial { Nazwa = "Kadry", Kierownik = f.PracownikHR };
                KadryModule.GetInstance(f.Session).Wydzialy.AddRow(kadry);
                f.Kierownik.Last.Etat.Wydzial = kadry;
                // d2 is cancelled. It is still listed on its request, but not among the web user's
                // own days.
                d2.Anulowany = true;
                wfa = new WorkFromAbroad(f.WFA, f.Pracownik, true);
                f.PZ.WorksFromAbroad.AddRow(wfa);
                // The manager's work-from-abroad row must stay off the employee's card.
                f.PZ.WorksFromAbroad.AddRow(new WorkFromAbroad(f.WFA, f.Kierownik, true));
                t.Commit();
            }
            // the employee card
            Assert.Equal(new object[] { w, w2 }, Lista(f, Ext<RejestracjaPracyZdalnejViewExtender>(f, f.Pracownik.Last).View()));
            Assert.Equal(new object[] { wfa }, Lista(f, Ext<WorkFromAbroadViewExtender>(f, f.Pracownik.Last).View()));
            // the request
            var ext = Ext<RejestracjaPracyZdalnejExtender>(f, w);
            // The request's own view lists all of the employee's requests, w and w2, and not only
            // the request it was opened for.
            Assert.Equal(new object[] { w, w2 }, Lista(f, ext.View()));
            Assert.Equal(new object[] { r1 }, Lista(f, ext.LokalPrZdalna()));
            Assert.Equal(new object[] { d1, d2 }, Lista(f, ext.DniPracyZdalnej()));

            // the portal: all, by period, by period and employee
            var cx = f.Kontekst();
            var pars = new WnioskiParams(cx);
            cx.Set(pars);
            // With no period or employee set, every remote day is returned: d1, d2, d3 and dk.
            Assert.Equal(4, Lista(f, new StandardViewInfo<DzienPracyZdalnej>(), cx).Count);
            pars.Okres = new FromTo(D, D);
            // Only days dated D remain: dk and d1. d2 falls on D+1 and d3 on D+2.
            Assert.Equal(new object[] { dk, d1 }, Lista(f, new StandardViewInfo<DzienPracyZdalnej>(), cx));
            pars.Pracownik = f.Pracownik;
            Assert.Equal(new object[] { d1 }, Lista(f, new StandardViewInfo<DzienPracyZdalnej>(), cx));

            // the web user's own: days of accepted requests, not cancelled; the manager's: the subordinates' rows
            f.Session.Login.WebUserInstance = new WebUser(f.Pracownik);
            // Only d1 remains: d2 is cancelled, and d3 belongs to w2, which is still awaiting
            // acceptance.
            Assert.Equal(new object[] { d1 }, Lista(f, new PracownikNetViewInfo<DzienPracyZdalnej>()));
            f.Session.Login.WebUserInstance = new WebUser(f.Kierownik);
            // The manager sees the subordinate's requests w and w2, not his own wk.
            Assert.Equal(new object[] { w, w2 }, Lista(f, new KierownikNetViewInfo<RejestracjaPracyZdalnej>()));
            // Of the subordinate's days, only d3 comes back: it belongs to w2, which awaits
            // acceptance.
            Assert.Equal(new object[] { d3 }, Lista(f, new KierownikNetViewInfo<DzienPracyZdalnej>()));
        }
    }
}
