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
        Tak,
    }

    // Who a manager's portal lists show (the configuration's TypStruktury).
    public enum TypStruktury
    {
        Wydzial = 0,        // the departments the person heads
        DzialWydzialu = 1,  // the departments the person is the HR person of
    }
}
