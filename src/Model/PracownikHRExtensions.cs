using System;
using System.Collections.Generic;
using System.Linq;
using dorbenor.timetracking.Core;
using Soneta.Business;
using Soneta.Business.LookupInfo;
using dorbenor.timetracking.Interface;


namespace dorbenor.timetracking.pracazdalna.Model;

public static class PracownikHRExtensions
{
  public static object GetListDzialWydzialuEx(
    this IRejestracjaPracaZdalna wniosekObject)
  {
    Soneta.Kadry.Pracownik pracownikGeneralny = wniosekObject.Pracownik;

    TimeTrackingCoreModule module = StaticsTimeTrackingCoreModule.GetTimeTrackingCore(pracownikGeneralny.Session);

    Soneta.Kadry.Wydzial struktOrganiz = pracownikGeneralny[wniosekObject.Okres.From].Etat.Wydzial;
    if (struktOrganiz == null)
      return null;
    return 
      (object) new Soneta.Business.LookupInfo.EnumerableItem(
        "T", 
        (System.Collections.IEnumerable) 
          ((IEnumerable<DzialWydzialu>) module.DzialyWydzialu.WgWydzial[struktOrganiz]).Where((Func<DzialWydzialu, bool>) (x => x.PracownikHR != null)).ToList<DzialWydzialu>(), 
        new string[] { "PracownikHR.Kod" })
      { 
        ComboBox = true 
      };
  }
}
