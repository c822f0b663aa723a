/*
 * Row type for work-from-home types, shown in lists by its Nazwa value.
 */
using Soneta.Business;
using Soneta.Business.UI;
using Soneta.Kadry;
using Soneta.Types;



namespace dorbenor.timetracking.pracazdalna.Model;

public class TypWorkFromHome : TimeTrackingPracaZdalnaModule.TypWorkFromHomeRow
{
    public override string ToString() => Nazwa;    
}
