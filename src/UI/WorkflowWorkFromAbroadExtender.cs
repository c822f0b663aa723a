using dorbenor.timetracking.pracazdalna.Model;
using dorbenor.timetracking.Enums;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Soneta.Types;

using Soneta.Business;
using Soneta.Tools;
using Soneta.Workflow;
using Soneta.Kadry;
using Soneta.Business.Db;
using dorbenor.timetracking.Helper;
[assembly: Worker(typeof(dorbenor.timetracking.pracazdalna.UI.WorkflowWorkFromAbroadExtender), typeof(Soneta.Workflow.WFWorkflow))]

namespace dorbenor.timetracking.pracazdalna.UI;

public class WorkflowWorkFromAbroadExtender
{
    [Context]
    public Context Context { get; set; }

    [Context]
    public WFWorkflow Workflow { get; set; }

    public WorkFromAbroad WorkFromAbroad {
      get
      {
        return TimeTrackingPracaZdalnaModule.GetInstance(Context).WorksFromAbroad.WgWFWorkflow[Workflow];
      }
    }

    public WorkFromAbroad AnulowanieWorkFromAbroad {
      get
      {
        return TimeTrackingPracaZdalnaModule.GetInstance(Context).WorksFromAbroad.WgAnulowanieWFWorkflow[Workflow].FirstOrDefault();
      }
      set
      {
        WorkFromAbroad wtf = TimeTrackingPracaZdalnaModule.GetInstance(Context).WorksFromAbroad.WgAnulowanieWFWorkflow[Workflow].FirstOrDefault();
        if(wtf != null)
        {
            wtf.AnulowanieWFWorkflow = null;
            wtf.AnulowanieKierownik = null;
            wtf.StatusWniosku = StatusWniosku.Zatwierdzony;
            foreach (Verifier v in wtf.Session.Verifiers)
            {
                wtf.Session.Verifiers.Remove(v);
            }
        }
        if(value == null)
            return;
        value.StatusWniosku = (StatusWniosku)4;
        value.AnulowanieWFWorkflow = Workflow;
        value.AnulowanieKierownik = Helper.KierownikHelper.GetKierownik(value.Pracownik, false);

      }
    }

    public View GetListAnulowanieWorkFromAbroad()
    {
      Date r2 = Date.Today.AddMonths(-1).FirstDayMonth();
      Pracownik pracownik = Helper.KierownikHelper.PracownikZalogowany(Workflow.Session);

      TimeTrackingPracaZdalnaModule module = TimeTrackingPracaZdalnaModule.GetInstance(this.Context);

      RowCondition cd;
      cd = new FieldCondition.GreaterEqual("Okres.From", r2);
      cd &= new FieldCondition.NotEqual("StatusWniosku", (object)(StatusWniosku)7);
      cd &= new FieldCondition.NotEqual("StatusWniosku", (object)(StatusWniosku)1);
      cd &= new FieldCondition.NotEqual("StatusWniosku", (object)(StatusWniosku)8);
      cd &= new FieldCondition.NotEqual("StatusWniosku", (object)(StatusWniosku)5);
      cd &= new FieldCondition.NotEqual("StatusWniosku", (object)(StatusWniosku)10);
      cd &= new FieldCondition.NotEqual("StatusWniosku", (object)(StatusWniosku)0);
      cd &= new FieldCondition.NotEqual("StatusWniosku", (object)(StatusWniosku)4);
      cd &= new FieldCondition.NotEqual("StatusWniosku", (object)(StatusWniosku)3);
      cd &= new FieldCondition.NotEqual("StatusWniosku", (object)(StatusWniosku)11);
      cd &= new FieldCondition.NotEqual("WFWorkflow.WorkflowDefinition.Symbol", (object)"RW");
      cd &= new FieldCondition.NotEqual("WFWorkflow.WorkflowDefinition.Symbol", (object)"IW");
      if (pracownik != null)
        return TimeTrackingPracaZdalnaModule.GetInstance(Workflow.Session).WorksFromAbroad.WgPracownik[pracownik][cd].CreateView();
      return new Soneta.Business.View(module.WorksFromAbroad.WgWFWorkflow, (IList)new List<WorkFromAbroad>());
    }

    public bool IsReadOnlyAnulowanieWniosek
    {
      get
      {
        if (AnulowanieWorkFromAbroad == null)
          return false;
        return AnulowanieWorkFromAbroad.StatusWniosku != (StatusWniosku)4;
      }
    }


    public bool IsVisibilityPracownik
    {
      get
      {
        if (AnulowanieWorkFromAbroad == null)
          return false;
        if (AnulowanieWorkFromAbroad.StatusWniosku != (StatusWniosku)5)
          return AnulowanieWorkFromAbroad.StatusWniosku == (StatusWniosku)10;
        return true;
      }
    }
}
