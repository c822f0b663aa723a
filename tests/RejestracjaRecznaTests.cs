using System.Linq;
using dorbenor.timetracking.Enums;
using dorbenor.timetracking.pracazdalna.Model;
using Xunit;

namespace dorbenor.timetracking.pracazdalna.Tests
{
    public class RejestracjaRecznaTests
    {
        [Fact]
        public void J1_DodajRejestracje_TworzyWniosekNaDefinicjiRPZ()
        {
            var f = new Firma();
            var wniosek = f.NowyWniosek();

            Assert.Same(f.RPZ, wniosek.Definicja);
            Assert.Same(f.DefPZ, wniosek.DefPracaZdalna);
            Assert.Equal(StatusWniosku.Nowy, wniosek.StatusWniosku);
            Assert.Same(f.Kierownik, wniosek.Kierownik);
            Assert.False(string.IsNullOrEmpty(wniosek.Numer.NumerPelny));
            Assert.Equal("Oświadczam, że mam warunki do pracy zdalnej.", wniosek.TrescOswiadczeniaPracyZdalnej.ToString().Trim());
            Assert.Contains(wniosek, f.PZ.RejPracyZdalnej.WgPracownik[f.Pracownik].ToList());
        }
    }
}
