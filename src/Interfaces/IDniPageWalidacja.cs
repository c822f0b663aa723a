/*
 * Declares an assembly-internal contract with one parameterless void method for implementers.
 */
namespace dorbenor.timetracking.pracazdalna.Interfaces
{
    interface IDniPageWalidacja
    {
        void WalidacjaDniPage();
    }
}
