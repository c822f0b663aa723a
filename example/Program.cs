using System;
using System.Linq;
using dorbenor.kalendext.Model;
using dorbenor.timetracking.Core;
using dorbenor.timetracking.pracazdalna.Model;
using dorbenor.timetracking.pracazdalna.Workers;
using Soneta.Business;
using Soneta.Business.LookupInfo;
using Soneta.Core;
using Soneta.Kadry;
using Soneta.Kalend;
using Soneta.Types;
using Soneta.Workflow;

namespace dorbenor.timetracking.pracazdalna.Example
{
    // Does the host's part for one employee's hand-made remote-work registration, as enova365 would,
    // on an in-memory company (the Soneta stand-in), and prints what the add-on produced.
    public static class Program
    {
        private static readonly Session Session = new Session();

        public static void Main()
        {
            var kadry = KadryModule.GetInstance(Session);
            var core = TimeTrackingCoreModule.GetInstance(Session);
            var pz = TimeTrackingPracaZdalnaModule.GetInstance(Session);
            Pracownik pracownik;

            // The company: a department headed by the manager, the employee with a home address
            // (Monday-to-Friday calendar: the stand-in's default plan), the RPZ request definition with
            // one remote-work definition, and the RW workflow definition.
            using (var t = Session.Logout(true))
            {
                var kierownik = new Pracownik { Kod = "K1", Nazwisko = "Kierownik", EMAIL = "kierownik@firma.pl" };
                pracownik = new Pracownik { Kod = "P1", Nazwisko = "Pracownik", EMAIL = "pracownik@firma.pl" };
                kadry.Pracownicy.AddRow(kierownik);
                kadry.Pracownicy.AddRow(pracownik);
                var wydzial = new Wydzial { Nazwa = "Dział IT", Kierownik = kierownik };
                kadry.Wydzialy.AddRow(wydzial);
                pracownik.Last.Etat.Wydzial = wydzial;
                var adres = pracownik.Last.AdresZamieszkania;
                adres.Ulica = "Długa"; adres.NrDomu = "1"; adres.KodPocztowyS = "00-001"; adres.Miejscowosc = "Warszawa";
                adres.Poczta = "Warszawa"; adres.KodKraju = "PL"; adres.Wojewodztwo = Wojewodztwa.Mazowieckie;

                WorkflowModule.GetInstance(Session).WFDefs.AddRow(new WFDefinition("RW"));
                var rpz = new DefWniosku();
                core.DefWnioski.AddRow(rpz);
                rpz.Symbol = "RPZ"; rpz.Nazwa = "Rejestracja pracy zdalnej";
                var defPZ = new DefPracaZdalna(rpz);
                core.DefPracyZdalnej.AddRow(defPZ);
                defPZ.Nazwa = "Praca zdalna"; defPZ.NazwaEn = "Remote work";
                defPZ.LimitDniTydzien = 5; defPZ.LimitDniRok = 24;
                defPZ.TrescOswiadczenia.Add("Oświadczam, że mam warunki do pracy zdalnej.");
                t.Commit();
            }

            // The operator's dictionary entry: the employee's remote-work location at the home address.
            using (var t = Session.Logout(true))
            {
                var lokal = new LokalPrZdalna(pracownik);
                pz.LokalePrZdalna.AddRow(lokal);
                lokal.Adres.Copy(pracownik.Last.AdresZamieszkania);
                lokal.Domyslny = true;
                t.Commit();
            }

            // The actions, run through the add-on's registrations; each parameter is picked from its list.
            var wniosek = (RejestracjaPracyZdalnej)Uruchom("Dodaj rejestracje pracy zdalnej", pracownik.Last,
                p => ((DodajWniosekWorkerParams)p).DefPracaZdalna =
                    Wybierz<DefPracaZdalna>(((DodajWniosekWorkerParams)p).GetListDefPracaZdalna()));
            Uruchom("Dodaj lokalizacje do pracy zdalnej", wniosek,
                p => ((DodajLokalizacjeWorkerParams)p).LokalPrZdalna =
                    Wybierz<LokalPrZdalna>(((DodajLokalizacjeWorkerParams)p).GetListLokalPrZdalna()));
            var poniedzialek = Date.Today.AddMonths(2).FirstDayMonth();
            while (poniedzialek.DayOfWeek != DayOfWeek.Monday)
                poniedzialek = poniedzialek.AddDays(1);
            Uruchom("Dodaj dni do pracy zdalnej", wniosek, p =>
            {
                var parametry = (DodajDniPracyZdalnejWorkerParams)p;
                parametry.Okres = new FromTo(poniedzialek, poniedzialek.AddDays(6));
                parametry.RejLokalPrZdalna = Wybierz<RejLokalPrZdalna>(parametry.GetListRejLokalPrZdalna());
            });

            // The request's form saved by the operator.
            Host.Save(wniosek, Kontekst(wniosek));

            Console.WriteLine($"Wniosek {wniosek.Numer.NumerPelny}: {wniosek.DefPracaZdalna.Nazwa}, status {wniosek.MailStatus}, " +
                $"pracownik {wniosek.Pracownik.Nazwisko}, kierownik {wniosek.Kierownik?.Nazwisko}");
            Console.WriteLine("Dni pracy zdalnej:");
            foreach (var dzien in pz.DniPracyZdalnej.WgRejestracjaPracyZdalnej[wniosek])
                Console.WriteLine($"  {dzien.Data} ({dzien.Data.DayOfWeek}) - {dzien.RejLokalPrZdalna.Adres}");
            Console.WriteLine("Kalendarz pracownika:");
            var ext = KalendExtModule.GetInstance(Session);
            foreach (var dzien in KalendModule.GetInstance(Session).DniPracy.WgPracownik[pracownik])
                Console.WriteLine($"  {dzien.Data} ({dzien.Data.DayOfWeek}) praca zdalna: {ext.DniPracyExt.WgHost[dzien]?.PracaZdalna == true}");
        }

        // Finds the worker the add-on registers for the object with the action, fills its parameters and runs it.
        private static object Uruchom(string akcja, object obiekt, Action<ContextBase> wypelnij)
        {
            var worker = Host.FindWorkers(typeof(RejestracjaPracyZdalnej).Assembly, obiekt.GetType())
                .Single(w => w.GetMethods().Any(m => m.GetCustomAttributes(typeof(ActionAttribute), false)
                    .Cast<ActionAttribute>().Any(a => a.Caption == akcja)));
            return Host.Run(worker, akcja, Kontekst(obiekt), wypelnij);
        }

        private static Context Kontekst(object obiekt)
        {
            var cx = new Context(Session);
            cx.Set(obiekt);
            return cx;
        }

        // The user's pick from a combo list: its only item.
        private static T Wybierz<T>(object lista) => ((EnumerableItem)lista).Items.Cast<T>().Single();
    }
}
