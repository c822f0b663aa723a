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
    private Date _dateOd;
    private Date _dateDo;
    private Percent _procentWFH;

    public Date DataOd
    {
        get
        {
            _dateOd = Okres.From;
            return _dateOd;
        }

        set
        {            
            _dateOd = value;
            List<WorkFromHome> l = StaticsTimeTrackingPracaZdalnaModule.GetTimeTrackingPracaZdalna(Session).WorksFromHome.WgPracownik[Pracownik].ToList();

            if (Okres.To == Date.Empty)
            {
                WorkFromHome rekord = l.OrderBy(x => x.Okres.From).FirstOrDefault(x => x.Okres.From > value);
                if (rekord != null)
                {
                    Okres = new FromTo(value, rekord.Okres.From.AddDays(-1)); 
                }
                else
                    Okres = new FromTo(value, Date.MaxValue);                
            }
            else if (value == Date.Empty)
                Okres = new FromTo(Date.MinValue, Okres.To);
            else
                Okres = new FromTo(value, Okres.To);
            
            
            if (l.Any(x => x.ID != ID && x.Okres.IsIntersected(Okres)))
                throw new Exception("Okresy work from home nie mogą na siebie nachodzić!");            
        }
    }

    public Date DataDo
    {
        get
        {
            _dateDo = Okres.To;
            return _dateDo;
        }

        set
        {
            _dateOd = value;
            List<WorkFromHome> l = StaticsTimeTrackingPracaZdalnaModule.GetTimeTrackingPracaZdalna(Session).WorksFromHome.WgPracownik[Pracownik].ToList();

            if (Okres.From == Date.Empty)
            {
                WorkFromHome rekord = l.OrderBy(x => x.Okres.To).LastOrDefault(x => x.ID != ID && x.Okres.To < value);
                if (rekord != null)
                {
                    Okres = new FromTo(rekord.Okres.To.AddDays(1), value);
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

            if (l.Any(x => x.ID != ID && x.Okres.IsIntersected(Okres)))
                throw new Exception("Okresy work from home nie mogą na siebie nachodzić!");            
        }
    }

    public Percent ProcentWFH
    {
        get
        {
            _procentWFH = base.ProcentWFH;
            return _procentWFH;
        }

        set {
            if (value > Soneta.Types.Percent.Hundred)
                value = Soneta.Types.Percent.Hundred;
            if (value < Soneta.Types.Percent.Zero)
                value = Soneta.Types.Percent.Zero;

            _procentWFH = value;
            base.ProcentWFH = value;
        }
    }

    public Percent ProcentWFHOffice => Soneta.Types.Percent.Hundred - ProcentWFH;

    [Hidden]
    public Boolean IsReadOnlyForm
    {
        get
        {
            return Session.Login.WebUserInstance?.Host is Pracownik;
        }
    }

    #endregion
}
