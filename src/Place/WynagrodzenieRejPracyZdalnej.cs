/*
 * Computes the remote-work pay component for a payroll element. It selects the employee's
 * remote-work days within the element's period where the registration's definition has payment
 * enabled and the registration has reached the status that counts for its acceptance kind. One
 * work calculator is then loaded over the span of those days. Each day without a whole-day absence
 * adds one day and the element's base times the employee's working-time value. The day must show
 * worked zone time beyond the deducted zones, or, with no recorded workday, a planned working day
 * with hours.
 */
using System.Collections.Generic;
using System.Linq;
using dorbenor.timetracking.pracazdalna.Model;
using Soneta.Business;
using Soneta.Kalend;
using Soneta.Place;
using Soneta.Types;
using dorbenor.timetracking.Core;
using Soneta.Kadry;
using dorbenor.timetracking.Enums;
using Soneta.Kadry.UI.KadryNet.ViewInfo;

namespace dorbenor.timetracking.pracazdalna.Place;

public class WynagrodzenieRejPracyZdalnej
{
    /// <summary>
    /// Adds to skladnik in place. Nothing is reset, so days and amount accumulate on top of
    /// whatever the component already holds.
    /// </summary>
    public static void WyliczRejPracyZdalnej(ref WypSkladnik skladnik, WypElementDodatek element)
    {
        var okres = element.Okres;
        // Requests whose definition needs manager acceptance count only at status Obp; those
        // without it count only at Zatwierdzony (next condition). A request in any other status
        // contributes no days.
        RowCondition pracownikZAkceptacjaCond = new FieldCondition.Equal("RejestracjaPracyZdalnej.DefPracaZdalna.RodzajAkceptacji", RodzajAkceptacji.PracownikZAkceptacjaKierownika)&
            new FieldCondition.Equal("RejestracjaPracyZdalnej.StatusWniosku", StatusWniosku.Obp);

        RowCondition pracownikBezAkceptacjaCond = new FieldCondition.Equal("RejestracjaPracyZdalnej.DefPracaZdalna.RodzajAkceptacji", RodzajAkceptacji.PracownikBezAkceptacjaKierownika) &
            new FieldCondition.Equal("RejestracjaPracyZdalnej.StatusWniosku", StatusWniosku.Zatwierdzony);

        // Both ends of the element's period are inclusive.
        RowCondition cond =
        new FieldCondition.Equal("RejestracjaPracyZdalnej.DefPracaZdalna.NaliczacSkladnik", true) &
        new FieldCondition.LessEqual("Data", okres.To) &
        new FieldCondition.GreaterEqual("Data", okres.From)&
        ( pracownikZAkceptacjaCond |
        pracownikBezAkceptacjaCond );

        // Days are taken through the employee index first and then filtered by cond, so only this
        // employee's days are considered.
        List<DzienPracyZdalnej> wszystkieDni = TimeTrackingPracaZdalnaModule.GetInstance(element.Session).DniPracyZdalnej.WgPracownik[element.Pracownik][cond].ToList();

        // Returning here also keeps Min and Max below from running on an empty list, where they
        // would throw.
        if (wszystkieDni.Count == 0)
            return;

        KalkulatorPracy kalkPracy = new KalkulatorPracy(element.Pracownik);

        // A single load spans the first to the last selected day, so the per-day lookups below
        // need no further loading; days on the 3rd and the 20th load the 3rd through the 20th.
        kalkPracy.LoadOkres(new FromTo(wszystkieDni.Min(x => x.Data), wszystkieDni.Max(x => x.Data)));

        foreach (DzienPracyZdalnej dzienPracyZdalnej in wszystkieDni)
        {
            // A day with a whole-day absence is skipped entirely and adds nothing.
            if (!WynagrodzenieRejPracyZdalnej.IsNieobCalyDzien(kalkPracy, dzienPracyZdalnej.Data))
            {
                // The day's working-time value scales the amount; a value of 0.5 adds half of the
                // base for that day.
                decimal etat = (decimal)element.Pracownik[dzienPracyZdalnej.Data].Etat.Zaszeregowanie.Wymiar.Value;
                DzienPracy dzienPracy = element.Pracownik.DniPracy[dzienPracyZdalnej.Data];
                // With a recorded workday its zones decide, provided the planned day is a workday.
                // Without one, the else branch decides from the plan alone.
                if (dzienPracy != null)
                {
                    if (kalkPracy[dzienPracyZdalnej.Data].Definicja.Typ == TypDnia.Praca)
                    {
                        Time zero1 = Time.Zero;
                        Time zero2 = Time.Zero;
                        int num = 0;
                        // Codes NP, NDO, PND, PNDW and PN add their time to zero1. ONG adds its
                        // NDOCzas feature time to zero2 and its NDODni count to num. WP adds its
                        // time to zero2. Any other code is ignored.
                        foreach (StrefaPracy strefa in dzienPracy.Strefy)
                        {
                            switch (strefa.Definicja.Kod)
                            {
                                case "NP":
                                case "NDO":
                                case "PND":
                                case "PNDW":
                                    zero1 += strefa.Czas;
                                    continue;
                                case "PN":
                                    zero1 += strefa.Czas;
                                    continue;
                                case "ONG":
                                    zero2 += strefa.Features.GetTime("NDOCzas");
                                    num += strefa.Features.GetInt("NDODni");
                                    continue;
                                case "WP":
                                    zero2 += strefa.Czas;
                                    continue;
                                default:
                                    continue;
                            }
                        }
                        // The day counts only when no ONG zone reported NDODni days and zero1
                        // exceeds zero2. For example, 8 h of PN against 3 h of WP gives 5 > 0 and
                        // counts, while 8 h against 8 h does not.
                        if (num <= 0 && zero1.TotalHours - zero2.TotalHours > 0.0)
                        {
                            ++skladnik.Dni;
                            skladnik.Podstawa1 += (DoubleCy)(element.DodHistoria.Podstawa.Value * etat);
                        }
                    }
                }
                else
                {
                    // Without a recorded workday, the day counts when the planned day is a working
                    // day with more than zero hours of work.
                    Dzien dzien = kalkPracy[dzienPracyZdalnej.Data];
                    if (dzien.Praca.Time > Time.Zero && dzien.Definicja.Typ == TypDnia.Praca)
                    {
                        ++skladnik.Dni;
                        skladnik.Podstawa1 += (DoubleCy)(element.DodHistoria.Podstawa.Value * etat);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Returns true as soon as any absence period the calculator reports for day d is a whole day
    /// according to INieobecnoscExtender.Całodzienna; otherwise it returns false.
    /// </summary>
    private static bool IsNieobCalyDzien(KalkulatorPracy kalkPracy, Date d)
    {
        bool nieobCalyDzien = false;
        foreach (OkresNieobecności okresNieobecności in kalkPracy.Nieobecnosci(new FromTo(d, d)))
        {
            Nieobecnosc nieobecnosc = (Nieobecnosc)okresNieobecności;
            if (nieobecnosc != null && INieobecnoscExtender.Całodzienna(nieobecnosc))
            {
                nieobCalyDzien = true;
                break;
            }
        }
        return nieobCalyDzien;
    }
}
