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

        public static bool CanCreate(WFWorkflow workflow, Task task, KrokiWorkflow krok, OperatorWorkflow odbiorca)
        {
            if (task == null)
                throw new ArgumentNullException(nameof(task));

            if (!(workflow.WgWFWorkflowPZ() is IRejestracjaPracaZdalna wniosek))
                return true;

            if (CheckOdbiorca(krok, odbiorca, wniosek))
                return true;

            switch (krok)
            {
                case KrokiWorkflow.PrzyjetoRejestracja:
                    if (odbiorca == OperatorWorkflow.Pracownik)
                    {
                        if (wniosek.StatusWniosku == StatusWniosku.Zarejestrowany) break;
                        else return true;
                    }

                    if (odbiorca == OperatorWorkflow.Kierownik)
                    {
                        if (wniosek.StatusWniosku != StatusWniosku.Zarejestrowany) { return true; }

                        if (task.TaskUser == null) return true;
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
                default:
                    return true;
            }

            return false;
        }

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
            args.Body = PathDescriptorInfo.Format((string) dane.Tresc, wniosek);

            switch (odbiorca)
            {
                case OperatorWorkflow.Pracownik:
                    if (!(wniosek is IWniosekPracownik pracownik))
                        throw new NotSupportedException(
                            $"Obiekt {wniosek.GetType()} nie implementuje interfejsu {nameof(IRejestracjaPracaZdalna)}");
                    if (pracownik.Pracownik == null || !EnovaMail.TestMail(pracownik.Pracownik.EMAIL))
                        break;
                    args.To = pracownik.Pracownik.EMAIL;
                    break;
                case OperatorWorkflow.Kierownik:
                    if (!(wniosek is IWniosekKierownik wnioseKierownik))
                        throw new NotSupportedException(
                            $"Obiekt {wniosek.GetType()} nie implementuje interfejsu {nameof(IRejestracjaPracaZdalna)}");

                    if (wnioseKierownik is IWniosekAnulowanieBase w)
                    {
                        if (w.AnulowanieWFWorkflow != null)
                        {
                            if (w.AnulowanieKierownik == null ||
                                !EnovaMail.TestMail(w.AnulowanieKierownik.EMAIL))
                                break;
                            args.To = w.AnulowanieKierownik.EMAIL;
                        }
                        else
                        {
                            if (wnioseKierownik.Kierownik == null ||
                                !EnovaMail.TestMail(wnioseKierownik.Kierownik.EMAIL))
                                break;
                            args.To = wnioseKierownik.Kierownik.EMAIL;
                        }
                    }
                    else
                    {
                        if (wniosek.Kierownik == null || !EnovaMail.TestMail(wniosek.Kierownik.EMAIL))
                            break;
                        args.To = wniosek.Kierownik.EMAIL;
                    }

                    break;
                case OperatorWorkflow.PracownikHR:
                    if (!(wniosek is IPracownikHR wnioseHrType))
                        throw new ArgumentOutOfRangeException(nameof(odbiorca), odbiorca, null);
                    if (wnioseHrType.DzialWydzialu == null ||
                        !EnovaMail.TestMail(wnioseHrType.DzialWydzialu.PracownikHR?.EMAIL))
                        break;
                    args.To = wnioseHrType.DzialWydzialu.PracownikHR.EMAIL;
                    break;
                case OperatorWorkflow.ZainteresowaniHR:
                    args.To = dane.EmailHr;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(odbiorca), odbiorca, null);
            }
        }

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
                    if (wniosek is IWniosekPracownik w)
                    {
                        if (w.Pracownik != null && EnovaMail.TestMail(w.Pracownik.EMAIL))
                            break;
                    }

                    return true;
                case OperatorWorkflow.Kierownik:
                    if (wniosek is IWniosekKierownik w2)
                    {
                        if (w2.Kierownik != null && EnovaMail.TestMail(w2.Kierownik.EMAIL))
                            break;
                    }

                    return true;
                case OperatorWorkflow.PracownikHR:
                    {
                        if (wniosek is IPracownikHR w3)
                        {
                            if (w3.DzialWydzialu != null &&
                                EnovaMail.TestMail(w3.DzialWydzialu.PracownikHR?.EMAIL))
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

        public static dorbenor.timetracking.Core.PowiadomienieWniosek GetPowiadomieniePZ(IRejestracjaPracaZdalna wniosek,
            KrokiWorkflow krok, OperatorWorkflow odbiorca)
        {
            return TimeTrackingCoreModule
                .GetInstance(wniosek.Session).PowiadomWnioski.WgPracownikDefinicja[wniosek.Definicja, krok, odbiorca];
        }

    }
}
