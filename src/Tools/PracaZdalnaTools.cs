/*
 * Decides whether the session uses Polish. It returns true when the web login host is not an
 * employee; otherwise it returns true only when that employee's web-user UI culture equals the
 * Polish culture.
 */
using System;
using Soneta.Business;
using Soneta.Kadry;
using Soneta.Tools;
using Soneta.Web.Business.Workers;
using Soneta.Business.App;

namespace dorbenor.timetracking.pracazdalna.Tools
{
  public class PracaZdalnaTools
  {
    public static bool IsCultureInfoPL(Session session)
    {
      Pracownik pracownik = session.Login.WebUserInstance?.Host as Pracownik;
      if(pracownik == null)
      {
        return true;
      }
      PracownikWebUserInfoWorker worker = new PracownikWebUserInfoWorker()
      {
        Pracownik = pracownik
      };
      return object.Equals(worker.UICulture, CoreTools.CulturePL);
    }
  }
}
