/*
 * Builds a data view over the remote-work module's tables for the row type T, limited to a date
 * period and optionally to one employee. The filter is built first and shared by every entry of a
 * type-keyed dictionary of view factories, but only the factory matching T is invoked.
 */
using dorbenor.timetracking.pracazdalna.Model;
using System;
using System.Collections.Generic;
using Soneta.Business;
using Soneta.Types;

namespace dorbenor.timetracking.General
{
    public class StandardViewInfo<T> : StandardBaseViewInfo<T> where T : IRow
    {

        protected override View ViewCreate(WnioskiParams pars)
        {
            TimeTrackingPracaZdalnaModule module = TimeTrackingPracaZdalnaModule.GetInstance(pars.Session);
            RowCondition condData = RowCondition.Empty;
            // An empty period is widened to FromTo.All, so no date limit applies.
            if (pars.Okres == FromTo.Empty)
                condData &= new FieldCondition.Contain("Data", FromTo.All);
            else
                condData &= new FieldCondition.Contain("Data", pars.Okres);
            if (pars.Pracownik != null)
                condData &= new FieldCondition.Equal("Pracownik", pars.Pracownik);

            // A T that is not one of the three keys makes the dictionary indexer throw
            // KeyNotFoundException.
            return new Dictionary<Type, Func<View>>
            {
                {typeof(DzienPracyZdalnej), () => module.DniPracyZdalnej.WgPracownik[condData].CreateView()},
                {typeof(RejestracjaPracyZdalnej), () => module.RejPracyZdalnej.WgPracownik[condData].CreateView() },
                {typeof(WorkFromAbroad), () => module.WorksFromAbroad.WgPracownik[condData].CreateView() }
            }[typeof(T)].Invoke();

        }
    }
}
