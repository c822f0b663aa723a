/*
 * Table holding WorkFromAbroad request rows, with no behaviour of its own.
 */
namespace dorbenor.timetracking.pracazdalna.Model;

public class WorksFromAbroad : TimeTrackingPracaZdalnaModule.WorkFromAbroadTable
{
    public WorksFromAbroad() { }
}
