using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using dorbenor.timetracking.Core;
using dorbenor.timetracking.Enums;
using dorbenor.timetracking.Interface;
using dorbenor.timetracking.pracazdalna;
using dorbenor.timetracking.pracazdalna.Model;
using dorbenor.timetracking.pracazdalna.Workers;
using Soneta.Business;
using Soneta.Business.Db;
using Soneta.Business.UI;
using Soneta.Kadry;
using Soneta.Tools;
using Soneta.Types;
[assembly: Worker(typeof(dorbenor.timetracking.Workers.ZbiorczaAkceptacja.ZbiorczaAkceptacjaWnioskowPZWorker), typeof(Soneta.Business.Db.Task))]

namespace dorbenor.timetracking.Workers.ZbiorczaAkceptacja
{
    public class ZbiorczaAkceptacjaWnioskowPZWorker
    {
        /// <summary>
        /// The tasks selected for bulk acceptance. The confirmation message shows their count.
        /// </summary>
        [Context(Required = true)] public Task[] Tasks
        {
            get;
            set;
        }

        [Context] public Session Session
        {
            get;
            set;
        }
        [Context] public Context Context
        {
            get;
            set;
        }

        [Action("Zaakceptuj prace zdalną",
            Mode =ActionMode.Progress | ActionMode.Silent,
            Priority = 10001,
            Target = ActionTarget.Row)]
        public MessageBoxInformation Zaakceptuj()
        {
            string komunikat = IsEnglish ? Tasks.Length + " task(s) will be accepted. Continue?" : "Zostanie zaakceptowanych " + Tasks.Length + " zadań. Kontynuować?";

            return new MessageBoxInformation() { Text = komunikat, YesHandler = YesHandler, NoHandler = NoHandler };
        }
        private object NoHandler()
        {
            return null;
        }

        /// <summary>
        /// Each task gets its own transaction, so a task that fails validation is skipped without
        /// undoing the tasks already committed.
        /// </summary>
        private object YesHandler()
        {
            foreach(var task in Tasks)
            {
                using (ITransaction t = Session.Logout(true))
                {
                    // Tasks whose workflow is not a remote-work request are skipped.
                    var wniosek = task.WFWorkflow.WgWFWorkflowPZ() as IRejestracjaPracaZdalna;
                    if (wniosek == null) continue;

                    try
                    {
                        // An accepted or cancelled-by-decision request must run its matching
                        // validation. If it lacks the interface, it throws and is skipped. Other
                        // defined statuses pass with no validation. An undefined enum value
                        // throws.
                        switch (wniosek.StatusWniosku)
                        {
                            case StatusWniosku.Zaakceptowany when wniosek is IWniosekAkceptacjaWalidacja walidacja:
                                walidacja.WalidacjaZaakceptuj();
                                break;
                            case StatusWniosku.AnulowanyDecyzja when wniosek is IWniosekAnulowanieAkceptacjaWalidacja anulowanieWalidacja:
                                anulowanieWalidacja.WalidacjaAnulowanieAkceptacja();
                                break;
                            case StatusWniosku.Zaakceptowany:
                            case StatusWniosku.AnulowanyDecyzja:
                                throw new ArgumentOutOfRangeException();
                            default:
                                if (!Enum.IsDefined(typeof(StatusWniosku), wniosek.StatusWniosku))
                                    throw new ArgumentOutOfRangeException();
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                        // On failure, the verifiers on the request's session are removed and the
                        // task is skipped. The transaction is then disposed without CommitUI, and
                        // no decision is recorded.
                        foreach (var verifier in wniosek.Session.Verifiers)
                            wniosek.Session.Verifiers.Remove(verifier);
                        continue;

                    }

                    // The decision is set inside the transaction, so it is saved only by the
                    // commit that follows.
                    task.SetUserDecision("Zaakceptuj", Context);
                    t.CommitUI();
                }
            }

            return null;

        }

        /// <summary>
        /// Returns false only when the login is an employee whose UI culture is Polish. Any
        /// non-employee login gets English.
        /// </summary>
        private bool IsEnglish
        {
            get
            {
                if (this.Session.Login.WebUserInstance.Host is Pracownik pracownikLog)
                {
                    Pracownik pracownik = Soneta.Kadry.KadryModule.GetInstance(this.Session).Pracownicy[pracownikLog.ID];
                    Soneta.Web.Business.Workers.WebUserInfoWorker cultureWorker = new Soneta.Web.Business.Workers.PracownikWebUserInfoWorker() { Pracownik = pracownik };
                    return !Object.Equals(cultureWorker.UICulture, Soneta.Tools.CoreTools.CulturePL);
                }
                else return true;

            }
        }
    }
}
