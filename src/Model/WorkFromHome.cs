/*
 * Stores an employee's work-from-home periods together with the share of time spent at home.
 * Setting DataOd or DataDo rebuilds Okres around the other end: an open end is filled up to the
 * neighbouring period or to the date limits. Any overlap with the employee's other periods is then
 * rejected by throwing. ProcentWFH is clamped to 0–100, and ProcentWFHOffice is the remaining
 * share.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Soneta.Business;
using Soneta.Core;
using Soneta.Kadry;
using Soneta.Types;



namespace dorbenor.timetracking.pracazdalna.Model;

public class WorkFromHome : TimeTrackingPracaZdalnaModule.WorkFromHomeRow
{
    #region Konstruktor

    public WorkFromHome(RowCreator creator) : base(creator){ }

    public WorkFromHome(Pracownik pracownik) : base(pracownik){ }

    #endregion

    #region Pola

    public Date DataOd
    {
        get
        {
            return Okres.From;
        }

        // If the period has no end, the new start runs to the day before the next period that
        // starts after it, or else to Date.MaxValue. Example: a start on the 1st with the next
        // period starting on the 15th gives the 1st to the 14th. An empty value opens the start at
        // Date.MinValue.
        set
        {            
            List<WorkFromHome> okresy = StaticsTimeTrackingPracaZdalnaModule.GetTimeTrackingPracaZdalna(Session).WorksFromHome.WgPracownik[Pracownik].ToList();

            if (Okres.To == Date.Empty)
            {
                WorkFromHome nastepny = okresy.OrderBy(x => x.Okres.From).FirstOrDefault(x => x.Okres.From > value);
                if (nastepny != null)
                {
                    Okres = new FromTo(value, nastepny.Okres.From.AddDays(-1)); 
                }
                else
                    Okres = new FromTo(value, Date.MaxValue);                
            }
            else if (value == Date.Empty)
                Okres = new FromTo(Date.MinValue, Okres.To);
            else
                Okres = new FromTo(value, Okres.To);
            
            
            // The check runs after Okres has been assigned, and the row's own entry is excluded by
            // ID.
            if (okresy.Any(x => x.ID != ID && x.Okres.IsIntersected(Okres)))
                throw new Exception("Okresy work from home nie mogą na siebie nachodzić!");            
        }
    }

    public Date DataDo
    {
        get
        {
            return Okres.To;
        }

        // Mirrors DataOd. With no start, the start becomes the day after the latest other period
        // that ends before the new end, or else Date.MinValue. An empty end opens the period to
        // Date.MaxValue.
        set
        {
            List<WorkFromHome> okresy = StaticsTimeTrackingPracaZdalnaModule.GetTimeTrackingPracaZdalna(Session).WorksFromHome.WgPracownik[Pracownik].ToList();

            if (Okres.From == Date.Empty)
            {
                WorkFromHome poprzedni = okresy.OrderBy(x => x.Okres.To).LastOrDefault(x => x.ID != ID && x.Okres.To < value);
                if (poprzedni != null)
                {
                    Okres = new FromTo(poprzedni.Okres.To.AddDays(1), value);
                }
                else
                    Okres = new FromTo(Date.MinValue, value);
            }
            else if (value == Date.Empty)
            {
                Okres = new FromTo(Okres.From, Date.MaxValue);
            }
            else
            {
                Okres = new FromTo(Okres.From, value);
            }

            if (okresy.Any(x => x.ID != ID && x.Okres.IsIntersected(Okres)))
                throw new Exception("Okresy work from home nie mogą na siebie nachodzić!");            
        }
    }

    public Percent ProcentWFH
    {
        get
        {
            return base.ProcentWFH;
        }

        // Clamps out-of-range input instead of rejecting it; 120% is stored as 100%.
        set {
            if (value > Soneta.Types.Percent.Hundred)
                value = Soneta.Types.Percent.Hundred;
            if (value < Soneta.Types.Percent.Zero)
                value = Soneta.Types.Percent.Zero;

            base.ProcentWFH = value;
        }
    }

    /// <summary>
    /// The office share is the complement; 30% at home gives 70% at the office.
    /// </summary>
    public Percent ProcentWFHOffice => Soneta.Types.Percent.Hundred - ProcentWFH;

    [Hidden]
    public Boolean IsReadOnlyForm
    {
        get
        {
            // True when the web user's host object is a Pracownik; false when there is no web
            // user.
            return Session.Login.WebUserInstance?.Host is Pracownik;
        }
    }

    #endregion
}
