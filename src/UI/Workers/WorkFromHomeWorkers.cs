/*
 * Worker on an employee that finds the work-from-home record in force on the context's actual
 * date. Date is filled from the ActualDate context and Pracownik from the employee context.
 * WorkFromHome returns the first of the employee's records whose period contains that date, or
 * null when none does.
 */
using System.Linq;
using Soneta.Business;
using Soneta.Types;
using Soneta.Business.App;
using Soneta.Kadry;
using dorbenor.timetracking.pracazdalna.Model;
using System.ComponentModel;
[assembly: Worker(typeof(dorbenor.timetracking.pracazdalna.UI.Workers.WorkFromHomeWorkers), typeof(Soneta.Kadry.Pracownik))]

namespace dorbenor.timetracking.pracazdalna.UI.Workers;

public class WorkFromHomeWorkers
 {
  private Date data;
  [Context]
  public Session Session { get; set; }

  [Context]
  public Login Login { get; set; }

  [Context(typeof (ActualDate), "Actual", Required = true)]
  [Browsable(false)]
  public Date Date
  {
    get
    {
      return this.data;
    }

    set
    {
      if (data != value)
        this.data = value;
    }
  }

  [Browsable(false)]
  [Context(Required = true)]
  public Pracownik Pracownik { get; set; }


  public WorkFromHome WorkFromHome
  {
    get
    {
      return StaticsTimeTrackingPracaZdalnaModule.GetTimeTrackingPracaZdalna(Session).WorksFromHome.WgPracownik[Pracownik]
        .Where(x => x.Okres.Contains(data))
        .FirstOrDefault();
    }
  }
}
