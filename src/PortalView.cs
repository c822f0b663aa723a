/*
 * Builds views of remote-work data for the logged-in manager's subordinates. The web user's host
 * is cast to an employee and reread by ID. With the configured structure type, it then yields the
 * subordinate list. Two filters are built from that list. condData serves DzienPracyZdalnej and
 * also drops cancelled rows, keeps rows whose registration awaits a disposition
 * (ProceduraDyspozycji or DyspozycjaPM) and applies the date period. condPracownik serves every
 * other type and only limits employees. A dictionary keyed by row type picks the view, and only
 * T's factory runs.
 */
using dorbenor.timetracking.pracazdalna.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using Soneta.Business;
using Soneta.Types;
using dorbenor.timetracking.Core;
using dorbenor.timetracking.Enums;
using dorbenor.timetracking.General;
using dorbenor.timetracking.Interface;

namespace dorbenor.timetracking.pracazdalna
{

    public class KierownikNetViewInfo<T> : KierownikNetBaseViewInfo<T> where T : IRow
    {
        protected override View ViewCreate(WnioskiNetParams pars)
        {
            TimeTrackingPracaZdalnaModule module = TimeTrackingPracaZdalnaModule.GetInstance(pars.Session);

            var loggedPerson = (Soneta.Kadry.Pracownik) pars.Session.Login.WebUserInstance.Host;
            // Rereads the logged-in employee by ID from the employee table of pars.Session.
            var selectedPerson = Soneta.Kadry.KadryModule.GetInstance(pars.Session).Pracownicy[loggedPerson.ID];


            // pobierz Timetracking na ustawienie typu struktury 
            TimeTrackingCoreModule.TimeTrackingCoreConfigRow ttConfig = pars.Session.TimeTrackingCoreConfig();
            TypStruktury typStruktury = ttConfig.TypStruktury.ToTypStruktury();
            List<Soneta.Kadry.Pracownik> podwladni = StrukturaWniosek.GetPodwładniKierWidoki(selectedPerson, typStruktury);

            RowCondition condData = new FieldCondition.In("Pracownik", podwladni.ToArray());
            condData &= new FieldCondition.Equal("Anulowany", false);
            // The right side is evaluated first, so the two statuses are ORed together and the
            // result is ANDed onto the existing condition.
            condData &= new FieldCondition.Equal("RejestracjaPracyZdalnej.StatusWniosku", StatusWniosku.ProceduraDyspozycji) |
                        new FieldCondition.Equal("RejestracjaPracyZdalnej.StatusWniosku", StatusWniosku.DyspozycjaPM);

            // Unlike condData, this filter has no cancel, status or date part, so the other tables
            // show all the subordinates' rows.
            RowCondition condPracownik = new FieldCondition.In("Pracownik", podwladni.ToArray());

            // data
            if (pars.Okres == FromTo.Empty)
                condData &= new FieldCondition.Contain("Data", FromTo.All);
            else
                condData &= new FieldCondition.Contain("Data", pars.Okres);

            // A chosen employee narrows both filters. If that employee is not a subordinate, the
            // In and Equal conditions together match no rows.
            if (pars.Pracownik != null)
            {
                condData &= new FieldCondition.Equal("Pracownik", pars.Pracownik);
                condPracownik &= new FieldCondition.Equal("Pracownik", pars.Pracownik);
            }
            // return
            return new Dictionary<Type, Func<View>>
            {
                {typeof(DzienPracyZdalnej), () => module.DniPracyZdalnej.WgPracownik[condData].CreateView()},
                {typeof(LokalPrZdalna), () => module.LokalePrZdalna.WgPracownik[condPracownik].CreateView()},
                {typeof(RejestracjaPracyZdalnej), () => module.RejPracyZdalnej.WgPracownik[condPracownik].CreateView() },
                {typeof(WorkFromHome), () => module.WorksFromHome.WgPracownik[condPracownik].CreateView() },
                {typeof(WorkFromAbroad), () => module.WorksFromAbroad.WgPracownik[condPracownik].CreateView() }
            }[typeof(T)].Invoke();
        }
    }
}
