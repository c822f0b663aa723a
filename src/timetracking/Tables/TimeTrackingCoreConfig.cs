/*
 * Holds the module's settings in one configuration row: the lock day, the lock kind, a flag for
 * locking by the current month, an HR email and a structure type. The TimeTrackingCoreConfig
 * extension on Session returns the first row of the table. If the table is empty, it adds a
 * default row in a transaction of its own and commits it. ToTypStruktury turns the stored int into
 * the TypStruktury enum.
 */
using System.Linq;
using Soneta.Business;
using Soneta.Business.App;
using Soneta.Kadry.Config;
using dorbenor.timetracking.Enums;

namespace dorbenor.timetracking.Core
{
    public partial class TimeTrackingCoreModule
    {
        public abstract class TimeTrackingCoreConfigTable : Table
        {
            protected override Row CreateRow(RowCreator creator) => new TimeTrackingCoreConfig(creator);
        }

        public abstract class TimeTrackingCoreConfigRow : Row
        {
            private TimeTrackingCoreConfigRecord _record;

            protected override void AssignRecord(Record rec) => _record = (TimeTrackingCoreConfigRecord)rec;
            protected override TableInfo TableInfo => TimeTrackingCoreConfigsTableInfo;

            protected TimeTrackingCoreConfigRow(RowCreator creator) : base(false) { }

            /// <summary>
            /// A new config row has no parent, so the constructor only fetches its record, leaving
            /// all fields at their defaults.
            /// </summary>
            protected TimeTrackingCoreConfigRow() : base(true)
            {
                base.GetRecord();
            }

            public int DzienBlokady
            {
                get { if (_record == null) base.GetRecord(); return _record.DzienBlokady; }
                set { base.GetEdit(_record == null); _record.DzienBlokady = value; }
            }

            public Interpretacja RodzajBlokady
            {
                get { if (_record == null) base.GetRecord(); return _record.RodzajBlokady; }
                set { base.GetEdit(_record == null); _record.RodzajBlokady = value; }
            }

            public bool BlokadaWnioskuWedługBiezacegoMiesiaca
            {
                get { if (_record == null) base.GetRecord(); return _record.BlokadaWnioskuWedługBiezacegoMiesiaca; }
                set { base.GetEdit(_record == null); _record.BlokadaWnioskuWedługBiezacegoMiesiaca = value; }
            }

            public string HREmail
            {
                get { if (_record == null) base.GetRecord(); return _record.HREmail; }
                // Trims both ends; null is stored as "".
                set { base.GetEdit(_record == null); _record.HREmail = value?.Trim() ?? ""; }
            }

            /// <summary>
            /// Read-only here, so its value comes only from stored data; ToTypStruktury gives the
            /// enum.
            /// </summary>
            public int TypStruktury
            {
                get { if (_record == null) base.GetRecord(); return _record.TypStruktury; }
            }
        }

        public sealed class TimeTrackingCoreConfigRecord : Record
        {
            public int DzienBlokady;
            public Interpretacja RodzajBlokady;
            public bool BlokadaWnioskuWedługBiezacegoMiesiaca;
            public string HREmail = "";
            public int TypStruktury;
        }
    }

    public class TimeTrackingCoreConfigs : TimeTrackingCoreModule.TimeTrackingCoreConfigTable
    {
    }

    public class TimeTrackingCoreConfig : TimeTrackingCoreModule.TimeTrackingCoreConfigRow
    {
        public TimeTrackingCoreConfig(RowCreator creator) : base(creator) { }

        public TimeTrackingCoreConfig() { }
    }

    public static class SessionTimeTrackingConfigExtension
    {
        /// <summary>
        /// Jedyny wiersz konfiguracji modułu w firmie, przy pierwszym odczycie tworzony z ustawieniami domyślnymi.
        /// </summary>
        public static TimeTrackingCoreConfig TimeTrackingCoreConfig(this Session session)
        {
            var table = TimeTrackingCoreModule.GetInstance(session).TimeTrackingCoreConfigs;
            // Takes the first row the table yields; any further rows are ignored.
            var config = table.Cast<TimeTrackingCoreConfig>().FirstOrDefault();
            if (config != null)
                return config;
            // Opens its own transaction, adds the default row and commits it. Later calls then
            // find the row through FirstOrDefault instead of creating another.
            using (ITransaction t = session.Logout(true))
            {
                config = new TimeTrackingCoreConfig();
                table.AddRow(config);
                t.Commit();
            }
            return config;
        }

        /// <summary>
        /// A plain cast, so any int converts, including one no TypStruktury member names.
        /// </summary>
        public static TypStruktury ToTypStruktury(this int typStruktury) => (TypStruktury)typStruktury;
    }
}
