/*
 * Worker attached to employee history records that supplies a view of the employee's
 * work-from-abroad rows. View returns a ViewInfo whose CreateView handler, when raised, gets the
 * module from the session and lists rows for the history record's employee.
 */
using dorbenor.timetracking.pracazdalna.Model;
using Soneta.Business;
using Soneta.Kadry;
using Soneta.Business.App;
[assembly: Worker(typeof(dorbenor.timetracking.pracazdalna.UI.WorkFromAbroadViewExtender), typeof(Soneta.Kadry.PracHistoria))]

namespace dorbenor.timetracking.pracazdalna.UI
{
  public class WorkFromAbroadViewExtender
  {
    [Context]
    public Session Session { get; set; }

    [Context]
    public Login Login { get; set; }

    [Context]
    public PracHistoria PracHistoria { get; set; }

    public ViewInfo View()
    {
      ViewInfo view = new ViewInfo();
      view.CreateView += (_, args) =>
      {
        TimeTrackingPracaZdalnaModule module = TimeTrackingPracaZdalnaModule.GetInstance(this.Session);
        args.View = module.WorksFromAbroad.WgPracownik[PracHistoria.Pracownik].CreateView();
      };

      return view;
    }


  }
}
