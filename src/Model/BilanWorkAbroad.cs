/*
 * Row type for the module's BilanWorkAbroad table. It adds only two constructors, which pass a row
 * creator or an employee straight to the base row.
 */
using System.Linq.Expressions;
using dorbenor.timetracking.Enums;
using Soneta.Business;
using Soneta.Tools;
using dorbenor.timetracking.Helper;

namespace dorbenor.timetracking.pracazdalna.Model;

public class BilanWorkAbroad : TimeTrackingPracaZdalnaModule.BilanWorkAbroadRow
{
    public BilanWorkAbroad(RowCreator creator) : base(creator)
    {
    }

    public BilanWorkAbroad(Soneta.Kadry.Pracownik pracownik) : base(pracownik)
    {
    }
}
