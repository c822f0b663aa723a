/*
 * Table holding WorkFromHome period rows, adding nothing to the generated base.
 */
using Soneta.Kadry;

namespace dorbenor.timetracking.pracazdalna.Model;

public class WorksFromHome : TimeTrackingPracaZdalnaModule.WorkFromHomeTable
{
}
