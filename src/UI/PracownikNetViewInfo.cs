using System;
using System.Collections.Generic;
using dorbenor.timetracking.General;
using dorbenor.timetracking.pracazdalna.Model;
using Soneta.Business;
using Soneta.Kadry.UI.KadryNet.ViewInfo;
using Soneta.Types;

namespace dorbenor.timetracking.pracazdalna.UI
{
  public class PracownikNetViewInfo<T> : PracownikNetBaseViewInfo<T> where T : IRow
  {
    protected override View ViewCreate(WnioskiNetParams pars)
    {
      TimeTrackingPracaZdalnaModule module = TimeTrackingPracaZdalnaModule.GetInstance(pars.Session);

      RowCondition cond = new FieldCondition.Equal("Anulowany", (object)false);
      cond = cond & ((RowCondition)new FieldCondition.Equal("RejestracjaPracyZdalnej.StatusWniosku", (object)dorbenor.timetracking.Enums.StatusWniosku.Zatwierdzony) | (RowCondition)new FieldCondition.Equal("RejestracjaPracyZdalnej.StatusWniosku", (object)dorbenor.timetracking.Enums.StatusWniosku.Obp));
      if (pars.Okres != Soneta.Types.FromTo.Empty)
        cond = cond & (RowCondition)new FieldCondition.Contain("Data", pars.Okres);
      else
        cond = cond & (RowCondition)new FieldCondition.Contain("Data", Soneta.Types.FromTo.All);

      Dictionary<Type, Func<View>> dictionary = new Dictionary<System.Type, Func<View>>()
      {
        {
          typeof (DzienPracyZdalnej),
          () => {
                return module.DniPracyZdalnej.WgPracownik[((KadryNetViewInfo) this).PracownikPodstawowy][cond].CreateView();}
        },
        {
          typeof (LokalPrZdalna),
          () => {
                return module.LokalePrZdalna.WgPracownik[((KadryNetViewInfo) this).PracownikPodstawowy].CreateView();}
        },
        {
          typeof (RejestracjaPracyZdalnej),
          () => {
                return module.RejPracyZdalnej.WgPracownik[((KadryNetViewInfo) this).PracownikPodstawowy].CreateView();}
        },
         {
          typeof (WorkFromHome),
          () => {
                return module.WorksFromHome.WgPracownik[((KadryNetViewInfo) this).PracownikPodstawowy].CreateView();}
        },
        {
          typeof (WorkFromAbroad),
          () => {
                return module.WorksFromAbroad.WgPracownik[((KadryNetViewInfo) this).PracownikPodstawowy].CreateView();}
        }
      };
      return dictionary[typeof(T)]();

    }
  }
}
