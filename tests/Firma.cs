/*
 * Builds the in-memory company shared by the tests and the helpers they use to drive the add-on
 * the way the host does. The constructor adds every row in one committed transaction and links
 * them: the employee's current record points at the department, the department's section names the
 * HR employee, each request definition points at its workflow definition, and the remote-work
 * definition is created for RPZ. Uruchom finds a worker by action caption among those the add-on's
 * assembly registers for the context object's type, then runs that action with a context from
 * Kontekst; NowyWniosek goes through it. W commits a batch of changes in one transaction, and
 * Akcje applies workflow actions in order.
 */
using System;
using System.Linq;
using dorbenor.timetracking.Core;
using dorbenor.timetracking.Enums;
using dorbenor.timetracking.pracazdalna;
using dorbenor.timetracking.pracazdalna.Model;
using Soneta.Business;
using Soneta.Core;
using Soneta.Kadry;
using Soneta.Types;
using Soneta.Workflow;

namespace dorbenor.timetracking.pracazdalna.Tests
{
    // An in-memory company: a department with its head (the manager), an employee with a home address,
    // the RPZ and WFA request definitions tied to workflow definitions, one remote-work definition and the RW workflow definition.
    public class Firma
    {
        /// <summary>
        /// Every module, table and row below lives in this one session.
        /// </summary>
        public readonly Session Session = new Session();
        /// <summary>
        /// Kierownik heads the department; PracownikHR is named on the department's section, not on
        /// the department itself.
        /// </summary>
        public Pracownik Kierownik, Pracownik, PracownikHR;
        public Wydzial Wydzial;
        public DzialWydzialu DzialWydzialu;
        public WFDefinition DefRW, DefWfPZ, DefWfWFA;
        public DefWniosku RPZ, WFA;
        public DefPracaZdalna DefPZ;

        // A Monday in the month after next, well clear of any closed period.
        public static readonly Date Poniedzialek = Poniedzialek_();

        public Firma()
        {
            var kadry = KadryModule.GetInstance(Session);
            var core = TimeTrackingCoreModule.GetInstance(Session);
            var wf = WorkflowModule.GetInstance(Session);
            // All setup rows are added in this one transaction, committed at the end of the
            // constructor.
            using (var t = Session.Logout(true))
            {
                Kierownik = Dodaj(kadry, "K1", "Kierownik", "kierownik@firma.pl");
                Pracownik = Dodaj(kadry, "P1", "Pracownik", "pracownik@firma.pl");
                PracownikHR = Dodaj(kadry, "HR1", "Kadrowa", "kadry@firma.pl");
                Wydzial = new Wydzial { Nazwa = "Dział IT", Kierownik = Kierownik };
                kadry.Wydzialy.AddRow(Wydzial);
                // Last is the employee's current record; the department is set on its position.
                Pracownik.Last.Etat.Wydzial = Wydzial;
                var adres = Pracownik.Last.AdresZamieszkania;
                adres.Ulica = "Długa"; adres.NrDomu = "1"; adres.KodPocztowyS = "00-001"; adres.Miejscowosc = "Warszawa";
                adres.Poczta = "Warszawa"; adres.KodKraju = "PL"; adres.Wojewodztwo = Wojewodztwa.Mazowieckie;
                // The department's section is a separate row created for the department; its HR
                // employee is set after the row is added.
                DzialWydzialu = new DzialWydzialu(Wydzial);
                core.DzialyWydzialu.AddRow(DzialWydzialu);
                DzialWydzialu.PracownikHR = PracownikHR;

                // Workflow definitions can be found by symbol through the WgSymbolu key. PZ and
                // WFA are tied to request definitions below, and RW to none.
                DefRW = new WFDefinition("RW");
                DefWfPZ = new WFDefinition("PZ");
                DefWfWFA = new WFDefinition("WFA");
                wf.WFDefs.AddRow(DefRW);
                wf.WFDefs.AddRow(DefWfPZ);
                wf.WFDefs.AddRow(DefWfWFA);

                RPZ = new DefWniosku();
                core.DefWnioski.AddRow(RPZ);
                RPZ.Symbol = "RPZ"; RPZ.Nazwa = "Rejestracja pracy zdalnej"; RPZ.DefWfWorkflow = DefWfPZ;
                WFA = new DefWniosku();
                core.DefWnioski.AddRow(WFA);
                WFA.Symbol = "WFA"; WFA.Nazwa = "Praca zdalna z zagranicy"; WFA.DefWfWorkflow = DefWfWFA;
                WFA.PracaZdalnaZagranicaLimitMiesiac = 10; WFA.PracaZdalnaZagranicaLimitRok = 30;
                WFA.TrescOswiadczenia.Add("Oświadczam, że pracuję z zagranicy.");

                // The remote-work definition is created for RPZ.
                DefPZ = new DefPracaZdalna(RPZ);
                core.DefPracyZdalnej.AddRow(DefPZ);
                DefPZ.Nazwa = "Praca zdalna"; DefPZ.NazwaEn = "Remote work";
                // A test request covers five days, Monday to Friday, exactly the weekly limit set
                // here.
                DefPZ.LimitDniTydzien = 5; DefPZ.LimitDniRok = 24;
                DefPZ.TrescOswiadczenia.Add("Oświadczam, że mam warunki do pracy zdalnej.");
                t.Commit();
            }
        }

        /// <summary>
        /// Adds an employee to the HR module's table inside the caller's transaction.
        /// </summary>
        private static Pracownik Dodaj(KadryModule kadry, string kod, string nazwisko, string email)
        {
            var p = new Pracownik { Kod = kod, Nazwisko = nazwisko, EMAIL = email };
            kadry.Pracownicy.AddRow(p);
            return p;
        }

        /// <summary>
        /// Takes the first day of the month two months ahead and steps one day at a time until
        /// Monday, at most six steps; if that day is a Wednesday, the result is five days later.
        /// The value is computed once from today's date, when the static field is first used.
        /// </summary>
        private static Date Poniedzialek_()
        {
            var d = Date.Today.AddMonths(2).FirstDayMonth();
            while (d.DayOfWeek != DayOfWeek.Monday)
                d = d.AddDays(1);
            return d;
        }

        // Changes made in one committed transaction, as a form's edits are.
        public void W(Action zmiany)
        {
            using (var t = Session.Logout(true))
            {
                zmiany();
                t.Commit();
            }
        }

        // Workflow steps: each action of the request bound to the workflow.
        public static void Akcje(WFWorkflow wf, params AkcjeWniosku[] akcje)
        {
            // Actions run in the given order, with no transaction opened here; with none given,
            // nothing happens.
            foreach (var a in akcje)
                a.WykonajAkcjePZ(wf);
        }

        /// <summary>
        /// Looked up from the session on each call, not stored.
        /// </summary>
        public TimeTrackingPracaZdalnaModule PZ => TimeTrackingPracaZdalnaModule.GetInstance(Session);

        /// <summary>
        /// A new context on the company's session, with each object set in the given order.
        /// </summary>
        public Context Kontekst(params object[] obiekty)
        {
            var cx = new Context(Session);
            foreach (var o in obiekty)
                cx.Set(o);
            return cx;
        }

        // Runs the action of the worker that the add-on registers for the context object, as enova365 does.
        public object Uruchom(string akcja, object obiekt, Action<ContextBase> wypelnij = null, params object[] inne)
        {
            // Only workers in the add-on's assembly, the one holding RejestracjaPracyZdalnej, that
            // are registered for the object's runtime type are considered.
            var workers = Host.FindWorkers(typeof(RejestracjaPracyZdalnej).Assembly, obiekt.GetType());
            // The attribute lookup does not search inherited attributes, and Single throws
            // InvalidOperationException unless exactly one worker has a method with an action of
            // that caption.
            var worker = workers.Single(w => w.GetMethods().Any(m =>
                m.GetCustomAttributes(typeof(ActionAttribute), false).Cast<ActionAttribute>().Any(a => a.Caption == akcja)));
            // The context holds the object first and then the extra objects; wypelnij, when given,
            // is passed on to fill the worker's parameters.
            return Host.Run(worker, akcja, Kontekst(new[] { obiekt }.Concat(inne).ToArray()), wypelnij);
        }

        // A hand-made request for the employee.
        public RejestracjaPracyZdalnej NowyWniosek() =>
            (RejestracjaPracyZdalnej)Uruchom("Dodaj rejestracje pracy zdalnej", Pracownik.Last,
                p => ((dorbenor.timetracking.pracazdalna.Workers.DodajWniosekWorkerParams)p).DefPracaZdalna = DefPZ);
    }
}
