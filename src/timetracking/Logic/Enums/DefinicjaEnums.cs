namespace dorbenor.timetracking.Enums
{
    // 0 czytane jako "akceptuje pracownik" (WorkflowRejestracjaPracyZdalnejExtender), pozostałe jako "akceptuje kierownik".
    public enum RodzajAkceptacji
    {
        PracownikBezAkceptacjaKierownika = 0,
        PracownikZAkceptacjaKierownika = 1,
        PracownikAkceptacja = PracownikZAkceptacjaKierownika,
        PracownikAkceptacjaMailLogin = 2,
    }

    public enum TypDecyzji
    {
        Zaakceptuj,
        Odrzuc,
        AnulujAkceptacje,
        ZaakceptujAnulowanie,
        OdrzucAnulowanie,
    }

    public enum WniosekPowiadomieMail
    {
        Nie,
        Tak,
    }

    // TypStruktury z konfiguracji (dodatek tylko go przekazuje, nie czyta żadnej wartości).
    public enum TypStruktury
    {
    }
}
