/*
 * Adds one extension table, DniPracyExt, that stores a PracaZdalna flag for a DzienPracy row of
 * the calendar. It does this in a module of its own, separate from the time tracking module. The
 * static constructor registers the module factory, the table description and the WgHost key.
 * GetInstance fetches the module for a session, and the DniPracyExt property gets that session's
 * table. WgHost is unique on Host alone, so a DzienPracy has at most one extension row, found
 * through the key's indexer.
 */
using Soneta.Business;
using Soneta.Business.App;
using Soneta.Kalend;

namespace dorbenor.kalendext.Model
{
    public partial class KalendExtModule : Module
    {
        private static readonly ModuleInfo moduleInfo;

        public static KalendExtModule GetInstance(ISessionable session)
        {
            // Gives null when the session or its Session is null, and also when the registered
            // module is not a KalendExtModule (the as-cast).
            return (session == null ? null : session.Session?.Modules[moduleInfo]) as KalendExtModule;
        }

        /// <summary>
        /// Private, so instances come only from the factory delegate in moduleInfo, one per
        /// session.
        /// </summary>
        private KalendExtModule(Session session) : base(session)
        {
        }

        public static readonly TableInfo DniPracyExtTableInfo;
        private static KeyInfo keyInfoDzienPracyExtWgHost;

        /// <summary>
        /// The table description is created before the key description that refers to it, so this
        /// order must stay.
        /// </summary>
        static KalendExtModule()
        {
            moduleInfo = new ModuleInfo(delegate (Session session) { return new KalendExtModule(session); });
            DniPracyExtTableInfo = new TableInfo.Create<DniPracyExt, DzienPracyExt, DzienPracyExtRecord>("DniPracyExt");
            // WgHost is a unique primary key over Host only, related to DzienPracy.
            keyInfoDzienPracyExtWgHost = new KeyInfo(DniPracyExtTableInfo, delegate (Table table) { return new DzienPracyExtTable.HostRelation(table); }) {
                Name = "WgHost",
                RelationTo = "DzienPracy",
                PrimaryKey = true,
                Unique = true,
                KeyFields = new string[] { "Host" }};
        }

        public DniPracyExt DniPracyExt => (DniPracyExt)Session.Tables[DniPracyExtTableInfo];

        public abstract class DzienPracyExtTable : Table
        {
            public HostRelation WgHost => (HostRelation)Session.Keys[keyInfoDzienPracyExtWgHost];
            protected override Row CreateRow(RowCreator creator) => new DzienPracyExt(creator);

            public class HostRelation : Key<DzienPracyExt>
            {
                internal HostRelation(Table table) : base(table) { }
                protected override object[] GetData(Row row, Record rec) => new object[] { ((DzienPracyExtRecord)rec).Host };
                /// <summary>
                /// Looks up the single extension row of the given DzienPracy through the unique
                /// key.
                /// </summary>
                public DzienPracyExt this[DzienPracy host] => Find(host);
            }
        }

        public abstract class DzienPracyExtRow : Row
        {
            private DzienPracyExtRecord _record;

            protected override void AssignRecord(Record rec) => _record = (DzienPracyExtRecord)rec;
            protected override TableInfo TableInfo => DniPracyExtTableInfo;

            protected DzienPracyExtRow(RowCreator creator) : base(false) { }

            protected DzienPracyExtRow(DzienPracy host) : base(true)
            {
                // An extension row cannot exist without its DzienPracy, so null throws
                // RequiredException.
                if (host == null) throw new RequiredException(this, "Host");
                // Assigns _record before Host is written into it.
                base.GetRecord();
                _record.Host = host;
            }

            public bool PracaZdalna
            {
                // Loads the record on first read; a new row gives false until set.
                get { if (_record == null) base.GetRecord(); return _record.PracaZdalna; }
                set { base.GetEdit(_record == null); _record.PracaZdalna = value; }
            }
        }

        public sealed class DzienPracyExtRecord : Record
        {
            [Required]
            [ParentTable("DzienPracy")]
            public IRow Host;
            public bool PracaZdalna;
        }
    }

    public class DniPracyExt : KalendExtModule.DzienPracyExtTable
    {
    }

    public class DzienPracyExt : KalendExtModule.DzienPracyExtRow
    {
        public DzienPracyExt(RowCreator creator) : base(creator) { }

        public DzienPracyExt(DzienPracy host) : base(host) { }
    }
}
