using System.Linq;
using Soneta.Kadry;
using Soneta.Business;

namespace dorbenor.timetracking.pracazdalna.Model
{
    /// <summary>
    /// Definicja slownika Lokaly pracy zdalnej
    /// </summary>
    public class LokalPrZdalna : TimeTrackingPracaZdalnaModule.LokalPrZdalnaRow
    {
        public LokalPrZdalna(RowCreator creator) :
        base(creator)
        {
        }

        /// <summary>
        /// Konstruktor tworzący Lokal pracy zdalnej dla Pracownika
        /// </summary>
        public LokalPrZdalna(Pracownik pracownik) : base(pracownik)
        {
        }

        /// <summary>
        /// Właściwość określająca czy lokal jest domyślnym lokalem pracy zdalnej
        /// </summary>
        public new bool Domyslny
        {
            get => base.Domyslny;
            set
            {
                // Setting false picks no other default.
                if (value == true)
                {
                    //Domyślny lokal może być tylko jeden, dlatego pozostałe są ustawiane na false
                    foreach (var item in TimeTrackingPracaZdalnaModule.GetInstance(Pracownik.Session).LokalePrZdalna.WgPracownik[Pracownik].Where(x => x.Domyslny))
                    {
                        // Setting false goes back through this setter, which skips the loop, so
                        // clearing never recurses.
                        item.Domyslny = false;
                    }
                }
                // Assigned after the loop, so this row ends up as the employee's only default even
                // if it was cleared above.
                base.Domyslny = value;
            }
        }

        public override string ToString()
        {
            return $"Domyślny: {this.Domyslny} - {Adres}";
        }

    }
}
