/*
 * Worker on a workflow that links it to work-from-abroad requests: the request the workflow
 * carries, and the request it asks to cancel. Setting the cancellation target first restores any
 * request previously linked to this workflow to Zatwierdzony and unlinks it. It then marks the new
 * request Anulowany, links it and assigns the employee's manager. The cancellable list holds the
 * logged-in employee's requests that start from the first day of last month, are in a status not
 * excluded, and do not come from RW or IW workflows. Two flags derive the read-only and visibility
 * state from the cancellation target's status.
 */
using dorbenor.timetracking.pracazdalna.Model;
using dorbenor.timetracking.Enums;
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
        // The by-workflow key returns a single row here: the request this workflow carries.
        return TimeTrackingPracaZdalnaModule.GetInstance(Context).WorksFromAbroad.WgWFWorkflow[Workflow];
      }
    }

    public WorkFromAbroad AnulowanieWorkFromAbroad {
      get
      {
        // Several requests may name this workflow for cancellation, but only the first is used.
        return TimeTrackingPracaZdalnaModule.GetInstance(Context).WorksFromAbroad.WgAnulowanieWFWorkflow[Workflow].FirstOrDefault();
      }
      set
      {
        // The earlier target is reverted first, so switching or clearing the field leaves the old
        // request approved and no longer linked to this workflow.
        WorkFromAbroad poprzedni = TimeTrackingPracaZdalnaModule.GetInstance(Context).WorksFromAbroad.WgAnulowanieWFWorkflow[Workflow].FirstOrDefault();
        if(poprzedni != null)
        {
            poprzedni.AnulowanieWFWorkflow = null;
            poprzedni.AnulowanieKierownik = null;
            poprzedni.StatusWniosku = StatusWniosku.Zatwierdzony;
            // Every verifier in the previous request's session is removed, not only those tied to
            // that request.
            foreach (Verifier verifier in poprzedni.Session.Verifiers)
            {
                poprzedni.Session.Verifiers.Remove(verifier);
            }
        }
        // Assigning null therefore only reverts the earlier target.
        if(value == null)
            return;
        value.StatusWniosku = StatusWniosku.Anulowany;
        value.AnulowanieWFWorkflow = Workflow;
        value.AnulowanieKierownik = Helper.KierownikHelper.GetKierownik(value.Pracownik, false);

      }
    }

    public View GetListAnulowanieWorkFromAbroad()
    {
      // Any day in the current month gives the first day of the previous month, so requests
      // starting last month or later qualify.
      Date fromDate = Date.Today.AddMonths(-1).FirstDayMonth();
      Pracownik pracownik = Helper.KierownikHelper.PracownikZalogowany(Workflow.Session);

      TimeTrackingPracaZdalnaModule module = TimeTrackingPracaZdalnaModule.GetInstance(this.Context);

      // Every status named below is excluded, so only unnamed statuses, such as Zatwierdzony and
      // Obp, can be cancelled.
      RowCondition condition = new FieldCondition.GreaterEqual("Okres.From", fromDate);
      condition &= new FieldCondition.NotEqual("StatusWniosku", StatusWniosku.AnulowanieZaakceptowany);
      condition &= new FieldCondition.NotEqual("StatusWniosku", StatusWniosku.DoAkceptacji);
      condition &= new FieldCondition.NotEqual("StatusWniosku", StatusWniosku.AnulowanieOdrzucony);
      condition &= new FieldCondition.NotEqual("StatusWniosku", StatusWniosku.DoAkceptacjiAnulowanie);
      condition &= new FieldCondition.NotEqual("StatusWniosku", StatusWniosku.DoDodatkowejAkceptacjiAnulowanie);
      condition &= new FieldCondition.NotEqual("StatusWniosku", StatusWniosku.Nowy);
      condition &= new FieldCondition.NotEqual("StatusWniosku", StatusWniosku.Anulowany);
      condition &= new FieldCondition.NotEqual("StatusWniosku", StatusWniosku.Odrzucony);
      condition &= new FieldCondition.NotEqual("StatusWniosku", StatusWniosku.DoDodatkowejAkceptacji);
      // Requests raised by workflows whose definition symbol is RW or IW are excluded as well.
      condition &= new FieldCondition.NotEqual("WFWorkflow.WorkflowDefinition.Symbol", "RW");
      condition &= new FieldCondition.NotEqual("WFWorkflow.WorkflowDefinition.Symbol", "IW");
      // The logged-in employee's own requests are listed; with no logged-in employee, an empty
      // view over the by-workflow key is returned instead.
      if (pracownik != null)
        return TimeTrackingPracaZdalnaModule.GetInstance(Workflow.Session).WorksFromAbroad.WgPracownik[pracownik][condition].CreateView();
      return new Soneta.Business.View(module.WorksFromAbroad.WgWFWorkflow, new List<WorkFromAbroad>());
    }

    public bool IsReadOnlyAnulowanieWniosek
    {
      get
      {
        // With no cancellation target the form stays editable. Once a target is linked, the form
        // is read-only unless the target is still at Anulowany, the status the setter gives it.
        if (AnulowanieWorkFromAbroad == null)
          return false;
        return AnulowanieWorkFromAbroad.StatusWniosku != StatusWniosku.Anulowany;
      }
    }


    public bool IsVisibilityPracownik
    {
      get
      {
        // Visible only while the target awaits cancellation acceptance, at either
        // DoAkceptacjiAnulowanie or DoDodatkowejAkceptacjiAnulowanie.
        if (AnulowanieWorkFromAbroad == null)
          return false;
        if (AnulowanieWorkFromAbroad.StatusWniosku != StatusWniosku.DoAkceptacjiAnulowanie)
          return AnulowanieWorkFromAbroad.StatusWniosku == StatusWniosku.DoDodatkowejAkceptacjiAnulowanie;
        return true;
      }
    }
}
