/*
 * Extension that gives a remote-work request a combo-box lookup of department entries. It takes
 * the employee's unit from their record at the start of the request period and returns null when
 * that unit is unset. Otherwise it lists the unit's entries that have an HR employee set,
 * displayed by that employee's code.
 */
using System.Linq;
using dorbenor.timetracking.Core;
using Soneta.Business;
using Soneta.Business.LookupInfo;
using dorbenor.timetracking.Interface;


namespace dorbenor.timetracking.pracazdalna.Model;

public static class PracownikHRExtensions
{
  public static object GetListDzialWydzialuEx(
    this IRejestracjaPracaZdalna wniosek)
  {
    Soneta.Kadry.Pracownik pracownik = wniosek.Pracownik;

    TimeTrackingCoreModule module = StaticsTimeTrackingCoreModule.GetTimeTrackingCore(pracownik.Session);

    Soneta.Kadry.Wydzial wydzial = pracownik[wniosek.Okres.From].Etat.Wydzial;
    if (wydzial == null)
      return null;
    return 
      new Soneta.Business.LookupInfo.EnumerableItem(
        "T", 
        module.DzialyWydzialu.WgWydzial[wydzial].Where(x => x.PracownikHR != null).ToList(), 
        new string[] { "PracownikHR.Kod" })
      { 
        ComboBox = true 
      };
  }
}
