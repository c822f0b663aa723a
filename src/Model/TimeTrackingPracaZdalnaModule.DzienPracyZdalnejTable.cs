/*
 * Defines the data-access layer for remote-work day rows and the hooks for the remote-work
 * registration rows they belong to. The static schema class has one Add method per event delegate,
 * covering field edits, row lifecycle, access rights and read-only checks, and each method chains
 * a handler onto that delegate. The abstract table fetches its relations and composite keys from
 * the session's key registry, using key-info fields held on the module. Each nested key class
 * builds an index tuple from a row's record and puts the row ID last, and its indexers return
 * sub-tables filtered by a prefix of that tuple. The abstract row class keeps a typed reference to
 * its record, and its parent-taking constructor must load that record before writing the parent
 * link.
 */
using System;
using System.Text;
using System.Linq;
using Soneta.Business;
using Soneta.Types;
using Soneta.Kadry;
using Soneta.Core;
using Soneta.Business.UI;
using Soneta.Tools;
using Soneta.Workflow;
using dorbenor.timetracking.Enums;
using dorbenor.kalendext;
using dorbenor.timetracking.Core;
using System.Security.AccessControl;

namespace dorbenor.timetracking.pracazdalna.Model
{

    public partial class TimeTrackingPracaZdalnaModule : Module
    {

            public static partial class RejestracjaPracyZdalnejSchema
            {
                /// <summary>
                /// Each Add method passes the stored delegate and the new handler to
                /// Delegate.Combine and stores the result back. Handlers therefore pile up in the
                /// order they were registered, and all of them run when the delegate is invoked.
                /// While the delegate is still null, Combine returns the handler itself, and
                /// passing a null handler leaves the delegate as it was. Combine does not drop
                /// duplicates, so a handler added twice runs twice. A BeforeEdit hook also receives
                /// a value whose type matches the field, here Pracownik, while an AfterEdit hook
                /// receives only the row.
                /// </summary>
                public static void AddKierownikBeforeEdit(RowDelegate<RejestracjaPracyZdalnejRow, Pracownik> value) { KierownikBeforeEdit = (RowDelegate<RejestracjaPracyZdalnejRow, Pracownik>)System.Delegate.Combine(KierownikBeforeEdit, value); }
                public static void AddKierownikAfterEdit(RowDelegate<RejestracjaPracyZdalnejRow> value) { KierownikAfterEdit = (RowDelegate<RejestracjaPracyZdalnejRow>)System.Delegate.Combine(KierownikAfterEdit, value); }
                public static void AddAnulowanieKierownikBeforeEdit(RowDelegate<RejestracjaPracyZdalnejRow, Pracownik> value) { AnulowanieKierownikBeforeEdit = (RowDelegate<RejestracjaPracyZdalnejRow, Pracownik>)System.Delegate.Combine(AnulowanieKierownikBeforeEdit, value); }
                public static void AddAnulowanieKierownikAfterEdit(RowDelegate<RejestracjaPracyZdalnejRow> value) { AnulowanieKierownikAfterEdit = (RowDelegate<RejestracjaPracyZdalnejRow>)System.Delegate.Combine(AnulowanieKierownikAfterEdit, value); }
                /// <summary>
                /// The workflow hooks follow the same pattern, but their BeforeEdit value is typed
                /// WFWorkflow, matching the field the hook watches.
                /// </summary>
                public static void AddWFWorkflowBeforeEdit(RowDelegate<RejestracjaPracyZdalnejRow, WFWorkflow> value) { WFWorkflowBeforeEdit = (RowDelegate<RejestracjaPracyZdalnejRow, WFWorkflow>)System.Delegate.Combine(WFWorkflowBeforeEdit, value); }
                public static void AddWFWorkflowAfterEdit(RowDelegate<RejestracjaPracyZdalnejRow> value) { WFWorkflowAfterEdit = (RowDelegate<RejestracjaPracyZdalnejRow>)System.Delegate.Combine(WFWorkflowAfterEdit, value); }
                public static void AddAnulowanieWFWorkflowBeforeEdit(RowDelegate<RejestracjaPracyZdalnejRow, WFWorkflow> value) { AnulowanieWFWorkflowBeforeEdit = (RowDelegate<RejestracjaPracyZdalnejRow, WFWorkflow>)System.Delegate.Combine(AnulowanieWFWorkflowBeforeEdit, value); }
                public static void AddAnulowanieWFWorkflowAfterEdit(RowDelegate<RejestracjaPracyZdalnejRow> value) { AnulowanieWFWorkflowAfterEdit = (RowDelegate<RejestracjaPracyZdalnejRow>)System.Delegate.Combine(AnulowanieWFWorkflowAfterEdit, value); }
                /// <summary>
                /// The status hook's BeforeEdit value is typed StatusWniosku, so handlers see the
                /// status value itself and need no cast.
                /// </summary>
                public static void AddStatusWnioskuBeforeEdit(RowDelegate<RejestracjaPracyZdalnejRow, StatusWniosku> value) { StatusWnioskuBeforeEdit = (RowDelegate<RejestracjaPracyZdalnejRow, StatusWniosku>)System.Delegate.Combine(StatusWnioskuBeforeEdit, value); }
                public static void AddStatusWnioskuAfterEdit(RowDelegate<RejestracjaPracyZdalnejRow> value) { StatusWnioskuAfterEdit = (RowDelegate<RejestracjaPracyZdalnejRow>)System.Delegate.Combine(StatusWnioskuAfterEdit, value); }
                /// <summary>
                /// The comment and comment-history fields are MemoText, so their BeforeEdit
                /// handlers receive MemoText values rather than strings.
                /// </summary>
                public static void AddKomentarzBeforeEdit(RowDelegate<RejestracjaPracyZdalnejRow, MemoText> value) { KomentarzBeforeEdit = (RowDelegate<RejestracjaPracyZdalnejRow, MemoText>)System.Delegate.Combine(KomentarzBeforeEdit, value); }
                public static void AddKomentarzAfterEdit(RowDelegate<RejestracjaPracyZdalnejRow> value) { KomentarzAfterEdit = (RowDelegate<RejestracjaPracyZdalnejRow>)System.Delegate.Combine(KomentarzAfterEdit, value); }
                public static void AddHistoriaKomentarzyBeforeEdit(RowDelegate<RejestracjaPracyZdalnejRow, MemoText> value) { HistoriaKomentarzyBeforeEdit = (RowDelegate<RejestracjaPracyZdalnejRow, MemoText>)System.Delegate.Combine(HistoriaKomentarzyBeforeEdit, value); }
                public static void AddHistoriaKomentarzyAfterEdit(RowDelegate<RejestracjaPracyZdalnejRow> value) { HistoriaKomentarzyAfterEdit = (RowDelegate<RejestracjaPracyZdalnejRow>)System.Delegate.Combine(HistoriaKomentarzyAfterEdit, value); }
                public static void AddDefPracaZdalnaBeforeEdit(RowDelegate<RejestracjaPracyZdalnejRow, DefPracaZdalna> value) { DefPracaZdalnaBeforeEdit = (RowDelegate<RejestracjaPracyZdalnejRow, DefPracaZdalna>)System.Delegate.Combine(DefPracaZdalnaBeforeEdit, value); }
                public static void AddDefPracaZdalnaAfterEdit(RowDelegate<RejestracjaPracyZdalnejRow> value) { DefPracaZdalnaAfterEdit = (RowDelegate<RejestracjaPracyZdalnejRow>)System.Delegate.Combine(DefPracaZdalnaAfterEdit, value); }
                /// <summary>
                /// Both period fields use FromTo, so their BeforeEdit handlers receive a whole
                /// range rather than separate start and end values.
                /// </summary>
                public static void AddOkresBeforeEdit(RowDelegate<RejestracjaPracyZdalnejRow, FromTo> value) { OkresBeforeEdit = (RowDelegate<RejestracjaPracyZdalnejRow, FromTo>)System.Delegate.Combine(OkresBeforeEdit, value); }
                public static void AddOkresAfterEdit(RowDelegate<RejestracjaPracyZdalnejRow> value) { OkresAfterEdit = (RowDelegate<RejestracjaPracyZdalnejRow>)System.Delegate.Combine(OkresAfterEdit, value); }
                public static void AddOkresRzeczywistyBeforeEdit(RowDelegate<RejestracjaPracyZdalnejRow, FromTo> value) { OkresRzeczywistyBeforeEdit = (RowDelegate<RejestracjaPracyZdalnejRow, FromTo>)System.Delegate.Combine(OkresRzeczywistyBeforeEdit, value); }
                public static void AddOkresRzeczywistyAfterEdit(RowDelegate<RejestracjaPracyZdalnejRow> value) { OkresRzeczywistyAfterEdit = (RowDelegate<RejestracjaPracyZdalnejRow>)System.Delegate.Combine(OkresRzeczywistyAfterEdit, value); }
                /// <summary>
                /// The declaration flags are bool, so their BeforeEdit handlers receive the flag
                /// value.
                /// </summary>
                public static void AddOswiadczenieBeforeEdit(RowDelegate<RejestracjaPracyZdalnejRow, bool> value) { OswiadczenieBeforeEdit = (RowDelegate<RejestracjaPracyZdalnejRow, bool>)System.Delegate.Combine(OswiadczenieBeforeEdit, value); }
                public static void AddOswiadczenieAfterEdit(RowDelegate<RejestracjaPracyZdalnejRow> value) { OswiadczenieAfterEdit = (RowDelegate<RejestracjaPracyZdalnejRow>)System.Delegate.Combine(OswiadczenieAfterEdit, value); }
                public static void AddTrescOswiadczeniaPracyZdalnejBeforeEdit(RowDelegate<RejestracjaPracyZdalnejRow, MemoText> value) { TrescOswiadczeniaPracyZdalnejBeforeEdit = (RowDelegate<RejestracjaPracyZdalnejRow, MemoText>)System.Delegate.Combine(TrescOswiadczeniaPracyZdalnejBeforeEdit, value); }
                public static void AddTrescOswiadczeniaPracyZdalnejAfterEdit(RowDelegate<RejestracjaPracyZdalnejRow> value) { TrescOswiadczeniaPracyZdalnejAfterEdit = (RowDelegate<RejestracjaPracyZdalnejRow>)System.Delegate.Combine(TrescOswiadczeniaPracyZdalnejAfterEdit, value); }
                public static void AddBrakOswiadczeniaBeforeEdit(RowDelegate<RejestracjaPracyZdalnejRow, bool> value) { BrakOswiadczeniaBeforeEdit = (RowDelegate<RejestracjaPracyZdalnejRow, bool>)System.Delegate.Combine(BrakOswiadczeniaBeforeEdit, value); }
                public static void AddBrakOswiadczeniaAfterEdit(RowDelegate<RejestracjaPracyZdalnejRow> value) { BrakOswiadczeniaAfterEdit = (RowDelegate<RejestracjaPracyZdalnejRow>)System.Delegate.Combine(BrakOswiadczeniaAfterEdit, value); }
                /// <summary>
                /// The lifecycle hooks are not tied to any field, so each takes only the row.
                /// </summary>
                public static void AddOnLoaded(RowDelegate<RejestracjaPracyZdalnejRow> value) { OnLoaded = (RowDelegate<RejestracjaPracyZdalnejRow>)System.Delegate.Combine(OnLoaded, value); }
                public static void AddOnAdded(RowDelegate<RejestracjaPracyZdalnejRow> value) { OnAdded = (RowDelegate<RejestracjaPracyZdalnejRow>)System.Delegate.Combine(OnAdded, value); }
                public static void AddOnEditing(RowDelegate<RejestracjaPracyZdalnejRow> value) { OnEditing = (RowDelegate<RejestracjaPracyZdalnejRow>)System.Delegate.Combine(OnEditing, value); }
                public static void AddOnDeleting(RowDelegate<RejestracjaPracyZdalnejRow> value) { OnDeleting = (RowDelegate<RejestracjaPracyZdalnejRow>)System.Delegate.Combine(OnDeleting, value); }
                public static void AddOnDeleted(RowDelegate<RejestracjaPracyZdalnejRow> value) { OnDeleted = (RowDelegate<RejestracjaPracyZdalnejRow>)System.Delegate.Combine(OnDeleted, value); }
                public static void AddOnRepacked(RowDelegate<RejestracjaPracyZdalnejRow> value) { OnRepacked = (RowDelegate<RejestracjaPracyZdalnejRow>)System.Delegate.Combine(OnRepacked, value); }
                /// <summary>
                /// The access-rights hooks use RowAccessRightsDelegate instead of RowDelegate, so
                /// they must be registered here and not through the row-event methods.
                /// </summary>
                public static void AddOnCalcObjectRight(RowAccessRightsDelegate<RejestracjaPracyZdalnejRow> value) { OnCalcObjectRight = (RowAccessRightsDelegate<RejestracjaPracyZdalnejRow>)System.Delegate.Combine(OnCalcObjectRight, value); }
                public static void AddOnCalcParentsObjectRight(RowAccessRightsDelegate<RejestracjaPracyZdalnejRow> value) { OnCalcParentsObjectRight = (RowAccessRightsDelegate<RejestracjaPracyZdalnejRow>)System.Delegate.Combine(OnCalcParentsObjectRight, value); }
                /// <summary>
                /// The read-only hook has its own delegate type, RowReadOnlyDelegate, and is
                /// chained in the same way as the others.
                /// </summary>
                public static void AddOnCalcReadOnly(RowReadOnlyDelegate<RejestracjaPracyZdalnejRow> value) { OnCalcReadOnly = (RowReadOnlyDelegate<RejestracjaPracyZdalnejRow>)System.Delegate.Combine(OnCalcReadOnly, value); }
            }

        /// <summary>
        /// Is the typed table for remote-work days. Its relations and keys are not held in fields;
        /// each property looks its key up in the session on every read.
        /// </summary>
        public abstract class DzienPracyZdalnejTable : GuidedTable
        {
            protected DzienPracyZdalnejTable()
                : base() { }
            /// <summary>
            /// Each relation property reads Session.Keys with the module's key-info field and casts
            /// the result to the nested class. An entry of a different type would raise an
            /// InvalidCastException at the point of access.
            /// </summary>
            public RejestracjaPracyZdalnejRelation WgRejestracjaPracyZdalnej
            {
                get
                {
                    return (RejestracjaPracyZdalnejRelation)Session.Keys[TimeTrackingPracaZdalnaModule.keyInfoDzienPracyZdalnejRejestracjaPracyZdalnej];
                }
            }
            public PracownikRelation WgPracownik
            {
                get
                {
                    return (PracownikRelation)Session.Keys[TimeTrackingPracaZdalnaModule.keyInfoDzienPracyZdalnejPracownik];
                }
            }
            public DefPracaZdalnaRelation WgDefPracaZdalna
            {
                get
                {
                    return (DefPracaZdalnaRelation)Session.Keys[TimeTrackingPracaZdalnaModule.keyInfoDzienPracyZdalnejDefPracaZdalna];
                }
            }
            public RejLokalPrZdalnaRelation WgRejLokalPrZdalna
            {
                get
                {
                    return (RejLokalPrZdalnaRelation)Session.Keys[TimeTrackingPracaZdalnaModule.keyInfoDzienPracyZdalnejRejLokalPrZdalna];
                }
            }
            /// <summary>
            /// The composite keys come from the same registry. Their indexers accept one or more
            /// leading key values, so callers can narrow a search step by step.
            /// </summary>
            public WgPracownikDataAnulowanyKey WgPracownikDataAnulowany
            {
                get
                {
                    return (WgPracownikDataAnulowanyKey)Session.Keys[TimeTrackingPracaZdalnaModule.keyInfoDzienPracyZdalnejWgPracownikDataAnulowany];
                }
            }
            public WgPracownikRejLokalPrZdalnaKey WgPracownikRejLokalPrZdalna
            {
                get
                {
                    return (WgPracownikRejLokalPrZdalnaKey)Session.Keys[TimeTrackingPracaZdalnaModule.keyInfoDzienPracyZdalnejWgPracownikRejLokalPrZdalna];
                }
            }
            public WgRejestracjaPracyZdalnejDataKey WgRejestracjaPracyZdalnejData
            {
                get
                {
                    return (WgRejestracjaPracyZdalnejDataKey)Session.Keys[TimeTrackingPracaZdalnaModule.keyInfoDzienPracyZdalnejWgRejestracjaPracyZdalnejData];
                }
            }
            [global::Soneta.Langs.TranslateIgnore]
            protected sealed override void PrepareNames(global::System.Text.StringBuilder names, string divider)
            {
                names.Append(divider);
                names.Append("Guid");
                names.Append(divider);
                names.Append("Anulowany");
                names.Append(divider);
                names.Append("RejestracjaPracyZdalnej");
                names.Append(divider);
                names.Append("Pracownik");
                names.Append(divider);
                names.Append("DefPracaZdalna");
                names.Append(divider);
                names.Append("Data");
                names.Append(divider);
                names.Append("PracaZdalna");
                names.Append(divider);
                names.Append("RejLokalPrZdalna");
            }
            /// <summary>
            /// The table always creates rows as DzienPracyZdalnej, the concrete class that derives
            /// from the abstract row below, and hands the creator on to it.
            /// </summary>
            protected override Row CreateRow(RowCreator creator)
            { return new DzienPracyZdalnej(creator); }
            /// <summary>
            /// Casts the base module, so the key-info fields used by the properties above can be
            /// reached through this typed reference.
            /// </summary>
            public TimeTrackingPracaZdalnaModule Module { get { return (TimeTrackingPracaZdalnaModule)base.Module; } }
            /// <summary>
            /// Hides the base AsQuery so that LINQ queries are typed on DzienPracyZdalnej and need
            /// no casts in caller code.
            /// </summary>
            public new IQueryable<DzienPracyZdalnej> AsQuery()
            {
                return base.AsQuery<DzienPracyZdalnej>();
            }
            /// <summary>
            /// These typed indexers cast what the base indexers return for an ID, an array of IDs
            /// or a Guid.
            /// </summary>
            public new DzienPracyZdalnej this[int id] { get { return (DzienPracyZdalnej)base[id]; } }
            public new DzienPracyZdalnej[] this[int[] ids] { get { return (DzienPracyZdalnej[])base[ids]; } }
            public new DzienPracyZdalnej this[Guid guid] { get { return (DzienPracyZdalnej)base[guid]; } }

            /// <summary>
            /// Is a single-field relation from a day to its registration. The row ID is appended to
            /// the key so that days sharing the same parent still get distinct entries.
            /// </summary>
            public class RejestracjaPracyZdalnejRelation : Key<DzienPracyZdalnej>
            {
                internal RejestracjaPracyZdalnejRelation(Table table)
                : base(table) { }

                /// <summary>
                /// Casts the untyped record to the day record to read the parent reference. Its
                /// return value is the key tuple, with the parent reference first and the row ID
                /// second.
                /// </summary>
                protected override object[] GetData(Row row, Record rec)
                {
                    var record = ((DzienPracyZdalnejRecord)rec);
                    return new object[] { record.RejestracjaPracyZdalnej, row.ID };
                }
                /// <summary>
                /// Returns a sub-table limited to the days of the given registration, by filtering
                /// on the first element of the key tuple.
                /// </summary>
                public SubTable<DzienPracyZdalnej> this[RejestracjaPracyZdalnej rejestracjapracyzdalnej] { get { return new SubTable<DzienPracyZdalnej>(this, rejestracjapracyzdalnej); } }
            }
            public class PracownikRelation : Key<DzienPracyZdalnej>
            {
                internal PracownikRelation(Table table)
                : base(table) { }

                protected override object[] GetData(Row row, Record rec)
                {
                    var record = ((DzienPracyZdalnejRecord)rec);
                    return new object[] { record.Pracownik, row.ID };
                }
                public SubTable<DzienPracyZdalnej> this[Pracownik pracownik] { get { return new SubTable<DzienPracyZdalnej>(this, pracownik); } }
            }
            public class DefPracaZdalnaRelation : Key<DzienPracyZdalnej>
            {
                internal DefPracaZdalnaRelation(Table table)
                : base(table) { }

                protected override object[] GetData(Row row, Record rec)
                {
                    var record = ((DzienPracyZdalnejRecord)rec);
                    return new object[] { record.DefPracaZdalna, row.ID };
                }
                public SubTable<DzienPracyZdalnej> this[DefPracaZdalna defpracazdalna] { get { return new SubTable<DzienPracyZdalnej>(this, defpracazdalna); } }
            }
            public class RejLokalPrZdalnaRelation : Key<DzienPracyZdalnej>
            {
                internal RejLokalPrZdalnaRelation(Table table)
                : base(table) { }

                protected override object[] GetData(Row row, Record rec)
                {
                    var record = ((DzienPracyZdalnejRecord)rec);
                    return new object[] { record.RejLokalPrZdalna, row.ID };
                }
                public SubTable<DzienPracyZdalnej> this[RejLokalPrZdalna rejlokalprzdalna] { get { return new SubTable<DzienPracyZdalnej>(this, rejlokalprzdalna); } }
            }
            /// <summary>
            /// The key orders days by employee, then date, then cancelled flag, then ID.
            /// </summary>
            public class WgPracownikDataAnulowanyKey : Key<DzienPracyZdalnej>
            {
                internal WgPracownikDataAnulowanyKey(Table table)
                : base(table) { }

                protected override object[] GetData(Row row, Record rec)
                {
                    var record = ((DzienPracyZdalnejRecord)rec);
                    // Example: two rows for employee P on the same date, both with Anulowany false
                    // and with IDs 5 and 9, give the tuples (P, date, false, 5) and (P, date,
                    // false, 9). They differ only in the last element.
                    return new object[] { record.Pracownik, record.Data, record.Anulowany, row.ID };
                }
                public SubTable<DzienPracyZdalnej> this[Pracownik pracownik] { get { return new SubTable<DzienPracyZdalnej>(this, pracownik); } }
                /// <summary>
                /// Each shorter indexer fixes a prefix of the tuple. For example, [P, date] returns
                /// P's days on that date whether they are cancelled or not, while [P, date, false]
                /// returns only the ones not cancelled.
                /// </summary>
                public SubTable<DzienPracyZdalnej> this[Pracownik pracownik, Date data] { get { return new SubTable<DzienPracyZdalnej>(this, pracownik, data); } }
                public SubTable<DzienPracyZdalnej> this[Pracownik pracownik, Date data, bool anulowany] { get { return new SubTable<DzienPracyZdalnej>(this, pracownik, data, anulowany); } }
            }
            public class WgPracownikRejLokalPrZdalnaKey : Key<DzienPracyZdalnej>
            {
                internal WgPracownikRejLokalPrZdalnaKey(Table table)
                : base(table) { }

                protected override object[] GetData(Row row, Record rec)
                {
                    var record = ((DzienPracyZdalnejRecord)rec);
                    // The tuple is the same shape as the date key, but the second element is the
                    // RejLokalPrZdalna reference in place of the date.
                    return new object[] { record.Pracownik, record.RejLokalPrZdalna, record.Anulowany, row.ID };
                }
                public SubTable<DzienPracyZdalnej> this[Pracownik pracownik] { get { return new SubTable<DzienPracyZdalnej>(this, pracownik); } }
                public SubTable<DzienPracyZdalnej> this[Pracownik pracownik, RejLokalPrZdalna rejlokalprzdalna] { get { return new SubTable<DzienPracyZdalnej>(this, pracownik, rejlokalprzdalna); } }
                public SubTable<DzienPracyZdalnej> this[Pracownik pracownik, RejLokalPrZdalna rejlokalprzdalna, bool anulowany] { get { return new SubTable<DzienPracyZdalnej>(this, pracownik, rejlokalprzdalna, anulowany); } }
            }
            public class WgRejestracjaPracyZdalnejDataKey : Key<DzienPracyZdalnej>
            {
                internal WgRejestracjaPracyZdalnejDataKey(Table table)
                : base(table) { }

                protected override object[] GetData(Row row, Record rec)
                {
                    var record = ((DzienPracyZdalnejRecord)rec);
                    // Days are ordered within a registration by date. Only the registration and
                    // the date can be used as filters, and the cancelled flag is not part of this
                    // key.
                    return new object[] { record.RejestracjaPracyZdalnej, record.Data, row.ID };
                }
                public SubTable<DzienPracyZdalnej> this[RejestracjaPracyZdalnej rejestracjapracyzdalnej] { get { return new SubTable<DzienPracyZdalnej>(this, rejestracjapracyzdalnej); } }
                public SubTable<DzienPracyZdalnej> this[RejestracjaPracyZdalnej rejestracjapracyzdalnej, Date data] { get { return new SubTable<DzienPracyZdalnej>(this, rejestracjapracyzdalnej, data); } }
            }
        }

        [Caption("Dni pracy zdalnej")]
        public abstract partial class DzienPracyZdalnejRow : Soneta.Business.GuidedRow
        {
            /// <summary>
            /// Holds the typed record that AssignRecord sets. Field writes in this class, such as
            /// the parent link in the constructor below, go through it.
            /// </summary>
            private DzienPracyZdalnejRecord record;
            /// <summary>
            /// This constructor passes false to the base constructor and does not touch the record.
            /// It is the one used when the table creates rows through CreateRow.
            /// </summary>
            protected DzienPracyZdalnejRow(RowCreator creator)
            : base(false) { }
            /// <summary>
            /// This constructor builds a day under the given registration, which is required.
            /// </summary>
            protected DzienPracyZdalnejRow([Required] RejestracjaPracyZdalnej rejestracjapracyzdalnej)
            : base(true)
            {
                // A null parent throws a RequiredException that names the field, so a day never
                // exists without its registration.
                if (rejestracjapracyzdalnej == null) throw new RequiredException(this, "RejestracjaPracyZdalnej");
                // Must run before the next line, because that line writes through the record
                // field, which is only set by AssignRecord.
                base.GetRecord();
                record.RejestracjaPracyZdalnej = rejestracjapracyzdalnej;
            }
            /// <summary>
            /// The cast fixes the record type for the row. Every record given to this row must be a
            /// DzienPracyZdalnejRecord, or an InvalidCastException is thrown.
            /// </summary>
            protected override void AssignRecord(Record rec)
            { this.record = (DzienPracyZdalnejRecord)rec; }
            /// <summary>
            /// Returns null, meaning the row names no primary row of its own.
            /// </summary>
            protected override Row PrimaryRow { get { return null; } }
        }
    }
}
