/*
 * Table class for work-from-home type rows, adding no behaviour of its own.
 */
namespace dorbenor.timetracking.pracazdalna.Model;

public class TypyWorkFromHome : TimeTrackingPracaZdalnaModule.TypWorkFromHomeTable
{
	public TypyWorkFromHome()
	{
	}
}
