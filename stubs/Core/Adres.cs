// Stand-in for the enova365 host (Soneta.Core): an address and a document number kept as sub-rows of a row.
using System.Linq;
using Soneta.Business;

namespace Soneta.Core
{
    public enum Wojewodztwa
    {
        Brak,
        Mazowieckie
    }

    public class Adres : SubRow
    {
        private CoreModule.AdresRecord R
        {
            get
            {
                var r = (CoreModule.AdresRecord)Record;
                if (r == null && !HasParent)
                    AssignRecord(r = new CoreModule.AdresRecord());
                return r;
            }
        }

        public string Ulica { get => R.Ulica; set { GetEdit(); R.Ulica = Text(value); } }
        public string NrDomu { get => R.NrDomu; set { GetEdit(); R.NrDomu = Text(value); } }
        public string NrLokalu => R.NrLokalu;
        public string KodPocztowyS { get => R.KodPocztowyS; set { GetEdit(); R.KodPocztowyS = Text(value); } }
        public string Miejscowosc { get => R.Miejscowosc; set { GetEdit(); R.Miejscowosc = Text(value); } }
        public string Poczta { get => R.Poczta; set { GetEdit(); R.Poczta = Text(value); } }
        public string Gmina => R.Gmina;
        public string Powiat => R.Powiat;
        public Wojewodztwa Wojewodztwo { get => R.Wojewodztwo; set { GetEdit(); R.Wojewodztwo = value; } }
        public string KodKraju { get => R.KodKraju; set { GetEdit(); R.KodKraju = Text(value); } }

        private static string Text(string value) => value?.Trim() ?? "";

        public bool IsEmpty() =>
            new[] { Ulica, NrDomu, NrLokalu, KodPocztowyS, Miejscowosc, Poczta, Gmina, Powiat, KodKraju }.All(string.IsNullOrEmpty)
            && Wojewodztwo == Wojewodztwa.Brak;

        // Takes over all fields of the other address.
        public void Copy(Adres adres)
        {
            GetEdit();
            var from = adres.R;
            var to = R;
            to.Ulica = from.Ulica;
            to.NrDomu = from.NrDomu;
            to.NrLokalu = from.NrLokalu;
            to.KodPocztowyS = from.KodPocztowyS;
            to.Miejscowosc = from.Miejscowosc;
            to.Poczta = from.Poczta;
            to.Gmina = from.Gmina;
            to.Powiat = from.Powiat;
            to.Wojewodztwo = from.Wojewodztwo;
            to.KodKraju = from.KodKraju;
        }

        public override string ToString()
        {
            var street = (Ulica + " " + NrDomu + (NrLokalu == "" ? "" : "/" + NrLokalu)).Trim();
            var town = (KodPocztowyS + " " + Miejscowosc).Trim();
            return string.Join(", ", new[] { street, town }.Where(s => s != ""));
        }
    }

    public class NumerDokumentu : CoreModule.NumerDokumentuRow
    {
    }
}
