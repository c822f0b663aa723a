/*
 * Public contract requiring implementers to supply one parameterless void method.
 */
namespace dorbenor.timetracking.pracazdalna.Interfaces
{
    public interface ILokalizacjePageWalidacja
    {
        void WalidacjaLokalizacjePage();
    }

   
}
