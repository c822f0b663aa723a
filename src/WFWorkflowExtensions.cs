/*
 * Extension methods that let workflow definitions work with remote-work requests without knowing
 * their concrete type. WgWFWorkflowPZ is the shared entry point: it finds the request row attached
 * to a workflow, either a RejestracjaPracyZdalnej or a WorkFromAbroad. The other methods take that
 * row and dispatch on the interfaces it implements. WykonajAkcjePZ runs a named action, IsEnablePZ
 * assigns a task to a user or role, GetTaskUsersPZ lists candidate users, and GenerujWniosekPZ
 * creates a new request for the current employee, while notification checks and content go to
 * PowiadomieniaPracaZdalna.
 */
using Soneta.Business;
using Soneta.Business.Db;
using Soneta.Kadry;
using Soneta.Workflow;
using System;
using System.Collections.Generic;
using System.Linq;
using dorbenor.timetracking.Core;
using dorbenor.timetracking.Interface;
using dorbenor.timetracking.pracazdalna.Interfaces;
using dorbenor.timetracking.pracazdalna.Model;

namespace dorbenor.timetracking.pracazdalna
{
    public static class WFWorkflowExtensions
    {
        /// <summary>
        /// Metoda zwraca instancję wniosku, która jest przypisana do szablonu obiegówki.
        /// </summary>
        public static IRow WgWFWorkflowPZ(this WFWorkflow workflow)
        {
            var module = TimeTrackingPracaZdalnaModule.GetInstance(workflow.Session);
            // Each getter first looks up a request whose own workflow is this one, then falls back
            // to the first request that uses it as its cancellation workflow, so a cancellation
            // workflow also resolves to the request it cancels.
            var instanceGetters = new Dictionary<Type, Func<IRow>>
            {
                { typeof(RejestracjaPracyZdalnej), () => module.RejPracyZdalnej.WgWFWorkflow[workflow] ??
                                                         module.RejPracyZdalnej.WgAnulowanieWFWorkflow[workflow].FirstOrDefault() },
                { typeof(WorkFromAbroad), () => module.WorksFromAbroad.WgWFWorkflow[workflow] ??
                                                module.WorksFromAbroad.WgAnulowanieWFWorkflow[workflow].FirstOrDefault() },

            };

            // The list fixes the search order: a remote-work registration wins over a
            // work-from-abroad request when both are linked.
            var typyWnioskow = new List<Type>
            {
                typeof(RejestracjaPracyZdalnej),
                typeof(WorkFromAbroad)
            };

            // The matching getter runs twice, once in the filter and once in the projection; the
            // result is null when no type has a linked request.
            return typyWnioskow.Where(item => instanceGetters[item]() != null)
                .Select(item => instanceGetters[item]())
                .FirstOrDefault();
        }
        /// <summary>
        /// Wykonaj akcje na podstawiew typu wniosku znajdującego się w obiegówce.
        /// </summary>
        public static void WykonajAkcjePZ(this AkcjeWniosku akcja, WFWorkflow workflow)
        {
            var instance = workflow.WgWFWorkflowPZ();

            // Without a linked request no action can be dispatched, so this is reported as an
            // error instead of being ignored.
            if (instance == null)
            {
                throw new Exception("Brak wyboru wniosku. Należy wskazać wniosek który ma zostać procesowany.");
            }

            // Each arm pairs an action with the interface that provides it and binds that method
            // of the found request as a delegate; for example Zaakceptuj on a request implementing
            // IWniosekAkceptacja yields its AkcjaZaakceptuj. An action the request does not
            // support, or any unlisted value, gives null.
            Action action = akcja switch
            {
                AkcjeWniosku.Potwierdz when instance is IWniosekPotwierdzenie w => w.AkcjaPotwierdz,
                AkcjeWniosku.AnulujPotwierdz when instance is IWniosekAnulowaniePotwierdzenie w => w.AkcjaAnulujPotwierdz,
                AkcjeWniosku.DoAkceptacji when instance is IWniosekDoAkceptacji w => w.AkcjaDoAkceptacji,
                AkcjeWniosku.WalidacjaDoAkceptacji when instance is IWniosekDoAkceptacjiWalidacja w => w.WalidacjaDoAkceptacji,
                AkcjeWniosku.Zaakceptuj when instance is IWniosekAkceptacja w => w.AkcjaZaakceptuj,
                AkcjeWniosku.WalidacjaZaakceptuj when instance is IWniosekAkceptacjaWalidacja w => w.WalidacjaZaakceptuj,
                AkcjeWniosku.Odrzuc when instance is IWniosekOdzucenie w => w.AkcjaOdrzuc,
                AkcjeWniosku.WalidacjaOdrzuc when instance is IWniosekOdzucenieWalidacja w => w.WalidacjaOdrzuc,
                AkcjeWniosku.UsunOdrzuc when instance is IWniosekUsuniecie w => w.AkcjaUsuńOdrzuć,
                AkcjeWniosku.AnulowanieDoAkceptacji when instance is IWniosekAnulowanieDoAkceptacji w =>
                    w.AkcjaAnulowanieDoAkceptacji,
                AkcjeWniosku.WalidacjaAnulowanieDoAkceptacji when instance is IWniosekAnulowanieDoAkceptacjiWalidacja w =>
                    w.WalidacjaAnulowanieDoAkceptacji,
                AkcjeWniosku.AnulowanieAkceptacja when instance is IWniosekAnulowanieAkceptacja w =>
                    w.AkcjaAnulujAkceptacja,
                AkcjeWniosku.WalidacjaAnulowanieAkceptacja when instance is IWniosekAnulowanieAkceptacjaWalidacja w =>
                    w.WalidacjaAnulowanieAkceptacja,
                AkcjeWniosku.AnulujOdrzuc when instance is IWniosekAnulowanieOdrzuc w => w.AkcjaAnulujOdrzuć,
                AkcjeWniosku.WalidacjaAnulowanieOdrzuc when instance is IWniosekAnulowanieOdrzucWalidacja w =>
                    w.WalidacjaAnulowanieOdrzuc,
                AkcjeWniosku.AkcjaDoAkceptacjiHR when instance is IWniosekDoAkceptacjiHr w => w.AkcjaDoAkceptacjiHR,
                AkcjeWniosku.WalidacjaDoAkceptacjiHR when instance is IWniosekDoAkceptacjiWalidacjaHr w =>
                    w.WalidacjaDoAkceptacjiHR,
                AkcjeWniosku.AkcjaZaakceptujHR when instance is IWniosekAkceptacjaHr w => w.AkcjaZaakceptujHR,
                AkcjeWniosku.WalidacjaZaakceptujHR when instance is IWniosekAkceptacjaWalidacjaHr w =>
                    w.WalidacjaZaakceptujHR,
                AkcjeWniosku.AkcjaOdrzucHR when instance is IWniosekOdzucenieHr w => w.AkcjaOdrzucHR,
                AkcjeWniosku.WalidacjaOdrzucHR when instance is IWniosekOdzucenieWalidacjaHr w => w.WalidacjaOdrzucHR,
                AkcjeWniosku.AkcjaAnulowanieDoAkceptacjiHR when instance is IWniosekAnulowanieDoAkceptacjiHr w =>
                    w.AkcjaAnulowanieDoAkceptacjiHR,
                AkcjeWniosku.WalidacjaAnulowanieDoAkceptacjiHR when instance is
                    IWniosekAnulowanieDoAkceptacjiWalidacjaHr w => w.WalidacjaAnulowanieDoAkceptacjiHR,
                AkcjeWniosku.AkcjaAnulujAkceptacjaHR when instance is IWniosekAnulowanieAkceptacjaHr w =>
                    w.AkcjaAnulujAkceptacjaHR,
                AkcjeWniosku.WalidacjaAnulowanieAkceptacjaHR when instance is
                    IWniosekAnulowanieAkceptacjaWalidacjaHr w => w.WalidacjaAnulowanieAkceptacjaHR,
                AkcjeWniosku.AkcjaAnulujOdrzućHR when instance is IWniosekAnulowanieOdrzucHr w => w.AkcjaAnulujOdrzućHR,
                AkcjeWniosku.WalidacjaAnulowanieOdrzucHR when instance is IWniosekAnulowanieOdrzucWalidacjaHr w =>
                    w.WalidacjaAnulowanieOdrzucHR,
                AkcjeWniosku.WalidacjaDniPage when instance is IDniPageWalidacja w => w.WalidacjaDniPage,
                AkcjeWniosku.WalidacjaLokalizacjePage when instance is
                    ILokalizacjePageWalidacja w => w.WalidacjaLokalizacjePage,
                AkcjeWniosku.WalidacjaOswiadczeniePage when instance is IRejestracjaPracaZdalna w => w.WalidacjaOswiadczeniePage,
                _ => null,
            };
            // A null delegate means the request does not support the action, and nothing runs.
            action?.Invoke(); // Bezpieczne wywołanie akcji, jeśli została znaleziona
        }

        public static WFWorkflow GenerujWniosekPZ<T>(this WFWorkflow workflow, Context context) where T : IRow
        {
            Pracownik pracownik = null;
            Session session = workflow.Session;
            IWebUser webUser = session.Login.WebUserInstance;
            IRejestracjaPracaZdalna rejestracjaPracyZdalna = workflow.WgWFWorkflowPZ() as IRejestracjaPracaZdalna;

            // If the workflow already has a registration, that registration's own workflow is
            // returned and nothing new is created.
            if (rejestracjaPracyZdalna is not null)
                return rejestracjaPracyZdalna.WFWorkflow;

            // For a web login whose host is an employee, the employee is looked up by the host's
            // ID.
            if (webUser is not null && typeof(Pracownik).IsAssignableFrom(webUser.HostType))
            {
                pracownik = KadryModule.GetInstance(workflow.Session).Pracownicy[webUser.Host.ID];
            }

            // For a login that is not a web user, the employee is taken from the context,
            // replacing any earlier value.
            if (!session.Login.IsWebUser)
                pracownik = (Pracownik)context[typeof(Pracownik)];
            
            if (pracownik is null)
            {
                throw new Exception("Pracownik - null");
            }

            // The request is created against this workflow; the method returns the same workflow,
            // not the new row.
            var instance = CreateWniosekGenericPZ<T>(workflow, pracownik, context);

            if (instance is null)
            {
                throw new Exception("Nie mozna utworzyć wniosku o typie T");
            }
            return workflow;
        }

        private static T CreateWniosekGenericPZ<T>(WFWorkflow workflow, Pracownik pracownik, Context context) where T : IRow
        {
            // Maps each supported request type to its Generuj factory; the cast through object is
            // needed because T is a generic parameter constrained only to IRow.
            var instanceCreators = new Dictionary<Type, Func<T>>
            {
                // Dla RejestracjaPracyZdalnej
                { typeof(RejestracjaPracyZdalnej), () => (T)(object)RejestracjaPracyZdalnej.Generuj(workflow, pracownik) },
                // Dla WorkFromAbroad
                { typeof(WorkFromAbroad), () => (T)(object)WorkFromAbroad.Generuj(workflow, pracownik) }
            };

            // A T with no entry here makes the dictionary indexer throw KeyNotFoundException, so
            // only the two listed types can be generated.
            return instanceCreators[typeof(T)]();
        }

        /// <summary>
        /// Metoda określająca na podstawie procesu wykonywany akcji operatora workflow.
        /// </summary>
        /// <exception cref="NullReferenceException"></exception>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public static void IsEnablePZ(this OperatorWorkflow akcja, Task task)
        {
            WFWorkflow wf = task.WFWorkflow;
            // A task without a workflow cannot be assigned, so this is reported as an error.
            if (wf == null)
            {
                throw new NullReferenceException("Brak workflow dla Taska task");
            }
            IRow instanceWniosku = WgWFWorkflowPZ(wf);
            // A workflow without a remote-work request leaves the task unchanged.
            if (instanceWniosku == null)
            {
                return;
            }
            // Sets the task to a single-user assignment by default; any case that returns without
            // choosing a user keeps this setting.
            task.OperatorRoleType = OperatorRoleType.User;
            switch (akcja)
            {
                case OperatorWorkflow.Pracownik:
                    {
                        var wniosek = instanceWniosku as IRejestracjaPracaZdalna;
                        if (wniosek != null)
                        {
                            task.OperatorRoleType = OperatorRoleType.User;
                            task.TaskUser = wniosek.Pracownik;
                            return;
                        }
                        // A break from any case means the request lacks the interface that case
                        // needs, and it leads to the exception at the end.
                        break;
                    }
                case OperatorWorkflow.Kierownik:
                    {
                        var wniosek = instanceWniosku as IRejestracjaPracaZdalna;
                        if (wniosek != null)
                        {
                            if (wniosek.Kierownik == null)
                            {
                                throw new NullReferenceException("Brak kierownika");
                            }
                            task.OperatorRoleType = OperatorRoleType.User;
                            task.TaskUser = wniosek.Kierownik;

                            return;
                        }
                        break;
                    }
                case OperatorWorkflow.Kwestionariusz:
                    {
                        var wniosek = instanceWniosku as IRejestracjaPracaZdalna;
                        if (wniosek != null)
                        {
                            // The role is stored as a GUID string on the definition and parsed
                            // below, so an empty value is rejected first.
                            if (wniosek.DefPracaZdalna.Rola == "")
                            {
                                throw new NullReferenceException("Brak roli na definicji kwestionariusza");
                            }
                            task.OperatorRoleType = OperatorRoleType.Role;
                            task.RoleGuid = new Guid(wniosek.DefPracaZdalna.Rola);
                            return;
                        }
                        break;
                    }
                case OperatorWorkflow.PracownikHR:
                    {
                        var wniosekHR = instanceWniosku as IPracownikHR;
                        if (wniosekHR != null) 
                        { 
                            // Both the department and its HR employee must be set; the
                            // null-conditional covers a missing department.
                            if (wniosekHR.DzialWydzialu?.PracownikHR == null)
                                {
                                    throw new NullReferenceException("Brak pracownika hr w dziale wydziału");
                                }
                            task.OperatorRoleType = OperatorRoleType.User;
                            task.TaskUser = wniosekHR.DzialWydzialu.PracownikHR;
                            return;
                        }
                        break;
                    }
                // These recipients are accepted without setting a task user here.
                case OperatorWorkflow.Dyrektor:
                case OperatorWorkflow.Prezes:
                case OperatorWorkflow.DzialIT:
                case OperatorWorkflow.DzialKsiegowy:
                case OperatorWorkflow.DzialMagazyn:
                    return;
            }
            // Reached by enum values that are not handled above and by cases whose request does
            // not implement the needed interface.
            throw new ArgumentOutOfRangeException(nameof(akcja), akcja, null);
        }

        /// <summary>
        /// Określa, czy dni pracy zdalnej wniosku z obiegówki są widoczne.
        /// </summary>
        public static bool NiewidoczneDni(this WFWorkflow workflow)
        {
            // The row that is found is cast directly to the registration interface.
            var rejestracjaPracyZdalnej = (IRejestracjaPracaZdalna)workflow.WgWFWorkflowPZ();
            // Without a linked request the result is false.
            if (rejestracjaPracyZdalnej == null)
            {
                return false;
            }
            // A request with no definition yields true.
            if (rejestracjaPracyZdalnej.DefPracaZdalna == null)
            {
                return true;
            }
            // Otherwise the result is the inverse of the definition's NiewidoczneDniPracyZdalnej
            // flag; for example, a flag of false returns true.
            return !rejestracjaPracyZdalnej.DefPracaZdalna.NiewidoczneDniPracyZdalnej;
        }

        /// <summary>
        /// Metoda określa akcję powiadomienia do utworzenia.
        /// </summary>
        public static bool CanCreatePZ(this KrokiWorkflow krok, WFWorkflow workflow, Task task,
            OperatorWorkflow odbiorca)
        {
            // Only forwards the call to PowiadomieniaPracaZdalna, with the step and workflow
            // arguments in a different order.
            return PowiadomieniaPracaZdalna.CanCreate(workflow, task, krok, odbiorca);
        }

        /// <summary>
        /// Metoda tworzy powiadomienia dla wniosku pracy zdalnej określonej w atrybucie IRow.
        /// </summary>
        public static void CreateContentPZ(this KrokiWorkflow krok, WFWorkflow workflow, OperatorWorkflow odbiorca,
            ref SysNotificationContentHandleEventArgs args, Task task)
        {
            PowiadomieniaPracaZdalna.CreateContent(workflow, krok, odbiorca, ref args, task);
        }

        /// <summary>
        /// Metoda tworzy powiadomienia dla wniosku pracy zdalnej określonej w atrybucie IRow.
        /// </summary>
        public static void CreateContentPZ(this KrokiWorkflow krok, WFWorkflow workflow, OperatorWorkflow odbiorca,
            ref SysNotificationContentHandleEventArgs args)
        {
            // Overload for callers that have no task; it passes null as the task.
            PowiadomieniaPracaZdalna.CreateContent(workflow, krok, odbiorca, ref args, null);
        }

        /// <summary>
        /// Zwraca użytkownika na podstawie obiegówki.
        /// </summary>
        public static IEnumerable<ITaskUser> GetTaskUsersPZ(this WFWorkflow workflow, UzytkownicyWniosku akcja = UzytkownicyWniosku.Kierownik)
        {
            IRow instance = workflow.WgWFWorkflowPZ();
            // For Kierownik, IWniosekKierownikList is checked before IWniosekObiegowkaAkcje, so a
            // request implementing both uses the first; the department values need
            // IWniosekObiegowkaAkcje.
            Func<IEnumerable<ITaskUser>> function = akcja switch
            {
                UzytkownicyWniosku.Kierownik when instance is IWniosekKierownikList w =>
                    w.GetTaskKierownik,
                UzytkownicyWniosku.Kierownik when instance is IWniosekObiegowkaAkcje w =>
                    w.GetTaskKierownik,
                UzytkownicyWniosku.DzialIT when instance is IWniosekObiegowkaAkcje w =>
                    w.GetTaskDzialIT,
                UzytkownicyWniosku.DzialKsiegowy when instance is IWniosekObiegowkaAkcje w =>
                    w.GetTaskDzialKsiegowosci,
                UzytkownicyWniosku.DzialMagazyn when instance is IWniosekObiegowkaAkcje w =>
                    w.GetTaskDzialMagazynu,
                _ => null
            };

            // When no arm matches, including when no request is linked, the result is null instead
            // of an empty sequence.
            return function?.Invoke();
        }

    }
}
