/*
 * Holds the generated table and row base types for remote-work registration records in a Soneta
 * business module. The table side gives typed lookups by id, guid and LINQ query, plus nested Key
 * classes whose GetData turns a record's fields into an index tuple that SubTable or Find then
 * search. The row side loads its record lazily on every read. Each setter runs in a fixed order:
 * the schema BeforeEdit hook (which may rewrite the value by ref), validation, GetEdit, the record
 * write, a key resync when the row is attached, then the AfterEdit hook. PrepareNames lists the
 * column names, with Numer expanded by NumerDokumentuRecord.
 */
namespace dorbenor.timetracking.pracazdalna.Model;

using System;
using System.Text;
using System.ComponentModel;
using System.CodeDom.Compiler;
using System.Linq;
using System.Reflection;
using Soneta.Types;
using Soneta.Business;
using Soneta.Kadry;
using Soneta.Business.Db;
using dorbenor.timetracking.Core;
using Soneta.Core;
using Soneta.Workflow;

public partial class TimeTrackingPracaZdalnaModule : Soneta.Business.Module
{
    public abstract partial class RejestracjaPracyZdalnejTable : Soneta.Business.GuidedTable
    {
        /// <summary>
        /// Each of these properties casts the key object that the session holds under the matching
        /// key info to its nested key type, so callers get a typed indexer instead of a raw key.
        /// </summary>
        public RejestracjaPracyZdalnejTable.WFWorkflowRelation WgWFWorkflow => (RejestracjaPracyZdalnejTable.WFWorkflowRelation)Session.Keys[keyInfoRejestracjaPracyZdalnejWFWorkflow];
        public RejestracjaPracyZdalnejTable.AnulowanieWFWorkflowRelation WgAnulowanieWFWorkflow => (RejestracjaPracyZdalnejTable.AnulowanieWFWorkflowRelation)Session.Keys[keyInfoRejestracjaPracyZdalnejAnulowanieWFWorkflow];
        public RejestracjaPracyZdalnejTable.DefPracaZdalnaRelation WgDefPracaZdalna => (RejestracjaPracyZdalnejTable.DefPracaZdalnaRelation)Session.Keys[keyInfoRejestracjaPracyZdalnejDefPracaZdalna];
        public RejestracjaPracyZdalnejTable.WgNumerKey WgNumer => (RejestracjaPracyZdalnejTable.WgNumerKey)Session.Keys[keyInfoRejestracjaPracyZdalnejWgNumer];
        public RejestracjaPracyZdalnejTable.WgPracownikWfWorkflowKey WgPracownikWfWorkflow => (RejestracjaPracyZdalnejTable.WgPracownikWfWorkflowKey)Session.Keys[keyInfoRejestracjaPracyZdalnejWgPracownikWfWorkflow];
        public RejestracjaPracyZdalnejTable.WgPracownikDefinicjaKey WgPracownikDefinicja => (RejestracjaPracyZdalnejTable.WgPracownikDefinicjaKey)Session.Keys[keyInfoRejestracjaPracyZdalnejWgPracownikDefinicja];
        public RejestracjaPracyZdalnejTable.WgPracownikDefinicjaWfWorkflowKey WgPracownikDefinicjaWfWorkflow => (RejestracjaPracyZdalnejTable.WgPracownikDefinicjaWfWorkflowKey)Session.Keys[keyInfoRejestracjaPracyZdalnejWgPracownikDefinicjaWfWorkflow];
        public RejestracjaPracyZdalnejTable.NumerWgSymboluDokumentuKey NumerWgSymboluDokumentu => (RejestracjaPracyZdalnejTable.NumerWgSymboluDokumentuKey)Session.Keys[keyInfoRejestracjaPracyZdalnejNumerWgSymboluDokumentu];
        public RejestracjaPracyZdalnejTable.NumerWgNumeruDokumentuKey NumerWgNumeruDokumentu => (RejestracjaPracyZdalnejTable.NumerWgNumeruDokumentuKey)Session.Keys[keyInfoRejestracjaPracyZdalnejNumerWgNumeruDokumentu];
        /// <summary>
        /// Narrows the base module to this module's type; the cast throws if the table was
        /// registered under a different module class.
        /// </summary>
        public TimeTrackingPracaZdalnaModule Module => (TimeTrackingPracaZdalnaModule)base.Module;
        /// <summary>
        /// Gives a typed IQueryable over the rows of this table, so LINQ filters can use
        /// RejestracjaPracyZdalnej members directly.
        /// </summary>
        public IQueryable<RejestracjaPracyZdalnej> AsQuery() => base.AsQuery<RejestracjaPracyZdalnej>();
        /// <summary>
        /// The id, id-array and guid indexers only cast what the base table returns; lookup and any
        /// missing-row behaviour stay with the base class.
        /// </summary>
        public new RejestracjaPracyZdalnej this[int id] => (RejestracjaPracyZdalnej)base[id];
        public new RejestracjaPracyZdalnej[] this[int[] ids] => (RejestracjaPracyZdalnej[])base[ids];
        public new RejestracjaPracyZdalnej this[Guid guid] => (RejestracjaPracyZdalnej)base[guid];
        /// <summary>
        /// The table is abstract and creates a RejestracjaPracyZdalnej for each row it
        /// materialises, so the concrete row class must take a RowCreator constructor.
        /// </summary>
        protected override Row CreateRow(RowCreator creator) => new RejestracjaPracyZdalnej(creator);
        /// <summary>
        /// Builds the column name list by putting the divider before each name. With divider ","
        /// the output starts ",Guid" and ends ",BrakOswiadczenia".
        /// </summary>
        [Soneta.Langs.TranslateIgnore]
        protected sealed override void PrepareNames(StringBuilder names, string divider)
        {
            names.Append(divider);
            names.Append("Guid");
            // Numer is a composite column, so its sub-names come from NumerDokumentuRecord, with
            // divider plus "Numer" passed as the prefix for them.
            Soneta.Core.CoreModule.NumerDokumentuRecord.PrepareNames(names, divider + "Numer");
            names.Append(divider);
            names.Append("Symbol");
            names.Append(divider);
            names.Append("Data");
            names.Append(divider);
            names.Append("DataAkceptacji");
            names.Append(divider);
            names.Append("DataAnulowania");
            names.Append(divider);
            names.Append("Definicja");
            names.Append(divider);
            names.Append("Pracownik");
            names.Append(divider);
            names.Append("Kierownik");
            names.Append(divider);
            names.Append("AnulowanieKierownik");
            names.Append(divider);
            names.Append("WFWorkflow");
            names.Append(divider);
            names.Append("AnulowanieWFWorkflow");
            names.Append(divider);
            names.Append("StatusWniosku");
            names.Append(divider);
            names.Append("DefPracaZdalna");
            names.Append(divider);
            names.Append("OkresFrom");
            names.Append(divider);
            names.Append("OkresTo");
            names.Append(divider);
            names.Append("OkresRzeczywistyFrom");
            names.Append(divider);
            names.Append("OkresRzeczywistyTo");
            names.Append(divider);
            names.Append("Oswiadczenie");
            names.Append(divider);
            names.Append("BrakOswiadczenia");
        }

        // ---------------
        // --- INDEKSY ---
        // ---------------
        public class DefinicjaRelation : Soneta.Business.Key<RejestracjaPracyZdalnej>
        {
            /// <summary>
            /// The tuple ends with row.ID, which keeps each entry unique while many registrations
            /// share one definition. Indexing by a DefWniosku returns every row with that
            /// definition.
            /// </summary>
            internal DefinicjaRelation(Soneta.Business.Table table) : base(table) { }
            protected override object[] GetData(Row row, Record rec) => new object[] { ((RejestracjaPracyZdalnejRecord)rec).Definicja, row.ID };
            public Soneta.Business.SubTable<RejestracjaPracyZdalnej> this[dorbenor.timetracking.Core.DefWniosku definicja] => new Soneta.Business.SubTable<RejestracjaPracyZdalnej>(this, definicja);
        }
        public class PracownikRelation : Soneta.Business.Key<RejestracjaPracyZdalnej>
        {
            /// <summary>
            /// Like DefinicjaRelation, but keyed on the submitting employee, so indexing by a
            /// Pracownik yields all of that employee's registrations.
            /// </summary>
            internal PracownikRelation(Soneta.Business.Table table) : base(table) { }
            protected override object[] GetData(Row row, Record rec) => new object[] { ((RejestracjaPracyZdalnejRecord)rec).Pracownik, row.ID };
            public Soneta.Business.SubTable<RejestracjaPracyZdalnej> this[Soneta.Kadry.Pracownik pracownik] => new Soneta.Business.SubTable<RejestracjaPracyZdalnej>(this, pracownik);
        }
        public class KierownikRelation : Soneta.Business.Key<RejestracjaPracyZdalnej>
        {
            /// <summary>
            /// Keyed on the approving manager, with row.ID appended so one manager can head many
            /// rows. The Kierownik setter resyncs this key.
            /// </summary>
            internal KierownikRelation(Soneta.Business.Table table) : base(table) { }
            protected override object[] GetData(Row row, Record rec) => new object[] { ((RejestracjaPracyZdalnejRecord)rec).Kierownik, row.ID };
            public Soneta.Business.SubTable<RejestracjaPracyZdalnej> this[Soneta.Kadry.Pracownik kierownik] => new Soneta.Business.SubTable<RejestracjaPracyZdalnej>(this, kierownik);
        }
        public class AnulowanieKierownikRelation : Soneta.Business.Key<RejestracjaPracyZdalnej>
        {
            /// <summary>
            /// Keyed on the manager who approves cancellation. The AnulowanieKierownik setter
            /// resyncs it whenever the row is attached.
            /// </summary>
            internal AnulowanieKierownikRelation(Soneta.Business.Table table) : base(table) { }
            protected override object[] GetData(Row row, Record rec) => new object[] { ((RejestracjaPracyZdalnejRecord)rec).AnulowanieKierownik, row.ID };
            public Soneta.Business.SubTable<RejestracjaPracyZdalnej> this[Soneta.Kadry.Pracownik anulowaniekierownik] => new Soneta.Business.SubTable<RejestracjaPracyZdalnej>(this, anulowaniekierownik);
        }
        public class WFWorkflowRelation : Soneta.Business.Key<RejestracjaPracyZdalnej>
        {
            /// <summary>
            /// The tuple holds only the workflow, with no row.ID, so the indexer uses Find and
            /// returns one registration rather than a SubTable. The key treats a workflow as
            /// belonging to a single registration.
            /// </summary>
            internal WFWorkflowRelation(Soneta.Business.Table table) : base(table) { }
            protected override object[] GetData(Row row, Record rec) => new object[] { ((RejestracjaPracyZdalnejRecord)rec).WFWorkflow };
            public RejestracjaPracyZdalnej this[Soneta.Workflow.WFWorkflow wfworkflow] => base.Find(wfworkflow);
        }
        public class AnulowanieWFWorkflowRelation : Soneta.Business.Key<RejestracjaPracyZdalnej>
        {
            /// <summary>
            /// Unlike WFWorkflowRelation this tuple appends row.ID, so several rows may share a
            /// cancellation workflow and the indexer returns a SubTable.
            /// </summary>
            internal AnulowanieWFWorkflowRelation(Soneta.Business.Table table) : base(table) { }
            protected override object[] GetData(Row row, Record rec) => new object[] { ((RejestracjaPracyZdalnejRecord)rec).AnulowanieWFWorkflow, row.ID };
            public Soneta.Business.SubTable<RejestracjaPracyZdalnej> this[Soneta.Workflow.WFWorkflow anulowaniewfworkflow] => new Soneta.Business.SubTable<RejestracjaPracyZdalnej>(this, anulowaniewfworkflow);
        }
        public class DefPracaZdalnaRelation : Soneta.Business.Key<RejestracjaPracyZdalnej>
        {
            internal DefPracaZdalnaRelation(Soneta.Business.Table table) : base(table) { }
            protected override object[] GetData(Row row, Record rec) => new object[] { ((RejestracjaPracyZdalnejRecord)rec).DefPracaZdalna, row.ID };
            public Soneta.Business.SubTable<RejestracjaPracyZdalnej> this[dorbenor.timetracking.Core.DefPracaZdalna defpracazdalna] => new Soneta.Business.SubTable<RejestracjaPracyZdalnej>(this, defpracazdalna);
        }
        public class WgNumerKey : Soneta.Business.Key<RejestracjaPracyZdalnej>
        {
            /// <summary>
            /// The full number is trimmed of trailing spaces before it is indexed, so a lookup
            /// string should be passed already trimmed or it will not match.
            /// </summary>
            internal WgNumerKey(Soneta.Business.Table table) : base(table) { }
            protected override object[] GetData(Row row, Record rec) => new object[] { ((RejestracjaPracyZdalnejRecord)rec).Numer.Pelny.TrimEnd(), row.ID };
            public SubTable<RejestracjaPracyZdalnej> this[string numer_pelny] => new SubTable<RejestracjaPracyZdalnej>(this, numer_pelny);
        }
        public class WgPracownikWfWorkflowKey : Soneta.Business.Key<RejestracjaPracyZdalnej>
        {
            /// <summary>
            /// The tuple is ordered employee, then workflow. The one-argument indexer filters on
            /// the employee prefix only; the two-argument one narrows to that employee's rows for
            /// one workflow.
            /// </summary>
            internal WgPracownikWfWorkflowKey(Soneta.Business.Table table) : base(table) { }
            protected override object[] GetData(Row row, Record rec) => new object[] { ((RejestracjaPracyZdalnejRecord)rec).Pracownik, ((RejestracjaPracyZdalnejRecord)rec).WFWorkflow, row.ID };
            public SubTable<RejestracjaPracyZdalnej> this[Soneta.Kadry.Pracownik pracownik] => new SubTable<RejestracjaPracyZdalnej>(this, pracownik);
            public SubTable<RejestracjaPracyZdalnej> this[Soneta.Kadry.Pracownik pracownik, Soneta.Workflow.WFWorkflow wfworkflow] => new SubTable<RejestracjaPracyZdalnej>(this, pracownik, wfworkflow);
        }
        public class WgPracownikDefinicjaKey : Soneta.Business.Key<RejestracjaPracyZdalnej>
        {
            /// <summary>
            /// Same prefix scheme ordered employee then definition, so one employee's registrations
            /// can be listed per definition without scanning all of that employee's rows.
            /// </summary>
            internal WgPracownikDefinicjaKey(Soneta.Business.Table table) : base(table) { }
            protected override object[] GetData(Row row, Record rec) => new object[] { ((RejestracjaPracyZdalnejRecord)rec).Pracownik, ((RejestracjaPracyZdalnejRecord)rec).Definicja, row.ID };
            public SubTable<RejestracjaPracyZdalnej> this[Soneta.Kadry.Pracownik pracownik] => new SubTable<RejestracjaPracyZdalnej>(this, pracownik);
            public SubTable<RejestracjaPracyZdalnej> this[Soneta.Kadry.Pracownik pracownik, dorbenor.timetracking.Core.DefWniosku definicja] => new SubTable<RejestracjaPracyZdalnej>(this, pracownik, definicja);
        }
        public class WgPracownikDefinicjaWfWorkflowKey : Soneta.Business.Key<RejestracjaPracyZdalnej>
        {
            /// <summary>
            /// The three-part prefix is employee, definition, workflow, and each indexer fixes one
            /// more leading part. For example, passing employee and definition returns rows with
            /// any workflow.
            /// </summary>
            internal WgPracownikDefinicjaWfWorkflowKey(Soneta.Business.Table table) : base(table) { }
            protected override object[] GetData(Row row, Record rec) => new object[] { ((RejestracjaPracyZdalnejRecord)rec).Pracownik, ((RejestracjaPracyZdalnejRecord)rec).Definicja, ((RejestracjaPracyZdalnejRecord)rec).WFWorkflow, row.ID };
            public SubTable<RejestracjaPracyZdalnej> this[Soneta.Kadry.Pracownik pracownik] => new SubTable<RejestracjaPracyZdalnej>(this, pracownik);
            public SubTable<RejestracjaPracyZdalnej> this[Soneta.Kadry.Pracownik pracownik, dorbenor.timetracking.Core.DefWniosku definicja] => new SubTable<RejestracjaPracyZdalnej>(this, pracownik, definicja);
            public SubTable<RejestracjaPracyZdalnej> this[Soneta.Kadry.Pracownik pracownik, dorbenor.timetracking.Core.DefWniosku definicja, Soneta.Workflow.WFWorkflow wfworkflow] => new SubTable<RejestracjaPracyZdalnej>(this, pracownik, definicja, wfworkflow);
        }
        public class NumerWgSymboluDokumentuKey : Soneta.Business.Key<RejestracjaPracyZdalnej>
        {
            internal NumerWgSymboluDokumentuKey(Soneta.Business.Table table) : base(table) { }
            protected override object[] GetData(Row row, Record rec) => new object[] { ((RejestracjaPracyZdalnejRecord)rec).Numer.Symbol.TrimEnd(), ((RejestracjaPracyZdalnejRecord)rec).Numer.Numer };
            public SubTable<RejestracjaPracyZdalnej> this[string symbol] => new SubTable<RejestracjaPracyZdalnej>(this, symbol);
            public RejestracjaPracyZdalnej this[string symbol, int numer] => base.Find(symbol, numer);
        }
        public class NumerWgNumeruDokumentuKey : Soneta.Business.Key<RejestracjaPracyZdalnej>
        {
            /// <summary>
            /// Indexes the trimmed full number alone, so Find returns a single row. WgNumerKey
            /// indexes the same value with row.ID and returns a SubTable instead.
            /// </summary>
            internal NumerWgNumeruDokumentuKey(Soneta.Business.Table table) : base(table) { }
            protected override object[] GetData(Row row, Record rec) => new object[] { ((RejestracjaPracyZdalnejRecord)rec).Numer.Pelny.TrimEnd() };
            public RejestracjaPracyZdalnej this[string pelny] => base.Find(pelny);
        }
    }

    [CaptionAttribute("Rejestracja pracy zdalnej")]
    public abstract partial class RejestracjaPracyZdalnejRow : Soneta.Business.GuidedRow, Soneta.Business.IRowInvoker
    {
        // Opis rekordu danych. Udostepnia zbior wartosci wlasciwosci (kolumn) i ich typow (TypInfo).
        private RejestracjaPracyZdalnejRecord record;
        /// <summary>
        /// Stores the typed record and passes the Numer sub-record on to the Numer composite. The
        /// null-conditional sends null to Numer when the record itself is null, so both stay
        /// consistent.
        /// </summary>
        protected override void AssignRecord(Soneta.Business.Record rec)
        {
            this.record = (RejestracjaPracyZdalnejRecord)rec;
            Numer.AssignRecord(record?.Numer);
        }

        /// <summary>
        /// Used by both the MaxLength attribute and the explicit check in the Symbol setter, so
        /// changing it moves both limits together.
        /// </summary>
        public const int SymbolLength = 10;


        [Description("Informacje o numerze wniosku")]
        [Category("Ogólne")]
        public Soneta.Core.NumerDokumentu Numer { get; } = new Soneta.Core.NumerDokumentu();
        /// <summary>
        /// Binds the Numer composite to this row under the name "Numer". Both constructors call it
        /// before any record access.
        /// </summary>
        private void initializer()
        {
            Numer.AssignParent(this, "Numer");
        }
        /// <summary>
        /// Used through the table's CreateRow for rows being materialised. Base(false) defers the
        /// record, which arrives later through AssignRecord.
        /// </summary>
        protected RejestracjaPracyZdalnejRow(Soneta.Business.RowCreator creator) : base(false)
        {
            initializer();
        }

        /// <summary>
        /// Creates a new row. A null employee is rejected before any setup, while a null definition
        /// is accepted. GetRecord loads the record so the two references can be written straight
        /// into it, which skips the schema edit hooks.
        /// </summary>
        protected RejestracjaPracyZdalnejRow(dorbenor.timetracking.Core.DefWniosku definicja, [Required]Soneta.Kadry.Pracownik pracownik) : base(true)
        {
            if (pracownik == null)
                throw new RequiredException(this, "Pracownik");
            initializer();
            this.GetRecord();
            this.record.Definicja = definicja;
            this.record.Pracownik = pracownik;
        }

        /// <summary>
        /// Returns null, so this row does not report a primary row of its own.
        /// </summary>
        protected override Row PrimaryRow => null;

        [MaxLengthAttribute(SymbolLength)]
        public string Symbol
        {
            get
            {
                // Each getter in this class loads the record on first read when AssignRecord has
                // not supplied one yet.
                if (this.record == null) this.GetRecord();
                return this.record.Symbol;
            }// get
            set
            {
                // The hook may replace the value before validation. Null becomes an empty string
                // and trailing whitespace is trimmed before the length test, so "AB   " is stored
                // as "AB".
                RejestracjaPracyZdalnejSchema.SymbolBeforeEdit?.Invoke(this, ref value); if (value != null)
                {
                    value = value.TrimEnd();
                }
                else
                {
                    value = "";
                }
                // An eleven-character symbol throws here, before GetEdit, so the record is left
                // unchanged.
                if (value.Length > SymbolLength)
                    throw new ValueToLongException(this, "Symbol", SymbolLength);
                // GetEdit must come before the record write; its argument says whether the record
                // is still unloaded.
                this.GetEdit(this.record == null);
                this.record.Symbol = value;
                RejestracjaPracyZdalnejSchema.SymbolAfterEdit?.Invoke(this);
            }
        }

        [Description("Określa date dodania wniosku")]
        [Category("Ogólne")]
        [CaptionAttribute("Data dodania")]
        [Required]
        public Soneta.Types.Date Data
        {
            get
            {
                if (this.record == null) this.GetRecord();
                return this.record.Data;
            }// get
            set
            {
                RejestracjaPracyZdalnejSchema.DataBeforeEdit?.Invoke(this, ref value);

                // Date.MinValue counts as an empty date, which is how Required is enforced. The
                // check runs after the hook, so a hook can substitute a real date.
                if (value == Soneta.Types.Date.MinValue)
                    throw new RequiredException(this, "Data");

                this.GetEdit(this.record == null);
                this.record.Data = value;
                RejestracjaPracyZdalnejSchema.DataAfterEdit?.Invoke(this);
            }
        }

        [Description("Określa date akceptacji wniosku")]
        [Category("Ogólne")]
        [CaptionAttribute("Data akceptacji")]
        public Soneta.Types.Date DataAkceptacji
        {
            get
            {
                if (this.record == null) this.GetRecord();
                return this.record.DataAkceptacji;
            }// get
            set
            {
                RejestracjaPracyZdalnejSchema.DataAkceptacjiBeforeEdit?.Invoke(this, ref value);
                // No validation here, so MinValue can be assigned, unlike Data.
                this.GetEdit(this.record == null);
                this.record.DataAkceptacji = value;
                RejestracjaPracyZdalnejSchema.DataAkceptacjiAfterEdit?.Invoke(this);
            }
        }

        [Description("Określa date anulowania wniosku")]
        [Category("Ogólne")]
        [CaptionAttribute("Data anulowania wniosku")]
        public Soneta.Types.Date DataAnulowania
        {
            get
            {
                if (this.record == null) this.GetRecord();
                return this.record.DataAnulowania;
            }// get
            set
            {
                RejestracjaPracyZdalnejSchema.DataAnulowaniaBeforeEdit?.Invoke(this, ref value);
                this.GetEdit(this.record == null);
                this.record.DataAnulowania = value;
                RejestracjaPracyZdalnejSchema.DataAnulowaniaAfterEdit?.Invoke(this);
            }
        }

        [Description("Definicja wniosku")]
        [Category("Ogólne")]
        [CaptionAttribute("Definicja wniosku")]
        public dorbenor.timetracking.Core.DefWniosku Definicja
        {
            get
            {
                if (this.record == null) this.GetRecord();
                // Definicja and Pracownik have getters only in this class, so the new-row
                // constructor is where they are set. GetRowReference takes the stored field by ref
                // and returns it as a row.
                return (dorbenor.timetracking.Core.DefWniosku)GetRowReference(ref this.record.Definicja);
            }
        }

        [Description("Określa pracownika który składa wniosek")]
        [Category("Ogólne")]
        [CaptionAttribute("Pracownik")]
        [Required]
        public virtual Soneta.Kadry.Pracownik Pracownik
        {
            get
            {
                if (this.record == null) this.GetRecord();
                // Resolves the stored employee reference through GetRowReference, the same way as
                // Definicja.
                return (Soneta.Kadry.Pracownik)GetRowReference(ref this.record.Pracownik);
            }
        }

        [Description("Określa kierownika który został wybrany do akceptacji wniosku")]
        [Category("Ogólne")]
        [CaptionAttribute("Kierownik")]
        public virtual Soneta.Kadry.Pracownik Kierownik
        {
            get
            {
                if (this.record == null) this.GetRecord();
                return (Soneta.Kadry.Pracownik)GetRowReference(ref this.record.Kierownik);
            }
            set
            {
                RejestracjaPracyZdalnejSchema.KierownikBeforeEdit?.Invoke(this, ref value);

                this.GetEdit(this.record == null);
                this.record.Kierownik = value;
                // Only attached rows sit in the session indexes, so a detached row skips the
                // resync. The single key built on Kierownik is the one refreshed.
                if (this.State != Soneta.Business.RowState.Detached) this.ResyncSet(keyInfoRejestracjaPracyZdalnejKierownik);
                RejestracjaPracyZdalnejSchema.KierownikAfterEdit?.Invoke(this);
            }
        }

        [Description("Określa kierownika który akceptuje anulowanie wniosku")]
        [Category("Ogólne")]
        [CaptionAttribute("Kierownik")]
        public virtual Soneta.Kadry.Pracownik AnulowanieKierownik
        {
            get
            {
                if (this.record == null) this.GetRecord();
                return (Soneta.Kadry.Pracownik)GetRowReference(ref this.record.AnulowanieKierownik);
            }
            set
            {
                RejestracjaPracyZdalnejSchema.AnulowanieKierownikBeforeEdit?.Invoke(this, ref value);

                this.GetEdit(this.record == null);
                this.record.AnulowanieKierownik = value;
                // Refreshes only the cancellation-manager key, and only once the row is attached.
                if (this.State != Soneta.Business.RowState.Detached) this.ResyncSet(keyInfoRejestracjaPracyZdalnejAnulowanieKierownik);
                RejestracjaPracyZdalnejSchema.AnulowanieKierownikAfterEdit?.Invoke(this);
            }
        }

        [Description("Określa proces workflow który obsługuje wniosek")]
        [Category("Ogólne")]
        [CaptionAttribute("WFWorkflow")]
        [Required]
        public virtual Soneta.Workflow.WFWorkflow WFWorkflow
        {
            get
            {
                if (this.record == null) this.GetRecord();
                return (Soneta.Workflow.WFWorkflow)GetRowReference(ref this.record.WFWorkflow);
            }
            set
            {
                // The hook runs before the null test, so it can turn a null into a valid workflow.
                RejestracjaPracyZdalnejSchema.WFWorkflowBeforeEdit?.Invoke(this, ref value);

                this.GetEdit(this.record == null);
                // The null test comes after GetEdit, so the row has already entered edit mode when
                // a null workflow is rejected.
                if (value == null) throw new RequiredException(this, "WFWorkflow");
                this.record.WFWorkflow = value;
                // WFWorkflow is part of three key tuples: the single-workflow key and the two
                // composite employee keys. All three must be resynced, or lookups through them
                // would still find the old workflow.
                if (this.State != Soneta.Business.RowState.Detached)
                {
                    this.ResyncSet(keyInfoRejestracjaPracyZdalnejWFWorkflow);
                    this.ResyncSet(keyInfoRejestracjaPracyZdalnejWgPracownikWfWorkflow);
                    this.ResyncSet(keyInfoRejestracjaPracyZdalnejWgPracownikDefinicjaWfWorkflow);
                }
                RejestracjaPracyZdalnejSchema.WFWorkflowAfterEdit?.Invoke(this);
            }
        }

        [Description("Określa proces workflow który obsługuje wniosek")]
        [Category("Ogólne")]
        [CaptionAttribute("WFWorkflow")]
        public virtual Soneta.Workflow.WFWorkflow AnulowanieWFWorkflow
        {
            get
            {
                if (this.record == null) this.GetRecord();
                return (Soneta.Workflow.WFWorkflow)GetRowReference(ref this.record.AnulowanieWFWorkflow);
            }
            set
            {
                RejestracjaPracyZdalnejSchema.AnulowanieWFWorkflowBeforeEdit?.Invoke(this, ref value);

                this.GetEdit(this.record == null);
                // Null is accepted here, unlike WFWorkflow, and only the cancellation-workflow key
                // contains this field.
                this.record.AnulowanieWFWorkflow = value;
                if (this.State != Soneta.Business.RowState.Detached) this.ResyncSet(keyInfoRejestracjaPracyZdalnejAnulowanieWFWorkflow);
                RejestracjaPracyZdalnejSchema.AnulowanieWFWorkflowAfterEdit?.Invoke(this);
            }
        }
    }
}
