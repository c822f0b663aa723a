/*
 * Decides whether a workflow step should produce an email about a remote-work request and fills
 * that email's subject, body and recipient. Both CanCreate and CreateContent first resolve the
 * workflow to an IRejestracjaPracaZdalna request, then look up the notification template for the
 * request's definition, step and recipient through GetPowiadomieniePZ. CanCreate runs
 * CheckOdbiorca for template and address checks, then applies per-step status rules. CreateContent
 * formats the template against the request and picks the address by recipient role. A true result
 * from CanCreate or CheckOdbiorca marks a failed check; false means every check passed.
 */
using System;
using Soneta.Business.Db;
using Soneta.Core;
using Soneta.Kadry;
using Soneta.Types;
using Soneta.Workflow;
using dorbenor.timetracking.Core;
using dorbenor.timetracking.Enums;
using dorbenor.timetracking.Interface;
using dorbenor.timetracking.Model;
using dorbenor.timetracking.pracazdalna.Interfaces;

namespace dorbenor.timetracking.pracazdalna.Model
{
    internal class PowiadomieniaPracaZdalna : PowiadomienieWniosek
    {
        public PowiadomieniaPracaZdalna(Soneta.Business.RowCreator creator) :
            base(creator)
        {
        }

        public PowiadomieniaPracaZdalna(DefWniosku definicja) : base(definicja)
        {
        }

        /// <summary>
        /// Returns true when any check fails and false only when the switch below ends in a break.
        /// For example, step Zaakceptowany with status Zatwierdzony reaches the break and returns
        /// false, while the same step with status Odrzucony returns true.
        /// </summary>
        public static bool CanCreate(WFWorkflow workflow, Task task, KrokiWorkflow krok, OperatorWorkflow odbiorca)
        {
            if (task == null)
                throw new ArgumentNullException(nameof(task));

            // Workflows that do not resolve to a remote-work request return true at once, before
            // any template lookup.
            if (!(workflow.WgWFWorkflowPZ() is IRejestracjaPracaZdalna wniosek))
                return true;

            // Template, blocking and address checks come first, so the status rules below only run
            // for recipients with a usable template and a valid address.
            if (CheckOdbiorca(krok, odbiorca, wniosek))
                return true;

            switch (krok)
            {
                case KrokiWorkflow.PrzyjetoRejestracja:
                    // The employee passes only while the request is still in Zarejestrowany
                    // status.
                    if (odbiorca == OperatorWorkflow.Pracownik)
                    {
                        if (wniosek.StatusWniosku == StatusWniosku.Zarejestrowany) break;
                        else return true;
                    }

                    if (odbiorca == OperatorWorkflow.Kierownik)
                    {
                        if (wniosek.StatusWniosku != StatusWniosku.Zarejestrowany) { return true; }

                        if (task.TaskUser == null) return true;
                        // The manager passes if the definition's extended mail setting is anything
                        // other than Nie. With Nie, the manager passes only when the task's user
                        // has the same ID as the request's manager.
                        if (wniosek.Definicja.RozszezonePowiadomiaMail != WniosekPowiadomieMail.Nie ||
                            ((Pracownik)task.TaskUser).ID == wniosek.Kierownik.ID) break;

                        return true;
                    }

                    if (odbiorca == OperatorWorkflow.PracownikHR)
                    {
                        if (wniosek.StatusWniosku == StatusWniosku.WeryfikacjaHR) break;
                        else return true;
                    }

                    if (odbiorca == OperatorWorkflow.WspolpracownikHR)
                    {
                        if (wniosek.StatusWniosku == StatusWniosku.DoWeryfikacji) break;
                        else return true;
                    }

                    // Any recipient not handled above passes only if it is ZainteresowaniHR and
                    // the request also implements IWniosekHr.
                    if (wniosek is IWniosekHr)
                    {
                        if (odbiorca == OperatorWorkflow.ZainteresowaniHR) break;
                    }

                    return true;
                case KrokiWorkflow.Zaakceptowany:
                    if (wniosek.StatusWniosku != StatusWniosku.Zatwierdzony)
                        return true;
                    break;
                case KrokiWorkflow.Odrzucony:
                    if (wniosek.StatusWniosku != StatusWniosku.Odrzucony)
                        return true;
                    break;
                case KrokiWorkflow.Wycofany:
                    if (wniosek.StatusWniosku != StatusWniosku.Wycofany)
                        return true;
                    break;
                case KrokiWorkflow.Zrealizowany:
                    if (wniosek.StatusWniosku != StatusWniosku.Zrealizowany)
                        return true;
                    break;
                case KrokiWorkflow.PrzyjetoAnulowanie:
                    // A cancellation passes only for the manager recipient, a request in Anulowany
                    // status and a task with a user. It then applies the same extended-mail or
                    // same-ID rule as the registration step.
                    IWniosekStatus<StatusWniosku> dokument = wniosek;
                    if (dokument == null)
                        return true;

                    if (!(dokument is IWniosekKierownik kierownik) || odbiorca != OperatorWorkflow.Kierownik)
                        return true;

                    if (dokument.StatusWniosku != StatusWniosku.Anulowany)
                        return true;

                    if (task.TaskUser == null)
                        return true;

                    if (wniosek.Definicja.RozszezonePowiadomiaMail == WniosekPowiadomieMail.Nie &&
                        ((Pracownik)task.TaskUser).ID != kierownik.Kierownik.ID)
                        return true;
                    break;
                case KrokiWorkflow.Zakonczony:
                    if (wniosek.StatusWniosku != StatusWniosku.Zakonczony)
                        return true;
                    break;
                // Steps not listed here always return true.
                default:
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Fills args in place and changes nothing when the workflow is not a remote-work request
        /// or no template exists. When an address fails EnovaMail.TestMail, To is left as it was
        /// but Subject and Body are still set.
        /// </summary>
        public static void CreateContent(WFWorkflow workflow, KrokiWorkflow krok, OperatorWorkflow odbiorca,
            ref SysNotificationContentHandleEventArgs args, Task task = null)
        {
            if (!(workflow.WgWFWorkflowPZ() is IRejestracjaPracaZdalna wniosek))
                return;

            PowiadomienieWniosek dane = GetPowiadomieniePZ(wniosek, krok, odbiorca);

            if (dane == null)
                return;

            //Temat maila
            args.Subject = string.IsNullOrEmpty(dane.Temat)
                ? $"{dane.Krok} - {dane.Operator}"
                : PathDescriptorInfo.Format(dane.Temat, wniosek);

            //Tresc maila
            args.Body = PathDescriptorInfo.Format(dane.Tresc, wniosek);

            // Only the Pracownik, Kierownik, PracownikHR and ZainteresowaniHR recipients are
            // handled here. Any other recipient throws.
            switch (odbiorca)
            {
                case OperatorWorkflow.Pracownik:
                    if (!(wniosek is IWniosekPracownik wniosekPracownik))
                        throw new NotSupportedException(
                            $"Obiekt {wniosek.GetType()} nie implementuje interfejsu {nameof(IRejestracjaPracaZdalna)}");
                    if (wniosekPracownik.Pracownik == null || !EnovaMail.TestMail(wniosekPracownik.Pracownik.EMAIL))
                        break;
                    args.To = wniosekPracownik.Pracownik.EMAIL;
                    break;
                case OperatorWorkflow.Kierownik:
                    if (!(wniosek is IWniosekKierownik wniosekKierownik))
                        throw new NotSupportedException(
                            $"Obiekt {wniosek.GetType()} nie implementuje interfejsu {nameof(IRejestracjaPracaZdalna)}");

                    // For requests that can be cancelled, an existing cancellation workflow sends
                    // the mail to the cancellation manager instead of the request's manager.
                    if (wniosekKierownik is IWniosekAnulowanieBase wniosekAnulowanie)
                    {
                        if (wniosekAnulowanie.AnulowanieWFWorkflow != null)
                        {
                            if (wniosekAnulowanie.AnulowanieKierownik == null ||
                                !EnovaMail.TestMail(wniosekAnulowanie.AnulowanieKierownik.EMAIL))
                                break;
                            args.To = wniosekAnulowanie.AnulowanieKierownik.EMAIL;
                        }
                        else
                        {
                            if (wniosekKierownik.Kierownik == null ||
                                !EnovaMail.TestMail(wniosekKierownik.Kierownik.EMAIL))
                                break;
                            args.To = wniosekKierownik.Kierownik.EMAIL;
                        }
                    }
                    else
                    {
                        // Manager requests without cancellation support use the manager exposed
                        // directly on the remote-work request.
                        if (wniosek.Kierownik == null || !EnovaMail.TestMail(wniosek.Kierownik.EMAIL))
                            break;
                        args.To = wniosek.Kierownik.EMAIL;
                    }

                    break;
                case OperatorWorkflow.PracownikHR:
                    if (!(wniosek is IPracownikHR wniosekHR))
                        throw new ArgumentOutOfRangeException(nameof(odbiorca), odbiorca, null);
                    if (wniosekHR.DzialWydzialu == null ||
                        !EnovaMail.TestMail(wniosekHR.DzialWydzialu.PracownikHR?.EMAIL))
                        break;
                    args.To = wniosekHR.DzialWydzialu.PracownikHR.EMAIL;
                    break;
                case OperatorWorkflow.ZainteresowaniHR:
                    // The address comes straight from the template here; it is only checked for
                    // validity in CheckOdbiorca.
                    args.To = dane.EmailHr;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(odbiorca), odbiorca, null);
            }
        }

        /// <summary>
        /// Returns true when there is no template, the template is blocked (Zablokowana), or the
        /// recipient has no valid address. WspolpracownikHR and Zastepca always return true. A
        /// PracownikHR recipient on a request that is not IPracownikHR throws instead of returning.
        /// </summary>
        protected static bool CheckOdbiorca(KrokiWorkflow krok, OperatorWorkflow odbiorca, IRejestracjaPracaZdalna wniosek)
        {
            PowiadomienieWniosek dane = GetPowiadomieniePZ(wniosek, krok, odbiorca);

            if (dane == null)
                return true;

            if (dane.Zablokowana)
                return true;

            switch (odbiorca)
            {
                case OperatorWorkflow.Pracownik:
                    if (wniosek is IWniosekPracownik wniosekPracownik)
                    {
                        if (wniosekPracownik.Pracownik != null && EnovaMail.TestMail(wniosekPracownik.Pracownik.EMAIL))
                            break;
                    }

                    return true;
                case OperatorWorkflow.Kierownik:
                    if (wniosek is IWniosekKierownik wniosekKierownik)
                    {
                        if (wniosekKierownik.Kierownik != null && EnovaMail.TestMail(wniosekKierownik.Kierownik.EMAIL))
                            break;
                    }

                    return true;
                case OperatorWorkflow.PracownikHR:
                    {
                        if (wniosek is IPracownikHR wniosekHR)
                        {
                            // The HR employee is taken from the department (DzialWydzialu). A
                            // missing HR employee gives a null address, which is passed to
                            // TestMail.
                            if (wniosekHR.DzialWydzialu != null &&
                                EnovaMail.TestMail(wniosekHR.DzialWydzialu.PracownikHR?.EMAIL))
                                break;

                            return true;
                        }

                        throw new ArgumentOutOfRangeException(nameof(odbiorca), odbiorca, null);
                    }
                case OperatorWorkflow.WspolpracownikHR:
                case OperatorWorkflow.Zastepca:
                    return true;
                case OperatorWorkflow.ZainteresowaniHR:
                    if (EnovaMail.TestMail(dane.EmailHr))
                        break;
                    return true;
                default:
                    throw new ArgumentOutOfRangeException(nameof(odbiorca), odbiorca, null);
            }
            return false;
        }

        /// <summary>
        /// Looks up the template in the core module instance of the request's session, keyed by
        /// request definition, step and recipient. Every caller treats a null result as having no
        /// template.
        /// </summary>
        public static dorbenor.timetracking.Core.PowiadomienieWniosek GetPowiadomieniePZ(IRejestracjaPracaZdalna wniosek,
            KrokiWorkflow krok, OperatorWorkflow odbiorca)
        {
            return TimeTrackingCoreModule
                .GetInstance(wniosek.Session).PowiadomWnioski.WgPracownikDefinicja[wniosek.Definicja, krok, odbiorca];
        }

    }
}
