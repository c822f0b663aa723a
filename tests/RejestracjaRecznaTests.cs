using System;
using System.Linq;
using dorbenor.kalendext.Model;
using dorbenor.timetracking.Core;
using dorbenor.timetracking.Enums;
using dorbenor.timetracking.pracazdalna.Model;
using dorbenor.timetracking.pracazdalna.Workers;
using Soneta.Business;
using Soneta.Business.LookupInfo;
using Soneta.Kalend;
using Soneta.Types;
using Xunit;

namespace dorbenor.timetracking.pracazdalna.Tests
{
    /// <summary>
    /// Remote-work requests entered by hand through the actions: locations, days, saving and
    /// limits.
    /// </summary>
    public class RejestracjaRecznaTests
    {
        [Fact]
        public void DodajRejestracje_TworzyWniosekNaDefinicjiRPZ()
        {
            var f = new Firma();
            var wniosek = f.NowyWniosek();

            Assert.Same(f.RPZ, wniosek.Definicja);
            Assert.Same(f.DefPZ, wniosek.DefPracaZdalna);
            Assert.Equal(StatusWniosku.Nowy, wniosek.StatusWniosku);
            Assert.Same(f.Kierownik, wniosek.Kierownik);
            // A number is given to the request as soon as it is created.
            Assert.False(string.IsNullOrEmpty(wniosek.Numer.NumerPelny));
            Assert.Equal("Oświadczam, że mam warunki do pracy zdalnej.", wniosek.TrescOswiadczeniaPracyZdalnej.ToString().Trim());
            Assert.Contains(wniosek, f.PZ.RejPracyZdalnej.WgPracownik[f.Pracownik].ToList());

            var zablokowana = new DefPracaZdalna(f.RPZ);
            // A blocked definition is offered neither on the request nor in the action's
            // parameters.
            f.W(() => { TimeTrackingCoreModule.GetInstance(f.Session).DefPracyZdalnej.AddRow(zablokowana); zablokowana.Zablokowana = true; });
            Assert.Equal(new[] { f.DefPZ }, ((EnumerableItem)wniosek.GetListDefPracaZdalna()).Items.Cast<DefPracaZdalna>());
            Assert.Equal(new[] { f.DefPZ }, ((EnumerableItem)new DodajWniosekWorkerParams(f.Kontekst()).GetListDefPracaZdalna()).Items.Cast<DefPracaZdalna>());
        }

        // A location in the employee's dictionary, the way the operator keeps it.
        private static LokalPrZdalna Lokal(Firma f, string ulica, bool domyslny = true, bool zablokowany = false)
        {
            using var t = f.Session.Logout(true);
            var lokal = new LokalPrZdalna(f.Pracownik);
            f.PZ.LokalePrZdalna.AddRow(lokal);
            // The street is replaced after the home address is copied, so each location can be
            // told apart by street.
            lokal.Adres.Copy(f.Pracownik.Last.AdresZamieszkania);
            lokal.Adres.Ulica = ulica;
            lokal.Domyslny = domyslny;
            lokal.Zablokowany = zablokowany;
            t.Commit();
            return lokal;
        }

        // A hand-made request with a location and the days of the period.
        private static RejestracjaPracyZdalnej Wniosek(Firma f, FromTo okres)
        {
            var w = f.NowyWniosek();
            f.Uruchom("Dodaj lokalizacje do pracy zdalnej", w, p => ((DodajLokalizacjeWorkerParams)p).LokalPrZdalna = Lokal(f, "Krótka"));
            DodajDni(f, w, okres);
            return w;
        }

        private static void DodajDni(Firma f, RejestracjaPracyZdalnej w, FromTo okres) =>
            f.Uruchom("Dodaj dni do pracy zdalnej", w, p =>
            {
                var pp = (DodajDniPracyZdalnejWorkerParams)p;
                pp.Okres = okres;
                // The first of the request's locations is taken, which is the one just added by
                // Wniosek.
                pp.RejLokalPrZdalna = ((EnumerableItem)pp.GetListRejLokalPrZdalna()).Items.Cast<RejLokalPrZdalna>().First();
            });

        private static Date[] Dni(Firma f, RejestracjaPracyZdalnej w) =>
            f.PZ.DniPracyZdalnej.WgRejestracjaPracyZdalnej[w].Select(d => d.Data).OrderBy(d => d).ToArray();

        private static Date[] Robocze(Date od, params int[] dni) => dni.Select(d => od.AddDays(d)).ToArray();

        private static readonly Date Pn = Firma.Poniedzialek;
        /// <summary>
        /// Seven days, of which only offsets 0 to 4 have working time.
        /// </summary>
        private static readonly FromTo Tydzien = new FromTo(Pn, Pn.AddDays(6));

        [Fact]
        public void DodajLokalizacje_KopiujeAdresIFlagiZeSlownika()
        {
            var f = new Firma();
            var w = f.NowyWniosek();
            // A blocked, non-default entry that must not be offered, so Single below picks
            // "Krótka".
            Lokal(f, "Zablokowana", false, true);
            var lokal = Lokal(f, "Krótka");

            f.Uruchom("Dodaj lokalizacje do pracy zdalnej", w, p =>
            {
                var pp = (DodajLokalizacjeWorkerParams)p;
                pp.LokalPrZdalna = ((EnumerableItem)pp.GetListLokalPrZdalna()).Items.Cast<LokalPrZdalna>().Single();
            });

            var rej = Assert.Single(f.PZ.RejLokalPrZdalne.WgRejestracjaPracyZdalnej[w]);
            Assert.Equal("Krótka", rej.Adres.Ulica);
            Assert.Equal(lokal.Adres.KodPocztowyS, rej.Adres.KodPocztowyS);
            Assert.Equal(lokal.Adres.Wojewodztwo, rej.Adres.Wojewodztwo);
            // The default and blocked flags are copied from the dictionary entry, not just the
            // address.
            Assert.True(rej.Domyslny);
            Assert.False(rej.Zablokowany);

            // no location picked: the action is refused and adds nothing
            Assert.Contains("LokalPrZdalna", Assert.ThrowsAny<Exception>(() => f.Uruchom("Dodaj lokalizacje do pracy zdalnej", w)).Message);
            Assert.Single(f.PZ.RejLokalPrZdalne.WgRejestracjaPracyZdalnej[w]);
        }

        [Fact]
        public void DodajDni_TylkoDniPracyZWybranaLokalizacja()
        {
            var f = new Firma();
            var w = Wniosek(f, Tydzien);

            // The seven-day period yields five days, because only days with working time are
            // added.
            Assert.Equal(Robocze(Pn, 0, 1, 2, 3, 4), Dni(f, w));
            var lokal = f.PZ.RejLokalPrZdalne.WgRejestracjaPracyZdalnej[w].Single();
            Assert.All(f.PZ.DniPracyZdalnej.WgRejestracjaPracyZdalnej[w], d => Assert.Same(lokal, d.RejLokalPrZdalna));
        }

        [Fact]
        public void DodajDni_DzienInnegoWnioskuIWolnyZKalendarzaPominieteDniWolneGdyDefinicjaPozwala()
        {
            var f = new Firma();
            var inny = Wniosek(f, new FromTo(Pn.AddDays(2), Pn.AddDays(2)));
            // Once saved, the other request holds Pn+2.
            Host.Save(inny, f.Kontekst(inny));
            f.W(() => KalendModule.GetInstance(f.Session).DniPlanu.AddRow(new DzienPlanu(f.Pracownik, Pn.AddDays(3), DefinicjaDnia.Wolny, Time.Zero)));

            var w = Wniosek(f, Tydzien);
            // Pn+2 belongs to the other request and Pn+3 is a free day in the calendar, so only 0,
            // 1 and 4 remain.
            Assert.Equal(Robocze(Pn, 0, 1, 4), Dni(f, w));

            using (var t = f.Session.Logout(true)) { f.DefPZ.CzyWDniWolne = true; t.Commit(); }
            var zWolnymi = Wniosek(f, new FromTo(Pn.AddDays(7), Pn.AddDays(13)));
            // With free days allowed by the definition, the whole seven-day period is added.
            Assert.Equal(Robocze(Pn, 7, 8, 9, 10, 11, 12, 13), Dni(f, zWolnymi));
        }

        [Fact]
        public void UsunDni_UsuwaWybraneDni()
        {
            var f = new Firma();
            var w = Wniosek(f, Tydzien);
            var dni = f.PZ.DniPracyZdalnej.WgRejestracjaPracyZdalnej[w].ToList();

            f.Uruchom("Usun dni do pracy zdalnej", w, p => ((UsunDniPracyZdalnejWorkerParams)p).DniPracyZdalnej = new[] { dni[1], dni[3] });

            // Removing the second and fourth days leaves offsets 0, 2 and 4.
            Assert.Equal(Robocze(Pn, 0, 2, 4), Dni(f, w));
        }

        [Fact]
        public void Zapis_AkceptujeIOznaczaDniWKalendarzu()
        {
            var f = new Firma();
            var w = Wniosek(f, Tydzien);
            var kalend = KalendModule.GetInstance(f.Session);
            // Only Pn already has a work day, so the other four must be created on save.
            using (var t = f.Session.Logout(true)) { kalend.DniPracy.AddRow(new DzienPracy(f.Pracownik, Pn)); t.Commit(); }

            Host.Save(w, f.Kontekst(w));

            Assert.Same(f.DefRW, w.WFWorkflow.WorkflowDefinition);
            Assert.True(w.WFWorkflow.IsClosed);
            Assert.Equal(StatusWniosku.Zaakceptowany, w.StatusWniosku);
            Assert.Equal(Date.Today, w.DataAkceptacji);
            // The actual period spans the days added (Pn to Pn+4), not the week that was asked
            // for.
            Assert.Equal(new FromTo(Pn, Pn.AddDays(4)), w.OkresRzeczywisty);
            var dniPracy = kalend.DniPracy.WgPracownik[f.Pracownik].ToList();
            Assert.Equal(Robocze(Pn, 0, 1, 2, 3, 4), dniPracy.Select(d => d.Data).OrderBy(d => d).ToArray());
            Assert.All(dniPracy, d => Assert.True(KalendExtModule.GetInstance(f.Session).DniPracyExt.WgHost[d].PracaZdalna));
            // A created work day gets 8 hours of work.
            Assert.Equal(new Time(8, 0), dniPracy.Single(d => d.Data == Pn.AddDays(1)).Praca.Time);
        }

        [Fact]
        public void Zapis_BezDniLubPonadLimitTygodniowy_Odrzucony()
        {
            var f = new Firma();
            // Pn+5 to Pn+6 has no working time, so the request has no days.
            var bezDni = Wniosek(f, new FromTo(Pn.AddDays(5), Pn.AddDays(6)));
            var e = Assert.ThrowsAny<Exception>(() => Host.Save(bezDni, f.Kontekst(bezDni)));
            Assert.Contains(Strings.Ver_BrakDniPracyZdalnej, e.Message);
            Assert.Equal(StatusWniosku.Nowy, bezDni.StatusWniosku);
            // A rejected save starts no workflow and leaves the status unchanged.
            Assert.Null(bezDni.WFWorkflow);

            f = new Firma();
            using (var t = f.Session.Logout(true)) { f.DefPZ.LimitDniTydzien = 3; t.Commit(); }
            var ponadLimit = Wniosek(f, Tydzien);
            e = Assert.ThrowsAny<Exception>(() => Host.Save(ponadLimit, f.Kontekst(ponadLimit)));
            // The request's 5 days exceed the weekly limit of 3.
            Assert.Contains(string.Format(Strings.Ver_LimitDniTydzien, Tydzien, f.DefPZ.Nazwa), e.Message);
            Assert.Equal(StatusWniosku.Nowy, ponadLimit.StatusWniosku);

            // the days of a cancelled request leave the weekly limit
            f = new Firma();
            var anulowany = Wniosek(f, Tydzien);
            Host.Save(anulowany, f.Kontekst(anulowany));
            anulowany.AkcjaAnulujAkceptacja();
            // Over the same week again: had the cancelled request's 5 days still counted, these 5
            // would be refused, as overlapping days are skipped and the limit is exceeded.
            var nowy = Wniosek(f, Tydzien);
            Host.Save(nowy, f.Kontekst(nowy));
            Assert.Equal(StatusWniosku.Zaakceptowany, nowy.StatusWniosku);
        }
    }
}
