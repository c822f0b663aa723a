/*
 * Public contract requiring implementers to expose a readable and writable DzialWydzialu property.
 */
using dorbenor.timetracking.Core;
using Soneta.Business;
using Soneta.Kadry;

namespace dorbenor.timetracking.pracazdalna.Interfaces
{
    public interface IPracownikHR
    {

        DzialWydzialu DzialWydzialu { get; set; }
    }
}
