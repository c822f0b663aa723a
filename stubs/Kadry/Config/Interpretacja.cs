// Stand-in for the enova365 host (Soneta.Kadry.Config): how the day of closing a month's period is counted.
namespace Soneta.Kadry.Config
{
    public enum Interpretacja
    {
        Od_początku_miesiąca,
        Do_końca_miesiąca,
        Do_końca_następnego_miesiąca,
        Miesiąc_kalendarzowy = Od_początku_miesiąca,
        Koniec_miesiąca = Do_końca_miesiąca,
        Następny_miesiąc = Do_końca_następnego_miesiąca
    }
}
