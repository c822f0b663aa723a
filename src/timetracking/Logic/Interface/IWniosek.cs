/*
 * Declares the contracts a request type implements: document definition and number, a workflow
 * with manager and HR actions, cancellation with its own workflow and manager, status, employee,
 * manager, task users and comments. WniosekBaseExtensions is written against these interfaces, so
 * a request gets numbering, manager lookup and comment history by implementing the matching one.
 */
using System.Collections.Generic;
using dorbenor.timetracking.Core;
using Soneta.Business;
using Soneta.Core;
using Soneta.Kadry;
using Soneta.Workflow;

namespace dorbenor.timetracking.Interface
{
    public interface IDefinicjaDokumentu
    {
    }

    public interface IDokument
    {
        IDefinicjaDokumentu Definicja { get; }
    }

    public interface IDokumentRozszerzony : IDokument
    {
        /// <summary>
        /// The new keyword hides IDokument.Definicja with the concrete type, and an implementer
        /// still supplies both. DefWniosku implements IDefinicjaDokumentu, so both can return the
        /// same row.
        /// </summary>
        new DefWniosku Definicja { get; }
        NumerDokumentu Numer { get; }
    }

    // Wniosek: jego proces i standardowe akcje (kierownik i kadry).
    public interface IWniosekBase :
        IWniosekDoAkceptacji, IWniosekDoAkceptacjiWalidacja,
        IWniosekAkceptacja, IWniosekAkceptacjaWalidacja,
        IWniosekOdzucenie, IWniosekOdzucenieWalidacja, IWniosekUsuniecie,
        IWniosekDoAkceptacjiHr, IWniosekDoAkceptacjiWalidacjaHr,
        IWniosekAkceptacjaHr, IWniosekAkceptacjaWalidacjaHr,
        IWniosekOdzucenieHr, IWniosekOdzucenieWalidacjaHr
    {
        WFWorkflow WFWorkflow { get; }
    }

    // Anulowanie zaakceptowanego wniosku.
    public interface IWniosekAnulowanieBase :
        IWniosekAnulowanieDoAkceptacji, IWniosekAnulowanieDoAkceptacjiWalidacja,
        IWniosekAnulowanieAkceptacja, IWniosekAnulowanieAkceptacjaWalidacja,
        IWniosekAnulowanieOdrzuc, IWniosekAnulowanieOdrzucWalidacja
    {
        /// <summary>
        /// GetTaskKierownikExList treats a non-null AnulowanieWFWorkflow as a cancellation in
        /// progress. It then assigns the task to AnulowanieKierownik instead of Kierownik.
        /// </summary>
        WFWorkflow AnulowanieWFWorkflow { get; }
        Pracownik AnulowanieKierownik { get; }
    }

    /// <summary>
    /// The interface is generic over the status type; MailStatus accepts the StatusWniosku form.
    /// </summary>
    public interface IWniosekStatus<T>
    {
        T StatusWniosku { get; }
    }

    public interface IWniosekPracownik
    {
        Pracownik Pracownik { get; }
    }

    public interface IWniosekKierownik
    {
        Pracownik Kierownik { get; }
    }

    public interface IWniosekKierownikList
    {
        List<ITaskUser> GetTaskKierownik();
    }

    /// <summary>
    /// It shares the GetTaskKierownik name with IWniosekKierownikList but returns a different type,
    /// so a class implementing both must implement at least one of them explicitly.
    /// </summary>
    public interface IWniosekObiegowkaAkcje
    {
        IEnumerable<ITaskUser> GetTaskKierownik();
        IEnumerable<ITaskUser> GetTaskDzialIT();
        IEnumerable<ITaskUser> GetTaskDzialKsiegowosci();
        IEnumerable<ITaskUser> GetTaskDzialMagazynu();
    }

    /// <summary>
    /// KomentarzSave appends Komentarz to HistoriaKomentarzy and clears Komentarz through these
    /// getters. They must therefore return the stored memo objects for the change to persist.
    /// </summary>
    public interface IKomentarz
    {
        MemoText Komentarz { get; }
        MemoText HistoriaKomentarzy { get; }
    }

    // Wnioski, w których biorą udział kadry.
    public interface IWniosekHr
    {
    }
}
