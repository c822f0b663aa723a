/*
 * Represents one remote-work day that belongs to a remote-work registration. Building a day from a
 * registration copies the employee and the definition, and marks the day as remote work. Assigning
 * a date runs three checks in order before the date is stored. First, the day must be a planned
 * workday unless the definition allows days off. Second, the same registration must not already
 * hold that date. Third, the employee's latest non-cancelled day on that date must not sit on a
 * registration in an active status. The class also supplies a combo-box lookup of premises for the
 * day's registration.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Soneta.Business;
using Soneta.Business.Db;
using Soneta.Types;
using dorbenor.timetracking.Enums;
using System.Linq;
using dorbenor.timetracking.Core;
using Soneta.Kadry;
using Soneta.Kalend;
using Soneta.Kalend.Features;
using dorbenor.timetracking.Helper;

namespace dorbenor.timetracking.pracazdalna.Model;

public class DzienPracyZdalnej : TimeTrackingPracaZdalnaModule.DzienPracyZdalnejRow
{
    public DzienPracyZdalnej(RowCreator creator) : base(creator)
    {
    }

    public DzienPracyZdalnej(RejestracjaPracyZdalnej rejestracjapracyzdalnej) : base(rejestracjapracyzdalnej)
    {
        // Both values are copied here because the Data setter reads DefPracaZdalna and Pracownik,
        // so a day built this way can take a date straight away.
        Pracownik = rejestracjapracyzdalnej.Pracownik;
        DefPracaZdalna = rejestracjapracyzdalnej.DefPracaZdalna;
        PracaZdalna = true;
    }

    public Date Data
    {
        get { return base.Data; }
        set
        {
            // Days off are accepted only when the definition's CzyWDniWolne is set; otherwise a
            // date whose planned day type is not Praca is rejected.
            if (!DefPracaZdalna.CzyWDniWolne)
            {
                // The plan calculator is loaded for the single day, from value to value, so
                // indexing it with value reads that day's plan.
                KalkulatorPlanu kalkulatorPlanu = new KalkulatorPlanu(Pracownik);
                kalkulatorPlanu.LoadOkres(new FromTo(value,value));

                if (kalkulatorPlanu[value].Definicja.Typ != TypDnia.Praca)
                    throw new Exception($"Dzień {value} nie jest dniem pracy");

            }

            var module = TimeTrackingPracaZdalnaModule.GetInstance(Session);
            // The key is registration plus date, so any match means this registration already has
            // a day on value.
            if (module.DniPracyZdalnej.WgRejestracjaPracyZdalnejData[RejestracjaPracyZdalnej, value].Any())
            {
                throw new Exception($"W dniu {value} jest zarejestrowana praca zdalna na wniosku");
            }

            // Only the employee's last non-cancelled day on this date is checked. The same
            // registration was ruled out just above, so a match here comes from another request. A
            // null day, or a status outside the five listed, lets the date through.
            var dzien = module.DniPracyZdalnej.WgPracownikDataAnulowany[this.RejestracjaPracyZdalnej.Pracownik, value, false]
                .LastOrDefault();
            var status = dzien?.RejestracjaPracyZdalnej.StatusWniosku;
            var definicja = dzien?.DefPracaZdalna;
            if (status!=null && (status == StatusWniosku.NowyWprowadzony ||
                                 status == StatusWniosku.Zatwierdzony ||
                                 status == StatusWniosku.Obp ||
                                 status == StatusWniosku.ZatwierdzonyBezPlatnosci ||
                                 status == StatusWniosku.ObpBezPlatnosci))
            {
                throw new Exception($"W dniu {value} jest zarejestrowana praca zdalna innym wnioskiem o definicji {definicja.Nazwa}");
            }

            base.Data = value;
        }
    }

    public override string ToString()
    {
        return Data.ToString();
    }

    /// <summary>
    /// Builds a combo-box list of the premises rows recorded for this day's registration, displayed
    /// by employee surname.
    /// </summary>
    public object GetListRejLokalPrZdalna()
    {
      TimeTrackingPracaZdalnaModule module = TimeTrackingPracaZdalnaModule.GetInstance(this.Session);
      return new Soneta.Business.LookupInfo.EnumerableItem("T", module.RejLokalPrZdalne.WgRejestracjaPracyZdalnej[this.RejestracjaPracyZdalnej].ToList(), new string[1]
    {
        "Pracownik.Nazwisko"
      })
      {
        ComboBox = true
      };
    }
}
