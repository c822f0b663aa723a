/*
 * Declares the time tracking module. Other files of the partial class add the nested table, row
 * and record types. The static constructor runs once and builds the TableInfo of each of the six
 * tables, plus the KeyInfo of their keys. The nested keys fetch these through Session.Keys, and
 * the rows point back through their TableInfo overrides. Instance properties give the tables of
 * the current session. GetInstance and the GetTimeTrackingCore extension both fetch the module
 * from a session.
 */
using Soneta.Business;
using Soneta.Business.App;

namespace dorbenor.timetracking.Core
{
    public partial class TimeTrackingCoreModule : Module
    {
        private static readonly ModuleInfo moduleInfo;

        public static TimeTrackingCoreModule GetInstance(ISessionable session)
        {
            // Gives null for a null session or null Session, and through the as-cast when the
            // registered module is of another type.
            return (session == null ? null : session.Session?.Modules[moduleInfo]) as TimeTrackingCoreModule;
        }

        /// <summary>
        /// Private, so instances come only from the factory in moduleInfo.
        /// </summary>
        private TimeTrackingCoreModule(Session session) : base(session)
        {
        }

        public static readonly TableInfo DefWnioskiTableInfo;
        /// <summary>
        /// Key descriptions stay private; rows reach them only through the nested key properties
        /// and the ResyncSet calls.
        /// </summary>
        private static KeyInfo keyInfoDefWnioskuWgSymbol;
        private static KeyInfo keyInfoDefWnioskuWgDefWfWorkflow;
        public static readonly TableInfo DefPracyZdalnejTableInfo;
        private static KeyInfo keyInfoDefPracaZdalnaWgDefWniosku;
        public static readonly TableInfo DzialyWydzialuTableInfo;
        private static KeyInfo keyInfoDzialWydzialuWgWydzial;
        public static readonly TableInfo PracownicyExtTableInfo;
        private static KeyInfo keyInfoPracownikExtWgHost;
        public static readonly TableInfo PowiadomWnioskiTableInfo;
        private static KeyInfo keyInfoPowiadomienieWniosekWgPracownikDefinicja;
        public static readonly TableInfo TimeTrackingCoreConfigsTableInfo;

        static TimeTrackingCoreModule()
        {
            // Session.Modules calls this factory to make the module instance of each session.
            moduleInfo = new ModuleInfo(delegate (Session session) { return new TimeTrackingCoreModule(session); });

            // Marked IsConfig, like DefPracyZdalnej, PowiadomWnioski and TimeTrackingCoreConfigs;
            // DzialyWydzialu and PracownicyExt are not.
            DefWnioskiTableInfo = new TableInfo.Create<DefWnioski, DefWniosku, DefWnioskuRecord>("DefWnioski") { IsConfig = true };
            // Unique primary key over Symbol alone, so two definitions cannot share a symbol.
            keyInfoDefWnioskuWgSymbol = new KeyInfo(DefWnioskiTableInfo, delegate (Table table) { return new DefWnioskuTable.WgSymbolKey(table); }) {
                Name = "WgSymbol",
                PrimaryKey = true,
                Unique = true,
                KeyFields = new string[] { "Symbol" }};
            // A relation to WFDefinition that is not unique. ID follows DefWfWorkflow, so many
            // definitions may point to one workflow.
            keyInfoDefWnioskuWgDefWfWorkflow = new KeyInfo(DefWnioskiTableInfo, delegate (Table table) { return new DefWnioskuTable.DefWfWorkflowRelation(table); }) {
                Name = "WgDefWfWorkflow",
                RelationTo = "WFDefinition",
                KeyFields = new string[] { "DefWfWorkflow", "ID" }};

            DefPracyZdalnejTableInfo = new TableInfo.Create<DefPracyZdalnej, DefPracaZdalna, DefPracaZdalnaRecord>("DefPracyZdalnej") { IsConfig = true };
            // Primary but not unique: with ID appended, one DefWniosku may have several rows.
            keyInfoDefPracaZdalnaWgDefWniosku = new KeyInfo(DefPracyZdalnejTableInfo, delegate (Table table) { return new DefPracaZdalnaTable.DefWnioskuRelation(table); }) {
                Name = "WgDefWniosku",
                RelationTo = "DefWniosku",
                PrimaryKey = true,
                KeyFields = new string[] { "DefWniosku", "ID" }};

            DzialyWydzialuTableInfo = new TableInfo.Create<DzialyWydzialu, DzialWydzialu, DzialWydzialuRecord>("DzialyWydzialu");
            // Same shape, Wydzial then ID, matching the data given by WydzialRelation.GetData.
            keyInfoDzialWydzialuWgWydzial = new KeyInfo(DzialyWydzialuTableInfo, delegate (Table table) { return new DzialWydzialuTable.WydzialRelation(table); }) {
                Name = "WgWydzial",
                RelationTo = "Wydzial",
                PrimaryKey = true,
                KeyFields = new string[] { "Wydzial", "ID" }};

            PracownicyExtTableInfo = new TableInfo.Create<PracownicyExt, PracownikExt, PracownikExtRecord>("PracownicyExt");
            // Unique on Host alone, so an employee has at most one PracownikExt row.
            keyInfoPracownikExtWgHost = new KeyInfo(PracownicyExtTableInfo, delegate (Table table) { return new PracownikExtTable.HostRelation(table); }) {
                Name = "WgHost",
                RelationTo = "Pracownik",
                PrimaryKey = true,
                Unique = true,
                KeyFields = new string[] { "Host" }};

            PowiadomWnioskiTableInfo = new TableInfo.Create<PowiadomWnioski, PowiadomienieWniosek, PowiadomienieWniosekRecord>("PowiadomWnioski") { IsConfig = true };
            // KeyFields must list the fields in the order WgPracownikDefinicjaKey.GetData returns
            // them. The relation goes to DefWniosku through the first field, Definicja.
            keyInfoPowiadomienieWniosekWgPracownikDefinicja = new KeyInfo(PowiadomWnioskiTableInfo, delegate (Table table) { return new PowiadomienieWniosekTable.WgPracownikDefinicjaKey(table); }) {
                Name = "WgPracownikDefinicja",
                RelationTo = "DefWniosku",
                PrimaryKey = true,
                Unique = true,
                KeyFields = new string[] { "Definicja", "Krok", "Operator" }};

            // Declares no key, so its single row is found by enumerating the table.
            TimeTrackingCoreConfigsTableInfo = new TableInfo.Create<TimeTrackingCoreConfigs, TimeTrackingCoreConfig, TimeTrackingCoreConfigRecord>("TimeTrackingCoreConfigs") { IsConfig = true };
        }

        /// <summary>
        /// Each property looks its table up in the current session's Tables by its TableInfo.
        /// </summary>
        public DefWnioski DefWnioski => (DefWnioski)Session.Tables[DefWnioskiTableInfo];
        public DefPracyZdalnej DefPracyZdalnej => (DefPracyZdalnej)Session.Tables[DefPracyZdalnejTableInfo];
        public DzialyWydzialu DzialyWydzialu => (DzialyWydzialu)Session.Tables[DzialyWydzialuTableInfo];
        public PracownicyExt PracownicyExt => (PracownicyExt)Session.Tables[PracownicyExtTableInfo];
        public PowiadomWnioski PowiadomWnioski => (PowiadomWnioski)Session.Tables[PowiadomWnioskiTableInfo];
        public TimeTrackingCoreConfigs TimeTrackingCoreConfigs => (TimeTrackingCoreConfigs)Session.Tables[TimeTrackingCoreConfigsTableInfo];
    }

    public static class StaticsTimeTrackingCoreModule
    {
        public static TimeTrackingCoreModule GetTimeTrackingCore(this Session session)
        {
            // The same lookup as GetInstance, offered as an extension on Session.
            return TimeTrackingCoreModule.GetInstance(session);
        }
    }
}
