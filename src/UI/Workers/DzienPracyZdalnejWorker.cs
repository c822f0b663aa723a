/*
 * Worker on a remote-work day that exposes Obecnosc, which tells whether the employee counts as
 * present that day. A whole-day absence means not present. Otherwise the recorded workday's zones
 * are summed as in the pay computation. The day counts when norm time exceeds deducted time and no
 * ONG zone reports NDODni days.
 */
using System.Collections;
using Soneta.Business;
using Soneta.Kalend;
using Soneta.Tools;
using Soneta.Types;
[assembly: Worker(typeof(dorbenor.timetracking.pracazdalna.UI.Workers.DzienPracyZdalnejWorker), typeof(dorbenor.timetracking.pracazdalna.Model.DzienPracyZdalnej))]

namespace dorbenor.timetracking.pracazdalna.UI.Workers;

public class DzienPracyZdalnejWorker
{
    [Context]
    public Model.DzienPracyZdalnej DzienPracyZdalnej { get; set; }

    public bool Obecnosc
    {
      get
      {
        var pracownik = DzienPracyZdalnej.Pracownik;
        var data = DzienPracyZdalnej.Data;
        // Absences come from the employee's own work calculator, limited to this single date.
        var nieobecnosci = pracownik.Czasy.KalkPracy.Nieobecnosci(new FromTo(data, data));

        if (CzyNieobecnoscCalodniowa(nieobecnosci)) return false;
        var dzienPracy = pracownik.DniPracy[data];
        
        Time razemNorma = Time.Zero;
        Time dniaPrzedNormy = Time.Zero;
        int dniaPrzedNormyPodstawowe = 0;
        // Without a recorded workday both totals stay zero, so the result is false; unlike the pay
        // computation, there is no fallback to the plan.
        if (dzienPracy != null)
        {
          foreach (StrefaPracy strefa in dzienPracy.Strefy)
          {
            switch (strefa.Definicja.Kod)
            {
              case "NP":
              case "NDO":
              case "PND":
              case "PNDW":
                razemNorma += strefa.Czas;
                break;
              case "PN":
                razemNorma += strefa.Czas;
                break;
              case "ONG":
                dniaPrzedNormy += strefa.Features.GetTime("NDOCzas");
                dniaPrzedNormyPodstawowe += strefa.Features.GetInt("NDODni");
                break;
              case "WP":
                dniaPrzedNormy += strefa.Czas;
                break;
            }
          }
        }

        if (dniaPrzedNormyPodstawowe != 0) return false;
        // For example, 8 h of PN against 2 h of WP leaves 6 h, so the employee is present; equal
        // totals give false.
        return razemNorma - dniaPrzedNormy > Time.Zero;
      }
    }

    /// <summary>
    /// A period counts as whole-day when its definition's period type is Calodniowa or when
    /// INieobecnoscExtender.Całodzienna says so. The pay computation's absence check uses only the
    /// second test.
    /// </summary>
    private static bool CzyNieobecnoscCalodniowa(IEnumerable nieobecnosci)
    {
      bool czyCalyDzien = false;
      foreach (OkresNieobecności item in nieobecnosci)
      {

        Nieobecnosc nieobecnosc = (Nieobecnosc) item;
        if (nieobecnosc != null)
        {
          if (nieobecnosc.Definicja.TypOkresu == TypOkresuNieobecności.Calodniowa ||
              INieobecnoscExtender.Całodzienna(nieobecnosc))
          {
            czyCalyDzien = true;
            break;
          }
        }
      }

      return czyCalyDzien;
    }
}
