/*
 * Provides a menu and toolbar action on RejestracjaPracyZdalnej and WorkFromAbroad rows that
 * applies the decision chosen in the params to the request within one transaction. Each decision
 * first checks StatusWniosku and throws when it does not match. Otherwise it calls the matching
 * action interface if the request implements it. Accept and reject close WFWorkflow, the two
 * cancellation decisions close AnulowanieWFWorkflow, and AnulujAkceptacje closes no workflow.
 * CommitUI runs after the switch.
 */
using dorbenor.timetracking.Enums;
using dorbenor.timetracking.Helper;
using dorbenor.timetracking.Interface;
using dorbenor.timetracking.Model;
using dorbenor.timetracking.pracazdalna.Model;
using Soneta.Business;
using Soneta.Kadry;
using Soneta.Tools;
using System;
[assembly: Worker(typeof(dorbenor.timetracking.pracazdalna.Workers.PodejmijDecyjeWnioskuPZWorker), typeof(dorbenor.timetracking.pracazdalna.Model.RejestracjaPracyZdalnej))]
[assembly: Worker(typeof(dorbenor.timetracking.pracazdalna.Workers.PodejmijDecyjeWnioskuPZWorker), typeof(dorbenor.timetracking.pracazdalna.Model.WorkFromAbroad))]

namespace dorbenor.timetracking.pracazdalna.Workers
{
    public class PodejmijDecyjeWnioskuPZWorker
    {
        [Context]
        public PodejmijDecyjeWnioskuPZWorkerParams Params { get; set; }

        [Context]
        public Session Session { get; set; }

        [Context]
        public IRejestracjaPracaZdalna Wniosek { get; set; }

        [Action("Podejmij decyzje wniosku", Target = ActionTarget.Menu | ActionTarget.ToolbarWithText)]
        public void Import()
        {
            // An exception thrown inside the switch leaves the block before CommitUI is reached.
            using (ITransaction transaction = Session.Logout(true))
            {
                // A Decyzja value without a case here changes nothing and still reaches CommitUI.
                switch (Params.Decyzja)
                {
                    case TypDecyzji.Zaakceptuj:
                        // Accepting requires DoAkceptacji or DoDodatkowejAkceptacji, and any other
                        // status throws.
                        if (Wniosek.StatusWniosku == StatusWniosku.DoAkceptacji ||
                            Wniosek.StatusWniosku == StatusWniosku.DoDodatkowejAkceptacji)
                        {
                            // A request that is not IWniosekAkceptacja passes the status check but
                            // is left unchanged, and no workflow is closed.
                            if (Wniosek is IWniosekAkceptacja)
                            {
                                (Wniosek as IWniosekAkceptacja).AkcjaZaakceptuj();
                                if (Wniosek.WFWorkflow != null)
                                {
                                    // The main workflow is closed with TaskProgress.Success only
                                    // after AkcjaZaakceptuj has run.
                                    WorkflowHelper.CloseWfWorkflow(Wniosek.WFWorkflow, Soneta.Business.Db.TaskProgress.Success); 
                                }
                            }
                        }
                        else
                            throw new Exception("Dla decyzji Zaakceptuj status wniosku musi być: Do akceptacji");
                        break;
                    case TypDecyzji.Odrzuc:
                        if (Wniosek.StatusWniosku == StatusWniosku.DoAkceptacji ||
                            Wniosek.StatusWniosku == StatusWniosku.DoDodatkowejAkceptacji)
                        {
                            // Rejection mirrors acceptance: it allows the same two statuses, needs
                            // IWniosekOdzucenie to act, and also closes WFWorkflow with Success.
                            if (Wniosek is IWniosekOdzucenie)
                            {
                                (Wniosek as IWniosekOdzucenie).AkcjaOdrzuc();
                                if (Wniosek.WFWorkflow != null)
                                {
                                    WorkflowHelper.CloseWfWorkflow(Wniosek.WFWorkflow, Soneta.Business.Db.TaskProgress.Success); 
                                }
                            }
                        }
                        else
                            throw new Exception("Dla decyzji Odrzuć status wniosku musi być: Do akceptacji");
                        break;
                    case TypDecyzji.AnulujAkceptacje:
                        // Cancelling an acceptance is allowed only from Zaakceptowany.
                        if (Wniosek.StatusWniosku == StatusWniosku.Zaakceptowany)
                        {
                            // Unlike the other decisions, this path closes neither WFWorkflow nor
                            // AnulowanieWFWorkflow.
                            if (Wniosek is IWniosekAnulowanieAkceptacja)
                            {
                                (Wniosek as IWniosekAnulowanieAkceptacja).AkcjaAnulujAkceptacja();
                            }
                        }
                        else
                            throw new Exception("Dla decyzji anuluj status wniosku musi być: Zaakceptowany");
                        break;
                    case TypDecyzji.ZaakceptujAnulowanie:
                        // This calls the same AkcjaAnulujAkceptacja as AnulujAkceptacje, but only
                        // from the two cancellation statuses, and it also closes
                        // AnulowanieWFWorkflow.
                        if (Wniosek.StatusWniosku == StatusWniosku.DoAkceptacjiAnulowanie ||
                            Wniosek.StatusWniosku == StatusWniosku.DoDodatkowejAkceptacjiAnulowanie)
                        {
                            if (Wniosek is IWniosekAnulowanieAkceptacja)
                            {
                                (Wniosek as IWniosekAnulowanieAkceptacja).AkcjaAnulujAkceptacja();
                                if (Wniosek.AnulowanieWFWorkflow != null)
                                {
                                    WorkflowHelper.CloseWfWorkflow(Wniosek.AnulowanieWFWorkflow, Soneta.Business.Db.TaskProgress.Success); 
                                }
                            }
                        }
                        else
                            throw new Exception("Dla decyzji Zaakceptuj anulowanie status wniosku musi być: Do akceptacji anulowanie");
                        break;
                    case TypDecyzji.OdrzucAnulowanie:
                        if (Wniosek.StatusWniosku == StatusWniosku.DoAkceptacjiAnulowanie ||
                            Wniosek.StatusWniosku == StatusWniosku.DoDodatkowejAkceptacjiAnulowanie)
                        {
                            // Refusing a cancellation accepts the same two cancellation statuses
                            // and acts only when the request is IWniosekAnulowanieOdrzuc.
                            if (Wniosek is IWniosekAnulowanieOdrzuc)
                            {
                                (Wniosek as IWniosekAnulowanieOdrzuc).AkcjaAnulujOdrzuć();
                                if (Wniosek.AnulowanieWFWorkflow != null)
                                {
                                    // Here the cancellation workflow is closed, not the main one,
                                    // again with Success.
                                    WorkflowHelper.CloseWfWorkflow(Wniosek.AnulowanieWFWorkflow, Soneta.Business.Db.TaskProgress.Success); 
                                }
                            }
                        }
                        else
                            throw new Exception("Dla decyzji Odrzucenie anulowania status wniosku musi być: Do akceptacji anulowanie lub Do dodatkowej akceptacji anulowanie");
                        break;
                }
                transaction.CommitUI();
            }
        }
    }
}
