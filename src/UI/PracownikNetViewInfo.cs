/*
 * Employee web view that chooses which row list to show from the generic type T. Each supported
 * row type maps to a factory that lists rows of that type for the base employee. Only remote-work
 * days get extra filters: they must be non-cancelled, belong to requests at Zatwierdzony or Obp,
 * and fall within the requested period.
 */
using System;
using System.Collections.Generic;
using dorbenor.timetracking.General;
using dorbenor.timetracking.pracazdalna.Model;
using Soneta.Business;
using Soneta.Types;

namespace dorbenor.timetracking.pracazdalna.UI
{
  public class PracownikNetViewInfo<T> : PracownikNetBaseViewInfo<T> where T : IRow
  {
    protected override View ViewCreate(WnioskiNetParams pars)
    {
      TimeTrackingPracaZdalnaModule module = TimeTrackingPracaZdalnaModule.GetInstance(pars.Session);

      RowCondition cond = new FieldCondition.Equal("Anulowany", false);
      cond = cond & (new FieldCondition.Equal("RejestracjaPracyZdalnej.StatusWniosku", dorbenor.timetracking.Enums.StatusWniosku.Zatwierdzony) | new FieldCondition.Equal("RejestracjaPracyZdalnej.StatusWniosku", dorbenor.timetracking.Enums.StatusWniosku.Obp));
      // An empty period means no date limit, so FromTo.All is used instead and the days filter
      // always has a date part.
      if (pars.Okres != Soneta.Types.FromTo.Empty)
        cond = cond & new FieldCondition.Contain("Data", pars.Okres);
      else
        cond = cond & new FieldCondition.Contain("Data", Soneta.Types.FromTo.All);

      // The entries are lambdas, so only the view for T is actually built; each lambda captures
      // module, and the days entry also captures cond.
      Dictionary<Type, Func<View>> dictionary = new Dictionary<System.Type, Func<View>>()
      {
        {
          typeof (DzienPracyZdalnej),
          () => {
                return module.DniPracyZdalnej.WgPracownik[PracownikPodstawowy][cond].CreateView();}
        },
        {
          typeof (LokalPrZdalna),
          () => {
                return module.LokalePrZdalna.WgPracownik[PracownikPodstawowy].CreateView();}
        },
        {
          typeof (RejestracjaPracyZdalnej),
          () => {
                return module.RejPracyZdalnej.WgPracownik[PracownikPodstawowy].CreateView();}
        },
         {
          typeof (WorkFromHome),
          () => {
                return module.WorksFromHome.WgPracownik[PracownikPodstawowy].CreateView();}
        },
        {
          typeof (WorkFromAbroad),
          () => {
                return module.WorksFromAbroad.WgPracownik[PracownikPodstawowy].CreateView();}
        }
      };
      // When T is not one of the five mapped types, the dictionary indexer throws
      // KeyNotFoundException.
      return dictionary[typeof(T)]();

    }
  }
}
