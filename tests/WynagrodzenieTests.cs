/*
 * Checks how WynagrodzenieRejPracyZdalnej.WyliczRejPracyZdalnej adds accepted remote-work days to
 * a payroll component for one month. Each test builds a Firma with Firma_ and files remote-work
 * requests through Wniosek, which runs the add-request worker. It then records calendar work days
 * with their zones and calls Licz. Licz passes a pre-filled WypSkladnik by ref and reads back the
 * days and the base. Because the component starts with non-zero values, the tests show that the
 * computation adds to what it already holds. The helpers make their changes inside Logout(true)
 * transactions that they commit.
 */
using dorbenor.timetracking.Core;
using dorbenor.timetracking.Enums;
using dorbenor.timetracking.pracazdalna.Model;
using dorbenor.timetracking.pracazdalna.Place;
using dorbenor.timetracking.pracazdalna.Workers;
using Soneta.Kadry;
using Soneta.Kalend;
using Soneta.Place;
using Soneta.Types;
using Xunit;

namespace dorbenor.timetracking.pracazdalna.Tests
{
    // The payroll allowance of remote days; the employee works half time, the allowance's base is 100 (50 a day).
    public class WynagrodzenieTests
    {
        /// <summary>
        /// All dates are offsets from this day; the second test expects Pn + 35 to fall outside
        /// Pn's month.
        /// </summary>
        private static readonly Date Pn = Firma.Poniedzialek;

        [Fact]
        public void TrzyDniMiesiaca_DodajaDniIPodstawe()
        {
            var f = Firma_();
            var zKierownikiem = Def(f, RodzajAkceptacji.PracownikZAkceptacjaKierownika, true);
            Wniosek(f, f.DefPZ, StatusWniosku.Zaakceptowany, Pn, Pn + 2);
            Wniosek(f, zKierownikiem, StatusWniosku.Zaakceptowany, Pn + 1);
            DzienPracy(f, Pn, null, Strefa("PN", 8));
            DzienPracy(f, Pn + 1, null, Strefa("PN", 6), Strefa("WP", 2));
            // Pn + 2 has no DzienPracy row: the plan's working day counts as the others do.

            var s = Licz(f, Pn, 1, 10m);

            // Two accepted requests whose definitions accrue give three days, added to the
            // starting values: 1 + 3 = 4 days and 10 + 3 × 50 = 160. Pn + 1 counts even though
            // part of its time lies in a WP zone.
            Assert.Equal(4, s.Dni);
            Assert.Equal(160m, s.Podstawa1.Value);
        }

        [Fact]
        public void DniSpozaOkresuNieliczoneLubNiezaakceptowane_NieZmieniajaSkladnika()
        {
            var f = Firma_();
            // Pn is still awaiting acceptance, Pn + 1's definition does not accrue, and Pn + 2
            // uses mail-login acceptance. The accepted request on the default definition holds
            // only the two days a week before and five weeks after Pn.
            Wniosek(f, f.DefPZ, StatusWniosku.DoAkceptacji, Pn);
            Wniosek(f, Def(f, RodzajAkceptacji.PracownikBezAkceptacjaKierownika, false), StatusWniosku.Zaakceptowany, Pn + 1);
            Wniosek(f, Def(f, RodzajAkceptacji.PracownikAkceptacjaMailLogin, true), StatusWniosku.Zaakceptowany, Pn + 2);
            Wniosek(f, f.DefPZ, StatusWniosku.Zaakceptowany, Pn - 7, Pn + 35);
            foreach (var d in new[] { Pn - 7, Pn, Pn + 1, Pn + 2, Pn + 35 })
                DzienPracy(f, d, null, Strefa("PN", 8));

            var s = Licz(f, Pn, 1, 10m);
            // The component keeps its starting 1 day and 10, so no request adds a day to Pn's
            // month.
            Assert.Equal(1, s.Dni);
            Assert.Equal(10m, s.Podstawa1.Value);

            // Pn + 35's own month, counted from zero, gets one day and 50.
            s = Licz(f, Pn + 35);
            Assert.Equal(1, s.Dni);
            Assert.Equal(50m, s.Podstawa1.Value);
        }

        [Fact]
        public void NieobecnoscStrefyIDzienWolny_PomijajaDzien()
        {
            var f = Firma_();
            // Allowing work on free days does not keep the days below from being dropped; each is
            // skipped for its own reason.
            f.DefPZ.CzyWDniWolne = true;
            Wniosek(f, f.DefPZ, StatusWniosku.Zaakceptowany, Pn, Pn + 1, Pn + 2, Pn + 4, Pn + 5, Pn + 7);
            using (var t = f.Session.Logout(true))
            {
                KalendModule.GetInstance(f.Session).Nieobecnosci.AddRow(new Nieobecnosc(f.Pracownik,
                    new DefinicjaNieobecnosci("Urlop", TypOkresuNieobecności.Całodzienna), new FromTo(Pn, Pn)));
                t.Commit();
            }
            DzienPracy(f, Pn, null, Strefa("PN", 8));                                         // whole-day absence
            var ndoCzas = Strefa("ONG", 0); ndoCzas.Features["NDOCzas"] = new Time(8, 0);
            DzienPracy(f, Pn + 1, null, Strefa("PN", 8), ndoCzas);                            // no norm time over the time before norm
            var ndoDni = Strefa("ONG", 0); ndoDni.Features["NDODni"] = 1;
            DzienPracy(f, Pn + 2, null, Strefa("PN", 8), ndoDni);                             // a day before norm
            DzienPracy(f, Pn + 4, DefinicjaDnia.Wolny, Strefa("PN", 8));                      // a free day in the calendar
            DzienPracy(f, Pn + 7, null, Strefa("PN", 8));                                     // counted; Pn + 5, a Saturday, has no work time

            var s = Licz(f, Pn);

            // Only Pn + 7 remains, so the count starting from zero ends at one day and 50.
            Assert.Equal(1, s.Dni);
            Assert.Equal(50m, s.Podstawa1.Value);
        }

        private static Firma Firma_()
        {
            var f = new Firma();
            using (var t = f.Session.Logout(true))
            {
                f.DefPZ.NaliczacSkladnik = true;
                // Sets a half-time share on the employee's last record, which the per-day amount
                // of 50 depends on.
                f.Pracownik.Last.Etat.Zaszeregowanie.Wymiar = new WymiarEtatu(1, 2);
                t.Commit();
            }
            return f;
        }

        private static DefPracaZdalna Def(Firma f, RodzajAkceptacji rodzaj, bool naliczac)
        {
            using var t = f.Session.Logout(true);
            var def = new DefPracaZdalna(f.RPZ);
            TimeTrackingCoreModule.GetInstance(f.Session).DefPracyZdalnej.AddRow(def);
            // The name joins "PZ " with the enum value, so each acceptance kind gets a distinct
            // name.
            def.Nazwa = "PZ " + rodzaj; def.RodzajAkceptacji = rodzaj; def.NaliczacSkladnik = naliczac;
            t.Commit();
            return def;
        }

        // The request is made by hand; its days are added and its status set as the later actions leave them.
        private static void Wniosek(Firma f, DefPracaZdalna def, StatusWniosku status, params Date[] dni)
        {
            // Runs the add-request worker for the employee's last record, with the chosen
            // definition given to its parameters, and casts its result to the request it created.
            var w = (RejestracjaPracyZdalnej)f.Uruchom("Dodaj rejestracje pracy zdalnej", f.Pracownik.Last,
                p => ((DodajWniosekWorkerParams)p).DefPracaZdalna = def);
            using var t = f.Session.Logout(true);
            foreach (var d in dni)
            {
                var dzien = new DzienPracyZdalnej(w);
                f.PZ.DniPracyZdalnej.AddRow(dzien);
                dzien.Data = d;
            }
            w.StatusWniosku = status;
            t.Commit();
        }

        private static void DzienPracy(Firma f, Date data, DefinicjaDnia definicja, params StrefaPracy[] strefy)
        {
            using var t = f.Session.Logout(true);
            var dzien = new DzienPracy(f.Pracownik, data);
            KalendModule.GetInstance(f.Session).DniPracy.AddRow(dzien);
            if (definicja != null) dzien.Definicja = definicja;
            foreach (var s in strefy) dzien.Strefy.Add(s);
            t.Commit();
        }

        private static StrefaPracy Strefa(string kod, int godziny) => new StrefaPracy(new DefinicjaStrefy(kod), new Time(godziny, 0));

        private static WypSkladnik Licz(Firma f, Date wMiesiacu, int dni = 0, decimal podstawa = 0m)
        {
            // The starting Dni and Podstawa1 are the values the computation adds to; the tests
            // read the result back from the same variable after the ref call.
            var s = new WypSkladnik { Dni = dni, Podstawa1 = (DoubleCy)podstawa };
            // The element spans the whole month of wMiesiacu, from its first to its last day, with
            // a base of 100.
            WynagrodzenieRejPracyZdalnej.WyliczRejPracyZdalnej(ref s, new WypElementDodatek(f.Pracownik,
                new FromTo(wMiesiacu.FirstDayMonth(), wMiesiacu.LastDayMonth()), new DodHistoria { Podstawa = (DoubleCy)100m }));
            return s;
        }
    }
}
