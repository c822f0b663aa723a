namespace dorbenor.timetracking.Enums
{
    // 0 is read as "accepted by the employee" (WorkflowRejestracjaPracyZdalnejExtender), the others as "by the manager".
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
    }

    // The configuration's TypStruktury (the add-on passes it on, reading no value of it).
    public enum TypStruktury
    {
    }
}
