// Stand-in for the enova365 host (Soneta.Kalend): the plan and work calculators that give each date of an employee a day.
using System;
using System.Collections.Generic;
using System.Linq;
using Soneta.Kadry;
using Soneta.Types;

namespace Soneta.Kalend
{
    public enum TypDnia
    {
        Pracy,
        Praca = Pracy,
        Wolny
    }

    public sealed class DefinicjaDnia
    {
        public static readonly DefinicjaDnia Pracy = new DefinicjaDnia(TypDnia.Pracy);
        public static readonly DefinicjaDnia Wolny = new DefinicjaDnia(TypDnia.Wolny);

        private DefinicjaDnia(TypDnia typ) => Typ = typ;

        public TypDnia Typ { get; }
    }

    public readonly struct CzasPracy
    {
        public CzasPracy(Time time) => Time = time;

        public Time Time { get; }
    }

    // A calculated day: its kind, its work time and its zones (by default one zone of work within the norm).
    public sealed class Dzien
    {
        public Dzien(DefinicjaDnia definicja, CzasPracy praca, IEnumerable<StrefaPracy> strefy = null)
        {
            Definicja = definicja;
            Praca = praca;
            Strefy = strefy?.ToList() ?? (praca.Time > Time.Zero
                ? new List<StrefaPracy> { new StrefaPracy(DefinicjaStrefy.PracaWNormie, praca.Time) }
                : new List<StrefaPracy>());
        }

        public DefinicjaDnia Definicja { get; }
        public CzasPracy Praca { get; }
        public IReadOnlyList<StrefaPracy> Strefy { get; }
    }

    // Monday to Friday a working day of 8 hours, Saturday and Sunday free, unless the employee's DzienPlanu says otherwise.
    public class KalkulatorPlanu
    {
        private readonly Dictionary<Date, Dzien> dni = new Dictionary<Date, Dzien>();

        public KalkulatorPlanu(Pracownik pracownik) => Pracownik = pracownik;

        public Pracownik Pracownik { get; }

        public void LoadOkres(FromTo okres)
        {
            foreach (Date data in okres)
                dni[data] = Licz(data);
        }

        public Dzien this[Date data] => dni.TryGetValue(data, out var dzien) ? dzien : dni[data] = Licz(data);

        protected KalendModule Kalend => KalendModule.GetInstance(Pracownik.Session);

        protected virtual Dzien Licz(Date data) =>
            Kalend.DniPlanu.WgPracownik[Pracownik, data] is DzienPlanu plan ? new Dzien(plan.Definicja, plan.Praca)
            : data.DayOfWeek == DayOfWeek.Saturday || data.DayOfWeek == DayOfWeek.Sunday
                ? new Dzien(DefinicjaDnia.Wolny, new CzasPracy(Time.Zero))
                : new Dzien(DefinicjaDnia.Pracy, new CzasPracy(new Time(8, 0)));
    }

    // The plan overlaid with the employee's DzienPracy rows and then with the absences.
    public class KalkulatorPracy : KalkulatorPlanu
    {
        public KalkulatorPracy(Pracownik pracownik) : base(pracownik) { }

        // The employee's absences touching the period (only the whole-day ones if całodzienne).
        public IEnumerable<OkresNieobecności> Nieobecnosci(FromTo okres, bool całodzienne = false) =>
            Kalend.Nieobecnosci.WgPracownik[Pracownik]
                .Where(n => n.Okres.IsIntersected(okres) && (!całodzienne || n.Całodzienna()))
                .ToList();

        protected override Dzien Licz(Date data)
        {
            var plan = base.Licz(data);
            var row = Kalend.DniPracy.WgPracownik[Pracownik, data];
            var definicja = row?.Definicja ?? plan.Definicja;
            var praca = row?.Praca.Time ?? plan.Praca.Time;
            foreach (Nieobecnosc n in Nieobecnosci(new FromTo(data, data)))
                praca = n.Całodzienna() || !(praca > n.Czas) ? Time.Zero : praca - n.Czas;
            return new Dzien(definicja, new CzasPracy(praca), row?.Strefy);
        }
    }

    // What src reads from an employee in the calendar: pracownik.Czasy.KalkPracy and pracownik.DniPracy[date].
    public sealed class CzasyPracownika
    {
        private readonly Pracownik pracownik;

        public CzasyPracownika(Pracownik pracownik) => this.pracownik = pracownik;

        public KalkulatorPracy KalkPracy => new KalkulatorPracy(pracownik);
    }

    public sealed class DniPracyPracownika
    {
        private readonly Pracownik pracownik;

        public DniPracyPracownika(Pracownik pracownik) => this.pracownik = pracownik;

        public DzienPracy this[Date data] => KalendModule.GetInstance(pracownik.Session).DniPracy.WgPracownik[pracownik, data];
    }

    public static class PracownikKalendExtensions
    {
        extension(Pracownik pracownik)
        {
            public CzasyPracownika Czasy => new CzasyPracownika(pracownik);
            public DniPracyPracownika DniPracy => new DniPracyPracownika(pracownik);
        }
    }
}
