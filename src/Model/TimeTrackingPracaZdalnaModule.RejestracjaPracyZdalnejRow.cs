/*
 * Defines the row, stored record and static hook registry for a remote-work registration in a
 * Soneta business module. Row getters load the record on demand through GetRecord. Row setters run
 * a BeforeEdit hook that may replace the value, enter edit mode with GetEdit, write the record
 * field, then run an AfterEdit hook. The record keeps the raw field values, reads them from a
 * RecordReader in a fixed order and clones its owned sub-objects. The schema class holds the
 * static delegates that the row consults for edits, lifecycle events, access rights and read-only
 * state.
 */
using System;
using System.ComponentModel;
using Soneta.Business;
using Soneta.Kadry;
using Soneta.Business.App;
using Soneta.Types;
using Soneta.Core;
using Soneta.Workflow;
using dorbenor.timetracking.Enums;
using dorbenor.timetracking.Core;

namespace dorbenor.timetracking.pracazdalna.Model
{
    public partial class TimeTrackingPracaZdalnaModule : Module
    {
        public abstract partial class RejestracjaPracyZdalnejRow : GuidedRow, IRowInvoker
        {
            /// <summary>
            /// Status of the request, kept as an enum in the record; its setter shows the edit
            /// sequence that every writable property below follows.
            /// </summary>
            [Description("Określa aktualny status wniosku")]
            [Category("Ogólne")]
            [Caption("Status")]
            public StatusWniosku StatusWniosku
            {
                get
                {
                    // The record is fetched lazily on first access, so every getter checks for
                    // null before reading a field.
                    if (record == null)
                        GetRecord();
                    return record.StatusWniosku;
                }
                set
                {
                    // The hook gets the value by ref, so any handler registered in
                    // RejestracjaPracyZdalnejSchema can change what is finally stored.
                    RejestracjaPracyZdalnejSchema.StatusWnioskuBeforeEdit?.Invoke(this, ref value);
                    // Edit mode is entered before the record is touched; the first argument tells
                    // GetEdit whether the record has not been loaded yet.
                    base.GetEdit(record == null, false);
                    record.StatusWniosku = value;
                    // Runs only after the new value is in the record, so handlers see the updated
                    // state.
                    RejestracjaPracyZdalnejSchema.StatusWnioskuAfterEdit?.Invoke(this);
                }
            }

            [Caption("Komentarz")]
            public MemoText Komentarz
            {
                get
                {
                    if (record == null)
                        GetRecord();
                    // Load never reads memo fields, so a missing MemoText is created here on first
                    // read; even a plain read can therefore write to the record.
                    if (record.Komentarz == null)
                        record.Komentarz = base.CreateMemoText("Komentarz");
                    return record.Komentarz;
                }
                set
                {
                    RejestracjaPracyZdalnejSchema.KomentarzBeforeEdit?.Invoke(this, ref value);
                    // Same hook, edit and hook sequence as StatusWniosku, written on one line.
                    base.GetEdit(record == null, false); record.Komentarz = value;
                    RejestracjaPracyZdalnejSchema.KomentarzAfterEdit?.Invoke(this);
                }
            }

            [Caption("Komentarz")]
            public MemoText HistoriaKomentarzy
            {
                get
                {
                    if (record == null)
                        GetRecord();
                    // Created on demand like Komentarz, under its own memo name.
                    if (record.HistoriaKomentarzy == null)
                        record.HistoriaKomentarzy = base.CreateMemoText("HistoriaKomentarzy");
                    return record.HistoriaKomentarzy;
                }
                set
                {
                    RejestracjaPracyZdalnejSchema.HistoriaKomentarzyBeforeEdit?.Invoke(this, ref value);
                    base.GetEdit(record == null, false); record.HistoriaKomentarzy = value;
                    RejestracjaPracyZdalnejSchema.HistoriaKomentarzyAfterEdit?.Invoke(this);
                }
            }

            [Caption("Definicja pracy zdalnej")]
            [Required()]
            public DefPracaZdalna DefPracaZdalna
            {
                get
                {
                    if (record == null)
                        GetRecord();
                    // The record holds only an IRow reference; GetRowReference resolves it, taking
                    // the field by ref, and the result is cast to DefPracaZdalna.
                    return (DefPracaZdalna)GetRowReference(ref record.DefPracaZdalna);
                }
                set
                {
                    RejestracjaPracyZdalnejSchema.DefPracaZdalnaBeforeEdit?.Invoke(this, ref value);
                    base.GetEdit(record == null, false);
                    // The null check comes after the BeforeEdit hook, so a handler can substitute
                    // a non-null definition; a null that reaches this point throws after edit mode
                    // has already been entered.
                    if (value == null) throw new RequiredException(this, "DefPracaZdalna");
                    record.DefPracaZdalna = value;
                    // The keyed index on DefPracaZdalna is resynchronised so lookups by this key
                    // see the new value; this step is skipped while the row is Detached.
                    if (this.State != RowState.Detached)
                        ResyncSet(TimeTrackingPracaZdalnaModule.keyInfoRejestracjaPracyZdalnejDefPracaZdalna);
                    RejestracjaPracyZdalnejSchema.DefPracaZdalnaAfterEdit?.Invoke(this);
                }
            }

            [Caption("Okres")]
            public FromTo Okres
            {
                get
                {
                    if (record == null)
                        GetRecord();
                    return record.Okres;
                }
                set
                {
                    RejestracjaPracyZdalnejSchema.OkresBeforeEdit?.Invoke(this, ref value);
                    base.GetEdit(record == null, false); record.Okres = value;
                    RejestracjaPracyZdalnejSchema.OkresAfterEdit?.Invoke(this);
                }
            }

            [Caption("Dzień")]
            public FromTo OkresRzeczywisty
            {
                get
                {
                    if (record == null)
                        GetRecord();
                    return record.OkresRzeczywisty;
                }
                set
                {
                    RejestracjaPracyZdalnejSchema.OkresRzeczywistyBeforeEdit?.Invoke(this, ref value);
                    base.GetEdit(record == null, false); record.OkresRzeczywisty = value;
                    RejestracjaPracyZdalnejSchema.OkresRzeczywistyAfterEdit?.Invoke(this);
                }
            }

            [Description("Oświadczenie")]
            [Category("Ogólne")]
            [Caption("Oświadczenie")]
            public bool Oswiadczenie
            {
                get
                {
                    if (record == null)
                        GetRecord();
                    return record.Oswiadczenie;
                }
                set
                {
                    RejestracjaPracyZdalnejSchema.OswiadczenieBeforeEdit?.Invoke(this, ref value);
                    base.GetEdit(record == null, false);
                    record.Oswiadczenie = value;
                    RejestracjaPracyZdalnejSchema.OswiadczenieAfterEdit?.Invoke(this);
                }
            }

            public MemoText TrescOswiadczeniaPracyZdalnej
            {
                get
                {
                    if (record == null)
                        GetRecord();
                    // Created on demand like the other memo fields, because Load does not read it.
                    if (record.TrescOswiadczeniaPracyZdalnej == null)
                        record.TrescOswiadczeniaPracyZdalnej = base.CreateMemoText("TrescOswiadczeniaPracyZdalnej");
                    return record.TrescOswiadczeniaPracyZdalnej;
                }
                set
                {
                    RejestracjaPracyZdalnejSchema.TrescOswiadczeniaPracyZdalnejBeforeEdit?.Invoke(this, ref value);
                    base.GetEdit(record == null, false); record.TrescOswiadczeniaPracyZdalnej = value;
                    RejestracjaPracyZdalnejSchema.TrescOswiadczeniaPracyZdalnejAfterEdit?.Invoke(this);
                }
            }

            /// <summary>
            /// Stored as a separate flag; the getter and setter never read or change Oswiadczenie.
            /// </summary>
            public bool BrakOswiadczenia
            {
                get
                {
                    if (record == null)
                        GetRecord();
                    return record.BrakOswiadczenia;
                }
                set
                {
                    RejestracjaPracyZdalnejSchema.BrakOswiadczeniaBeforeEdit?.Invoke(this, ref value);
                    base.GetEdit(record == null, false); record.BrakOswiadczenia = value;
                    RejestracjaPracyZdalnejSchema.BrakOswiadczeniaAfterEdit?.Invoke(this);
                }
            }

            #region SubTables

            /// <summary>
            /// Builds the child collection from the module's RejLokalPrZdalne table through its
            /// WgRejestracjaPracyZdalnej key, limited to children whose RejestracjaPracyZdalnej
            /// field points at this row.
            /// </summary>
            [ChildTable("RejLokalPrZdalna", "dorbenor.timetracking.pracazdalna.Model.RejLokalPrZdalna", "RejestracjaPracyZdalnej")]
            public SubTable<RejLokalPrZdalna> RejLokalPrZdalna { get { return (SubTable<RejLokalPrZdalna>)Table.Module.RejLokalPrZdalne.WgRejestracjaPracyZdalnej.CreateSubTable(this); } }

            #endregion SubTables

            #region GetProperty
            /// <summary>
            /// Hides the base Table with a typed view; the cast assumes the row always lives in a
            /// RejPracyZdalnej table.
            /// </summary>
            [Browsable(false)]
            public new RejPracyZdalnej Table { get { return (RejPracyZdalnej)base.Table; } }
            [Browsable(false)]
            public TimeTrackingPracaZdalnaModule Module { get { return Table.Module; } }
            /// <summary>
            /// Static table metadata shared by every row of this type.
            /// </summary>
            protected override TableInfo TableInfo { get { return TimeTrackingPracaZdalnaModule.RejPracyZdalnejTableInfo; } }
            #endregion GetProperty

            #region Rights

            /// <summary>
            /// Rights start from CalcObjectRight; then the OnCalcObjectRight hook may narrow or
            /// widen them by ref. Sealed, so subclasses can only change rights through the hook.
            /// </summary>
            public sealed override AccessRights GetObjectRight()
            {
                AccessRights rights = CalcObjectRight();
                RejestracjaPracyZdalnejSchema.OnCalcObjectRight?.Invoke(this, ref rights);
                return rights;
            }

            /// <summary>
            /// Same pattern for rights inherited from parent rows, adjusted through
            /// OnCalcParentsObjectRight.
            /// </summary>
            protected sealed override AccessRights GetParentsObjectRight()
            {
                AccessRights rights = CalcParentsObjectRight();
                RejestracjaPracyZdalnejSchema.OnCalcParentsObjectRight?.Invoke(this, ref rights);
                return rights;
            }
            #endregion Rights

            #region Events

            /// <summary>
            /// Starts from false and does not call the base, so the row becomes read-only only when
            /// an OnCalcReadOnly handler sets the flag.
            /// </summary>
            protected override bool CalcReadOnly()
            {
                var isReadOnly = false;
                RejestracjaPracyZdalnejSchema.OnCalcReadOnly?.Invoke(this, ref isReadOnly);
                return isReadOnly;
            }

            /// <summary>
            /// New rows get their required-field verifiers here, so a row that is only loaded never
            /// gets them.
            /// </summary>
            protected override void OnAdded()
            {
                base.OnAdded();
                // Each verifier is added to the session's verifier list and checks a single
                // required field of this row.
                Session.Verifiers.Add(new DataRequiredVerifier(this));
                Session.Verifiers.Add(new WFWorkflowRequiredVerifier(this));
                Session.Verifiers.Add(new DefPracaZdalnaRequiredVerifier(this));
                // Runs after base.OnAdded and after the verifiers are registered.
                RejestracjaPracyZdalnejSchema.OnAdded?.Invoke(this);
            }

            /// <summary>
            /// Each lifecycle override below calls the base first and then its schema hook, so
            /// handlers see the state the base has already set up.
            /// </summary>
            protected override void OnLoaded()
            {
                base.OnLoaded();
                RejestracjaPracyZdalnejSchema.OnLoaded?.Invoke(this);
            }
            protected override void OnEditing()
            {
                base.OnEditing();
                RejestracjaPracyZdalnejSchema.OnEditing?.Invoke(this);
            }
            protected override void OnDeleting()
            {
                base.OnDeleting();
                RejestracjaPracyZdalnejSchema.OnDeleting?.Invoke(this);
            }
            protected override void OnDeleted()
            {
                base.OnDeleted();
                RejestracjaPracyZdalnejSchema.OnDeleted?.Invoke(this);
            }
            protected override void OnRepacked()
            {
                base.OnRepacked();
                RejestracjaPracyZdalnejSchema.OnRepacked?.Invoke(this);
            }

            /// <summary>
            /// Treats Date.MinValue as an empty date; any other value of Data passes.
            /// </summary>
            private class DataRequiredVerifier : RequiredVerifier
            {
                internal DataRequiredVerifier(IRow row) : base(row, "Data") { }
                protected override bool IsValid()
                {
                    return !(((RejestracjaPracyZdalnejRow)Row).Data == Date.MinValue);
                }
            }

            /// <summary>
            /// Fails only when the row has no workflow reference.
            /// </summary>
            private class WFWorkflowRequiredVerifier : RequiredVerifier
            {
                internal WFWorkflowRequiredVerifier(IRow row) : base(row, "WFWorkflow") { }
                protected override bool IsValid()
                {
                    return ((RejestracjaPracyZdalnejRow)Row).WFWorkflow != null;
                }
            }

            /// <summary>
            /// Re-reads DefPracaZdalna through the property, so the lazy record load and reference
            /// resolution also run during verification.
            /// </summary>
            private class DefPracaZdalnaRequiredVerifier : RequiredVerifier
            {
                internal DefPracaZdalnaRequiredVerifier(IRow row) : base(row, "DefPracaZdalna") { }
                protected override bool IsValid()
                {
                    return ((RejestracjaPracyZdalnejRow)Row).DefPracaZdalna != null;
                }
            }

            #endregion Events

            #region IRowInvoker

            /// <summary>
            /// Hands the invoker the Numer member of this row as a RowBase.
            /// </summary>
            void IRowInvoker.Invoke(Action<RowBase> invoker)
            {
                invoker(Numer);
            }

            #endregion
        }

        /// <summary>
        /// Plain storage for one registration; the row wraps it and the persistence layer fills it
        /// through Load.
        /// </summary>
        public sealed class RejestracjaPracyZdalnejRecord : GuidedRecord
        {
            /// <summary>
            /// Starts as an empty string, never null; its length limit comes from SymbolLength on
            /// the row class.
            /// </summary>
            [MaxLength(RejestracjaPracyZdalnejRow.SymbolLength)]
            public String Symbol = "";
            [Required()]
            public Date Data;
            /// <summary>
            /// Unlike Data, the acceptance and cancellation dates carry no Required attribute, so
            /// they can stay at their default value.
            /// </summary>
            public Date DataAkceptacji;
            public Date DataAnulowania;
            /// <summary>
            /// ParentTable names the table that the IRow reference must point into.
            /// </summary>
            [ParentTable("DefWniosku")]
            public IRow Definicja;
            [Required()]
            [ParentTable("Pracownik")]
            public IRow Pracownik;
            /// <summary>
            /// Kierownik and AnulowanieKierownik both point into the Pracownik table, as Pracownik
            /// does; they are three separate references.
            /// </summary>
            [ParentTable("Pracownik")]
            public IRow Kierownik;
            [ParentTable("Pracownik")]
            public IRow AnulowanieKierownik;
            [Required()]
            [ParentTable("WFWorkflow")]
            public IRow WFWorkflow;
            [ParentTable("WFWorkflow")]
            public IRow AnulowanieWFWorkflow;
            /// <summary>
            /// Kept as an enum here but stored as an int; Load casts it back.
            /// </summary>
            public StatusWniosku StatusWniosku;
            public MemoText Komentarz;
            public MemoText HistoriaKomentarzy;
            [Required()]
            [ParentTable("DefPracaZdalna")]
            public IRow DefPracaZdalna;
            public FromTo Okres;
            public FromTo OkresRzeczywisty;
            public bool Oswiadczenie;
            public MemoText TrescOswiadczeniaPracyZdalnej;
            public bool BrakOswiadczenia;

            /// <summary>
            /// Created with the record, so Load can fill it in place and Clone can copy it.
            /// </summary>
            public Soneta.Core.CoreModule.NumerDokumentuRecord Numer = new Soneta.Core.CoreModule.NumerDokumentuRecord();
            /// <summary>
            /// MemberwiseClone copies the fields shallowly; Numer and any non-null memo are then
            /// cloned so the copy does not share them with the original. IRow references and FromTo
            /// values are copied as they are.
            /// </summary>
            public override Record Clone()
            {
                TimeTrackingPracaZdalnaModule.RejestracjaPracyZdalnejRecord clone = (TimeTrackingPracaZdalnaModule.RejestracjaPracyZdalnejRecord)MemberwiseClone();
                clone.Numer = (Soneta.Core.CoreModule.NumerDokumentuRecord)Numer.Clone();
                if (Komentarz != null) clone.Komentarz = Komentarz.Clone();
                if (HistoriaKomentarzy != null) clone.HistoriaKomentarzy = HistoriaKomentarzy.Clone();
                if (TrescOswiadczeniaPracyZdalnej != null) clone.TrescOswiadczeniaPracyZdalnej = TrescOswiadczeniaPracyZdalnej.Clone();
                return clone;
            }
            /// <summary>
            /// Fields must be read in exactly the stored column order; moving or adding a line
            /// shifts every later value.
            /// </summary>
            public override void Load(RecordReader creator)
            {
                this.Guid = creator.Read_guid();
                // The document number comes straight after the Guid and loads itself from the same
                // reader.
                Numer.Load(creator);
                Symbol = creator.Read_string();
                Data = creator.Read_date();
                DataAkceptacji = creator.Read_date();
                DataAnulowania = creator.Read_date();
                // Each reference is read with the name of the table it points into; the three
                // employee references all read from Pracownicy.
                Definicja = creator.Read_Row("DefWnioski");
                Pracownik = creator.Read_Row("Pracownicy");
                Kierownik = creator.Read_Row("Pracownicy");
                AnulowanieKierownik = creator.Read_Row("Pracownicy");
                WFWorkflow = creator.Read_Row("WFWorkflows");
                AnulowanieWFWorkflow = creator.Read_Row("WFWorkflows");
                // The stored int is cast without a range check, so an unknown number becomes an
                // undefined enum value.
                StatusWniosku = (StatusWniosku)creator.Read_int();
                DefPracaZdalna = creator.Read_Row("DefPracyZdalnej");
                Okres = creator.Read_FromTo();
                OkresRzeczywisty = creator.Read_FromTo();
                // Memo fields are not read at all; the row getters create them on first access.
                Oswiadczenie = creator.Read_boolean();
                BrakOswiadczenia = creator.Read_boolean();
            }
        }

        public static partial class RejestracjaPracyZdalnejSchema
        {
            /// <summary>
            /// Each field has a BeforeEdit delegate that takes the value by ref and an AfterEdit
            /// delegate, plus row-wide lifecycle, rights and read-only hooks.
            /// </summary>
            internal static RowDelegate<RejestracjaPracyZdalnejRow, string> SymbolBeforeEdit;
            /// <summary>
            /// Delegate.Combine adds the handler to any already registered, so several handlers can
            /// share one hook and run in order of registration.
            /// </summary>
            public static void AddSymbolBeforeEdit(RowDelegate<RejestracjaPracyZdalnejRow, string> value) => SymbolBeforeEdit = (RowDelegate<RejestracjaPracyZdalnejRow, string>)Delegate.Combine(SymbolBeforeEdit, value);
            internal static RowDelegate<RejestracjaPracyZdalnejRow> SymbolAfterEdit;
            public static void AddSymbolAfterEdit(RowDelegate<RejestracjaPracyZdalnejRow> value) => SymbolAfterEdit = (RowDelegate<RejestracjaPracyZdalnejRow>)Delegate.Combine(SymbolAfterEdit, value);
            internal static RowDelegate<RejestracjaPracyZdalnejRow, Date> DataBeforeEdit;
            public static void AddDataBeforeEdit(RowDelegate<RejestracjaPracyZdalnejRow, Date> value) => DataBeforeEdit = (RowDelegate<RejestracjaPracyZdalnejRow, Date>)Delegate.Combine(DataBeforeEdit, value);
            internal static RowDelegate<RejestracjaPracyZdalnejRow> DataAfterEdit;
            public static void AddDataAfterEdit(RowDelegate<RejestracjaPracyZdalnejRow> value) => DataAfterEdit = (RowDelegate<RejestracjaPracyZdalnejRow>)Delegate.Combine(DataAfterEdit, value);
            internal static RowDelegate<RejestracjaPracyZdalnejRow, Date> DataAkceptacjiBeforeEdit;
            public static void AddDataAkceptacjiBeforeEdit(RowDelegate<RejestracjaPracyZdalnejRow, Date> value) => DataAkceptacjiBeforeEdit = (RowDelegate<RejestracjaPracyZdalnejRow, Date>)Delegate.Combine(DataAkceptacjiBeforeEdit, value);
            internal static RowDelegate<RejestracjaPracyZdalnejRow> DataAkceptacjiAfterEdit;
            public static void AddDataAkceptacjiAfterEdit(RowDelegate<RejestracjaPracyZdalnejRow> value) => DataAkceptacjiAfterEdit = (RowDelegate<RejestracjaPracyZdalnejRow>)Delegate.Combine(DataAkceptacjiAfterEdit, value);
            internal static RowDelegate<RejestracjaPracyZdalnejRow, Date> DataAnulowaniaBeforeEdit;
            public static void AddDataAnulowaniaBeforeEdit(RowDelegate<RejestracjaPracyZdalnejRow, Date> value) => DataAnulowaniaBeforeEdit = (RowDelegate<RejestracjaPracyZdalnejRow, Date>)Delegate.Combine(DataAnulowaniaBeforeEdit, value);
            internal static RowDelegate<RejestracjaPracyZdalnejRow> DataAnulowaniaAfterEdit;
            public static void AddDataAnulowaniaAfterEdit(RowDelegate<RejestracjaPracyZdalnejRow> value) => DataAnulowaniaAfterEdit = (RowDelegate<RejestracjaPracyZdalnejRow>)Delegate.Combine(DataAnulowaniaAfterEdit, value);
            /// <summary>
            /// These delegates have no Add method, so only code in the same assembly can assign
            /// them.
            /// </summary>
            internal static RowDelegate<RejestracjaPracyZdalnejRow, Pracownik> KierownikBeforeEdit;
            internal static RowDelegate<RejestracjaPracyZdalnejRow> KierownikAfterEdit;
            internal static RowDelegate<RejestracjaPracyZdalnejRow, Pracownik> AnulowanieKierownikBeforeEdit;
            internal static RowDelegate<RejestracjaPracyZdalnejRow> AnulowanieKierownikAfterEdit;
            internal static RowDelegate<RejestracjaPracyZdalnejRow, WFWorkflow> WFWorkflowBeforeEdit;
            internal static RowDelegate<RejestracjaPracyZdalnejRow> WFWorkflowAfterEdit;
            internal static RowDelegate<RejestracjaPracyZdalnejRow, WFWorkflow> AnulowanieWFWorkflowBeforeEdit;
            internal static RowDelegate<RejestracjaPracyZdalnejRow> AnulowanieWFWorkflowAfterEdit;
            internal static RowDelegate<RejestracjaPracyZdalnejRow, StatusWniosku> StatusWnioskuBeforeEdit;
            internal static RowDelegate<RejestracjaPracyZdalnejRow> StatusWnioskuAfterEdit;
            internal static RowDelegate<RejestracjaPracyZdalnejRow, MemoText> KomentarzBeforeEdit;
            internal static RowDelegate<RejestracjaPracyZdalnejRow> KomentarzAfterEdit;
            internal static RowDelegate<RejestracjaPracyZdalnejRow, MemoText> HistoriaKomentarzyBeforeEdit;
            internal static RowDelegate<RejestracjaPracyZdalnejRow> HistoriaKomentarzyAfterEdit;
            internal static RowDelegate<RejestracjaPracyZdalnejRow, DefPracaZdalna> DefPracaZdalnaBeforeEdit;
            internal static RowDelegate<RejestracjaPracyZdalnejRow> DefPracaZdalnaAfterEdit;
            internal static RowDelegate<RejestracjaPracyZdalnejRow, FromTo> OkresBeforeEdit;
            internal static RowDelegate<RejestracjaPracyZdalnejRow> OkresAfterEdit;
            internal static RowDelegate<RejestracjaPracyZdalnejRow, FromTo> OkresRzeczywistyBeforeEdit;
            internal static RowDelegate<RejestracjaPracyZdalnejRow> OkresRzeczywistyAfterEdit;
            internal static RowDelegate<RejestracjaPracyZdalnejRow, bool> OswiadczenieBeforeEdit;
            internal static RowDelegate<RejestracjaPracyZdalnejRow> OswiadczenieAfterEdit;
            internal static RowDelegate<RejestracjaPracyZdalnejRow, MemoText> TrescOswiadczeniaPracyZdalnejBeforeEdit;
            internal static RowDelegate<RejestracjaPracyZdalnejRow> TrescOswiadczeniaPracyZdalnejAfterEdit;
            internal static RowDelegate<RejestracjaPracyZdalnejRow, bool> BrakOswiadczeniaBeforeEdit;
            internal static RowDelegate<RejestracjaPracyZdalnejRow> BrakOswiadczeniaAfterEdit;
            /// <summary>
            /// Called by the matching row overrides after the base behaviour has run.
            /// </summary>
            internal static RowDelegate<RejestracjaPracyZdalnejRow> OnLoaded;
            internal static RowDelegate<RejestracjaPracyZdalnejRow> OnAdded;
            internal static RowDelegate<RejestracjaPracyZdalnejRow> OnEditing;
            internal static RowDelegate<RejestracjaPracyZdalnejRow> OnDeleting;
            internal static RowDelegate<RejestracjaPracyZdalnejRow> OnDeleted;
            internal static RowDelegate<RejestracjaPracyZdalnejRow> OnRepacked;
            /// <summary>
            /// Both rights hooks receive the computed AccessRights by ref and may change them
            /// before the row returns them.
            /// </summary>
            internal static RowAccessRightsDelegate<RejestracjaPracyZdalnejRow> OnCalcObjectRight;
            internal static RowAccessRightsDelegate<RejestracjaPracyZdalnejRow> OnCalcParentsObjectRight;
            /// <summary>
            /// Receives the read-only flag by ref, starting at false.
            /// </summary>
            internal static RowReadOnlyDelegate<RejestracjaPracyZdalnejRow> OnCalcReadOnly;
        }
    }
}
