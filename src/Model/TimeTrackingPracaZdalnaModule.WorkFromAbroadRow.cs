/*
 * Defines the row, the stored record and a static hook registry for one work-from-abroad request
 * in a Soneta business module. WorkFromAbroadRecord holds the persisted values and reads them from
 * a RecordReader in a fixed column order. WorkFromAbroadRow links a row to its WorksFromAbroad
 * table and module. On lifecycle events and rights checks, the row runs its own or the base logic
 * first and then any handler stored in WorkFromAbroadSchema. The schema's delegate fields are
 * static, so handlers added through its Add methods apply to every row in the process. A newly
 * added row also registers two verifiers that require a date and a workflow.
 */
using System;
using Soneta.Business;
using Soneta.Types;
using Soneta.Workflow;
using dorbenor.timetracking.Enums;

namespace dorbenor.timetracking.pracazdalna.Model
{
    public partial class TimeTrackingPracaZdalnaModule
    {
        public abstract partial class WorkFromAbroadRow : Soneta.Business.GuidedRow, Soneta.Business.IRowInvoker
        {
            /// <summary>
            /// Hidden from property grids by Browsable(false). Returns the owning table cast to
            /// WorksFromAbroad. The explicit cast throws InvalidCastException if base.Table is some
            /// other table type.
            /// </summary>
            [System.ComponentModel.Browsable(false)]
            public WorksFromAbroad Table
            {
                get
                {
                    return (WorksFromAbroad)base.Table;
                }
            }
            /// <summary>
            /// Reaches the module through Table. If base.Table is null, the cast yields null and
            /// reading Module throws NullReferenceException.
            /// </summary>
            [System.ComponentModel.Browsable(false)]
            public TimeTrackingPracaZdalnaModule Module {
                get {
                    return this.Table.Module;
                }
            }
            /// <summary>
            /// Returns WorksFromAbroadTableInfo as this row's table metadata in place of the base
            /// property.
            /// </summary>
            protected override Soneta.Business.App.TableInfo TableInfo {
                get {
                    return WorksFromAbroadTableInfo;
                }
            }

             /// <summary>
             /// Explicit IRowInvoker implementation. The callback is applied to the row's Numer
             /// member, not to the row itself, so code that walks rows through IRowInvoker reaches
             /// Numer.
             /// </summary>
             void Soneta.Business.IRowInvoker.Invoke(Action<RowBase> invoker)
    {
      invoker(this.Numer);
    }

            /// <summary>
            /// Sealed, so subclasses change rights by overriding CalcObjectRight rather than this
            /// method. The computed value is passed by ref to the OnCalcObjectRight hook, which may
            /// replace it. When no hook is registered, the null-conditional call is skipped and
            /// CalcObjectRight's result comes back unchanged.
            /// </summary>
            public sealed override Soneta.Business.AccessRights GetObjectRight() {
                Soneta.Business.AccessRights result = this.CalcObjectRight();
                TimeTrackingPracaZdalnaModule.WorkFromAbroadSchema.OnCalcObjectRight?.Invoke(this, ref result);
                return result;
            }
            /// <summary>
            /// Same two-step scheme for the parents' rights: CalcParentsObjectRight gives the
            /// starting value and the OnCalcParentsObjectRight hook may overwrite it.
            /// </summary>
            protected sealed override Soneta.Business.AccessRights GetParentsObjectRight() {
                Soneta.Business.AccessRights result = this.CalcParentsObjectRight();
                TimeTrackingPracaZdalnaModule.WorkFromAbroadSchema.OnCalcParentsObjectRight?.Invoke(this, ref result);
                return result;
            }

            /// <summary>
            /// Starts from false instead of calling the base implementation. The row is therefore
            /// editable unless an OnCalcReadOnly handler sets the ref value to true.
            /// </summary>
            protected override bool CalcReadOnly() {
                bool result = false;
                TimeTrackingPracaZdalnaModule.WorkFromAbroadSchema.OnCalcReadOnly?.Invoke(this, ref result);
                return result;
            }

            /// <summary>
            /// base.OnAdded runs first. The two verifiers are then added to the session, and only
            /// after that does the OnAdded hook run, so handlers see the verifiers already
            /// registered. Rows that arrive through OnLoaded do not get these verifiers from this
            /// code.
            /// </summary>
            protected override void OnAdded() {
                base.OnAdded();
                base.Session.Verifiers.Add(new DataRequiredVerifier(this));
                base.Session.Verifiers.Add(new WFWorkflowRequiredVerifier(this));
                TimeTrackingPracaZdalnaModule.WorkFromAbroadSchema.OnAdded?.Invoke(this);
            }
            /// <summary>
            /// Each lifecycle override calls the base method before its static hook, so a hook
            /// observes the state the base class has already set up. The hook call is skipped when
            /// nothing is registered.
            /// </summary>
            protected override void OnLoaded() {
                base.OnLoaded();
                TimeTrackingPracaZdalnaModule.WorkFromAbroadSchema.OnLoaded?.Invoke(this);
            }
            protected override void OnEditing() {
                base.OnEditing();
                TimeTrackingPracaZdalnaModule.WorkFromAbroadSchema.OnEditing?.Invoke(this);
            }
            /// <summary>
            /// Deleting and Deleted have separate hooks, so a handler can attach to either stage of
            /// the removal.
            /// </summary>
            protected override void OnDeleting() {
                base.OnDeleting();
                TimeTrackingPracaZdalnaModule.WorkFromAbroadSchema.OnDeleting?.Invoke(this);
            }
            protected override void OnDeleted() {
                base.OnDeleted();
                TimeTrackingPracaZdalnaModule.WorkFromAbroadSchema.OnDeleted?.Invoke(this);
            }
            protected override void OnRepacked() {
                base.OnRepacked();
                TimeTrackingPracaZdalnaModule.WorkFromAbroadSchema.OnRepacked?.Invoke(this);
            }

            /// <summary>
            /// Required-field check for Data. The base RequiredVerifier receives the row and the
            /// field name "Data", and IsValid decides the outcome.
            /// </summary>
            private class DataRequiredVerifier : Soneta.Business.RequiredVerifier {
            
                internal DataRequiredVerifier(Soneta.Business.IRow row) : base(row, "Data") {
                }

                protected override bool IsValid() {
                    // Date.MinValue counts as empty: a row whose Data equals Date.MinValue fails,
                    // and any other date passes.
                    return !(((WorkFromAbroadRow)this.Row).Data == Date.MinValue);
                }
            }

            /// <summary>
            /// Same pattern as DataRequiredVerifier, applied to the WFWorkflow reference.
            /// </summary>
            private class WFWorkflowRequiredVerifier : Soneta.Business.RequiredVerifier {
            
                internal WFWorkflowRequiredVerifier(Soneta.Business.IRow row) : base(row, "WFWorkflow") {
                }

                protected override bool IsValid() {
                    // Valid only when a workflow row is assigned; a null reference fails the
                    // check.
                    return ((WorkFromAbroadRow)this.Row).WFWorkflow != null;
                }
            }
        }

        /// <summary>
        /// Field container for one stored request. Fields are public and mutable, and Clone and
        /// Load are the only methods. The [Required], [ParentTable] and [MaxLength] attributes
        /// attach constraints and parent-table names to the fields they decorate.
        /// </summary>
        public sealed class WorkFromAbroadRecord : GuidedRecord {

            /// <summary>
            /// Marked [Required]. The matching row-level check is DataRequiredVerifier, which
            /// treats Date.MinValue as missing.
            /// </summary>
            [Required]
            public Date Data;
       

            /// <summary>
            /// Unlike Data, DataAkceptacji and DataAnulowania carry no [Required] attribute.
            /// </summary>
            public Date DataAkceptacji;

            public Date DataAnulowania;

            /// <summary>
            /// References are typed as IRow, and Load fills each one through Read_Row with a table
            /// name.
            /// </summary>
            [ParentTable("DefWniosku")]
            public IRow Definicja;

            /// <summary>
            /// Pracownik is [Required], while Kierownik and AnulowanieKierownik name the same
            /// parent table without that attribute.
            /// </summary>
            [Required]
            [ParentTable("Pracownik")]
            public IRow Pracownik;

            [ParentTable("Pracownik")]
            public IRow Kierownik;

            [ParentTable("Pracownik")]
            public IRow AnulowanieKierownik;
        

            /// <summary>
            /// Required both by attribute and by WFWorkflowRequiredVerifier on the row.
            /// AnulowanieWFWorkflow uses the same parent table without the requirement.
            /// </summary>
            [Required]
            [ParentTable("WFWorkflow")]
            public IRow WFWorkflow;
            [ParentTable("WFWorkflow")]
            public IRow AnulowanieWFWorkflow;

            /// <summary>
            /// Read from storage as an int and cast; see Load.
            /// </summary>
            public dorbenor.timetracking.Enums.StatusWniosku StatusWniosku;

            /// <summary>
            /// The MemoText fields are reference members that Clone copies separately, and each may
            /// be null.
            /// </summary>
            public MemoText Komentarz;
            public MemoText HistoriaKomentarzy;

            [ParentTable("DefPracaZdalna")]
            public IRow DefPracaZdalna;

            /// <summary>
            /// A single FromTo value, read in one call by Read_FromTo.
            /// </summary>
            public FromTo Okres;

            public bool Oswiadczenie;

            public MemoText TrescOswiadczenia;

            [ParentTable("DzialWydzialu")]
            public IRow DzialWydzialu;

            /// <summary>
            /// MemberwiseClone copies every field shallowly, so reference members would otherwise
            /// be shared between copy and original. Numer is cloned unconditionally and the three
            /// MemoText fields only when non-null. All other fields keep their shallow copies, so
            /// the IRow references in both records point at the same parent row objects.
            /// </summary>
            public override Soneta.Business.Record Clone() {
                WorkFromAbroadRecord workFromAbroadRecord = (WorkFromAbroadRecord) this.MemberwiseClone();
                // Depends on Numer being non-null, which its field initializer ensures for a newly
                // constructed record.
                workFromAbroadRecord.Numer = (Soneta.Core.CoreModule.NumerDokumentuRecord) this.Numer.Clone();
                // A null memo stays null in the copy, because MemberwiseClone has already copied
                // the null.
                if (this.Komentarz != null)
                    workFromAbroadRecord.Komentarz = this.Komentarz.Clone();
                if (this.HistoriaKomentarzy != null)
                    workFromAbroadRecord.HistoriaKomentarzy = this.HistoriaKomentarzy.Clone();
                if (this.TrescOswiadczenia != null) {
                    workFromAbroadRecord.TrescOswiadczenia = this.TrescOswiadczenia.Clone();
                }
                return workFromAbroadRecord;
            }

            /// <summary>
            /// Reads columns strictly in sequence, so this order must match the order the reader
            /// delivers them. Inserting, removing or swapping one read shifts every later field.
            /// The three MemoText fields are not read here, so after Load they keep whatever values
            /// the record already held.
            /// </summary>
            public override void Load(RecordReader creator) {
                this.Guid = creator.Read_guid();
                // Numer reads its own sub-fields from the same reader, consuming them before
                // Symbol.
                this.Numer.Load(creator);
                // Symbol and Kraj are declared at the end of the class but read at their column
                // positions, here and after Okres. Declaration order plays no part.
                this.Symbol = creator.Read_string();
                this.Data = creator.Read_date();
                this.DataAkceptacji = creator.Read_date();
                this.DataAnulowania = creator.Read_date();
                this.Definicja = creator.Read_Row("DefWnioski");
                this.Pracownik = creator.Read_Row("Pracownicy");
                this.Kierownik = creator.Read_Row("Pracownicy");
                this.AnulowanieKierownik = creator.Read_Row("Pracownicy");
                this.WFWorkflow = creator.Read_Row("WFWorkflows");
                this.AnulowanieWFWorkflow = creator.Read_Row("WFWorkflows");
                // Casting an int to an enum does not validate it. A number with no named
                // StatusWniosku member is stored as is rather than raising an error.
                this.StatusWniosku = (dorbenor.timetracking.Enums.StatusWniosku) creator.Read_int();
                this.DefPracaZdalna = creator.Read_Row("DefPracyZdalnej");
                this.Okres = creator.Read_FromTo();
                this.Kraj = creator.Read_string();
                this.Oswiadczenie = creator.Read_boolean();
                this.DzialWydzialu = creator.Read_Row("DzialyWydzialu");
            }

            /// <summary>
            /// Initialized inline, so every newly constructed record starts with a Numer for Clone
            /// and Load to work on.
            /// </summary>
            public Soneta.Core.CoreModule.NumerDokumentuRecord Numer = new Soneta.Core.CoreModule.NumerDokumentuRecord();

            /// <summary>
            /// Defaults to the empty string rather than null. The maximum length is set by
            /// WorkFromAbroadRow.SymbolLength.
            /// </summary>
            [MaxLength(WorkFromAbroadRow.SymbolLength)]
            public string Symbol = "";

            /// <summary>
            /// Same empty-string default. The length limit comes from WorkFromAbroadRow.KrajLength.
            /// </summary>
            [MaxLength(WorkFromAbroadRow.KrajLength)]
            public string Kraj = "";
        }

        public static partial class WorkFromAbroadSchema {
            /// <summary>
            /// Per-field hooks, a BeforeEdit and an AfterEdit delegate for each field listed. They
            /// are static, so each one is shared by every WorkFromAbroadRow in the process. They
            /// are also internal, so code outside the assembly adds handlers through the public Add
            /// methods below. BeforeEdit delegates take the field's type as a second type argument.
            /// </summary>
            internal static Soneta.Business.RowDelegate<WorkFromAbroadRow, string> SymbolBeforeEdit;
            internal static Soneta.Business.RowDelegate<WorkFromAbroadRow> SymbolAfterEdit;
            internal static Soneta.Business.RowDelegate<WorkFromAbroadRow, Soneta.Types.Date> DataBeforeEdit;
            internal static Soneta.Business.RowDelegate<WorkFromAbroadRow> DataAfterEdit;
            internal static Soneta.Business.RowDelegate<WorkFromAbroadRow, Soneta.Types.Date> DataAkceptacjiBeforeEdit;
            internal static Soneta.Business.RowDelegate<WorkFromAbroadRow> DataAkceptacjiAfterEdit;
            internal static Soneta.Business.RowDelegate<WorkFromAbroadRow, Soneta.Types.Date> DataAnulowaniaBeforeEdit;
            internal static Soneta.Business.RowDelegate<WorkFromAbroadRow> DataAnulowaniaAfterEdit;
            internal static Soneta.Business.RowDelegate<WorkFromAbroadRow, Soneta.Kadry.Pracownik> KierownikBeforeEdit;
            internal static Soneta.Business.RowDelegate<WorkFromAbroadRow> KierownikAfterEdit;
            internal static Soneta.Business.RowDelegate<WorkFromAbroadRow, Soneta.Kadry.Pracownik> AnulowanieKierownikBeforeEdit;
            internal static Soneta.Business.RowDelegate<WorkFromAbroadRow> AnulowanieKierownikAfterEdit;
            internal static Soneta.Business.RowDelegate<WorkFromAbroadRow, Soneta.Workflow.WFWorkflow> WFWorkflowBeforeEdit;
            internal static Soneta.Business.RowDelegate<WorkFromAbroadRow> WFWorkflowAfterEdit;
            internal static Soneta.Business.RowDelegate<WorkFromAbroadRow, Soneta.Workflow.WFWorkflow> AnulowanieWFWorkflowBeforeEdit;
            internal static Soneta.Business.RowDelegate<WorkFromAbroadRow> AnulowanieWFWorkflowAfterEdit;
            internal static Soneta.Business.RowDelegate<WorkFromAbroadRow, dorbenor.timetracking.Enums.StatusWniosku> StatusWnioskuBeforeEdit;
            internal static Soneta.Business.RowDelegate<WorkFromAbroadRow> StatusWnioskuAfterEdit;
            internal static Soneta.Business.RowDelegate<WorkFromAbroadRow, Soneta.Business.MemoText> KomentarzBeforeEdit;
            internal static Soneta.Business.RowDelegate<WorkFromAbroadRow> KomentarzAfterEdit;
            internal static Soneta.Business.RowDelegate<WorkFromAbroadRow, Soneta.Business.MemoText> HistoriaKomentarzyBeforeEdit;
            internal static Soneta.Business.RowDelegate<WorkFromAbroadRow> HistoriaKomentarzyAfterEdit;
            internal static Soneta.Business.RowDelegate<WorkFromAbroadRow, dorbenor.timetracking.Core.DefPracaZdalna> DefPracaZdalnaBeforeEdit;
            internal static Soneta.Business.RowDelegate<WorkFromAbroadRow> DefPracaZdalnaAfterEdit;
            internal static Soneta.Business.RowDelegate<WorkFromAbroadRow, Soneta.Types.FromTo> OkresBeforeEdit;
            internal static Soneta.Business.RowDelegate<WorkFromAbroadRow> OkresAfterEdit;
            internal static Soneta.Business.RowDelegate<WorkFromAbroadRow, string> KrajBeforeEdit;
            internal static Soneta.Business.RowDelegate<WorkFromAbroadRow> KrajAfterEdit;
            internal static Soneta.Business.RowDelegate<WorkFromAbroadRow, bool> OswiadczenieBeforeEdit;
            internal static Soneta.Business.RowDelegate<WorkFromAbroadRow> OswiadczenieAfterEdit;
            internal static Soneta.Business.RowDelegate<WorkFromAbroadRow, Soneta.Business.MemoText> TrescOswiadczeniaBeforeEdit;
            internal static Soneta.Business.RowDelegate<WorkFromAbroadRow> TrescOswiadczeniaAfterEdit;
            internal static Soneta.Business.RowDelegate<WorkFromAbroadRow, dorbenor.timetracking.Core.DzialWydzialu> DzialWydzialuBeforeEdit;
            internal static Soneta.Business.RowDelegate<WorkFromAbroadRow> DzialWydzialuAfterEdit;
        
            /// <summary>
            /// Lifecycle hooks that the row overrides call with the row as the only argument. Each
            /// stays null until a handler is assigned.
            /// </summary>
            internal static Soneta.Business.RowDelegate<WorkFromAbroadRow> OnLoaded;
            internal static Soneta.Business.RowDelegate<WorkFromAbroadRow> OnAdded;
            internal static Soneta.Business.RowDelegate<WorkFromAbroadRow> OnEditing;
            internal static Soneta.Business.RowDelegate<WorkFromAbroadRow> OnDeleting;
            internal static Soneta.Business.RowDelegate<WorkFromAbroadRow> OnDeleted;
            internal static Soneta.Business.RowDelegate<WorkFromAbroadRow> OnRepacked;
            /// <summary>
            /// Rights and read-only hooks receive the computed value by ref and may overwrite it.
            /// When several handlers are combined, each one sees the value left by the one before.
            /// </summary>
            internal static Soneta.Business.RowAccessRightsDelegate<WorkFromAbroadRow> OnCalcObjectRight;
            internal static Soneta.Business.RowAccessRightsDelegate<WorkFromAbroadRow> OnCalcParentsObjectRight;
            internal static Soneta.Business.RowReadOnlyDelegate<WorkFromAbroadRow> OnCalcReadOnly;

            #region Static functions for add event handlers
            /// <summary>
            /// Delegate.Combine appends value to the existing chain. If the field is null the
            /// result is just value, and if value is null the field is unchanged. Handlers run in
            /// the order they were added, and adding the same handler twice makes it run twice. The
            /// cast back is needed because Combine returns Delegate.
            /// </summary>
            public static void AddSymbolBeforeEdit(Soneta.Business.RowDelegate<WorkFromAbroadRow, string> value) {
                SymbolBeforeEdit = (Soneta.Business.RowDelegate<WorkFromAbroadRow, string>) Delegate.Combine((Delegate) SymbolBeforeEdit, (Delegate) value);
            }

            /// <summary>
            /// Each Add method below uses the same Combine pattern on its own field, so a handler
            /// registered for one field never runs for another.
            /// </summary>
            public static void AddSymbolAfterEdit(Soneta.Business.RowDelegate<WorkFromAbroadRow> value) {
                SymbolAfterEdit = (Soneta.Business.RowDelegate<WorkFromAbroadRow>) Delegate.Combine((Delegate) SymbolAfterEdit, (Delegate) value);
            }
            public static void AddDataBeforeEdit(Soneta.Business.RowDelegate<WorkFromAbroadRow, Soneta.Types.Date> value) {
                DataBeforeEdit = (Soneta.Business.RowDelegate<WorkFromAbroadRow, Soneta.Types.Date>) Delegate.Combine((Delegate) DataBeforeEdit, (Delegate) value);
            }

            public static void AddDataAfterEdit(Soneta.Business.RowDelegate<WorkFromAbroadRow> value) {
                DataAfterEdit = (Soneta.Business.RowDelegate<WorkFromAbroadRow>) Delegate.Combine((Delegate) DataAfterEdit, (Delegate) value);
            }
            public static void AddDataAkceptacjiBeforeEdit(Soneta.Business.RowDelegate<WorkFromAbroadRow, Soneta.Types.Date> value) {
                DataAkceptacjiBeforeEdit = (Soneta.Business.RowDelegate<WorkFromAbroadRow, Soneta.Types.Date>) Delegate.Combine((Delegate) DataAkceptacjiBeforeEdit, (Delegate) value);
            }

            public static void AddDataAkceptacjiAfterEdit(Soneta.Business.RowDelegate<WorkFromAbroadRow> value) {
                DataAkceptacjiAfterEdit = (Soneta.Business.RowDelegate<WorkFromAbroadRow>) Delegate.Combine((Delegate) DataAkceptacjiAfterEdit, (Delegate) value);
            }
            public static void AddDataAnulowaniaBeforeEdit(Soneta.Business.RowDelegate<WorkFromAbroadRow, Soneta.Types.Date> value) {
                DataAnulowaniaBeforeEdit = (Soneta.Business.RowDelegate<WorkFromAbroadRow, Soneta.Types.Date>) Delegate.Combine((Delegate) DataAnulowaniaBeforeEdit, (Delegate) value);
            }

            public static void AddDataAnulowaniaAfterEdit(Soneta.Business.RowDelegate<WorkFromAbroadRow> value) {
                DataAnulowaniaAfterEdit = (Soneta.Business.RowDelegate<WorkFromAbroadRow>) Delegate.Combine((Delegate) DataAnulowaniaAfterEdit, (Delegate) value);
            }

            /// <summary>
            /// Kierownik hooks are typed with Soneta.Kadry.Pracownik, while the record stores the
            /// same reference as a plain IRow.
            /// </summary>
            public static void AddKierownikBeforeEdit(Soneta.Business.RowDelegate<WorkFromAbroadRow, Soneta.Kadry.Pracownik> value) {
                KierownikBeforeEdit = (Soneta.Business.RowDelegate<WorkFromAbroadRow, Soneta.Kadry.Pracownik>) Delegate.Combine((Delegate) KierownikBeforeEdit, (Delegate) value);
            }

            public static void AddKierownikAfterEdit(Soneta.Business.RowDelegate<WorkFromAbroadRow> value) {
                KierownikAfterEdit = (Soneta.Business.RowDelegate<WorkFromAbroadRow>) Delegate.Combine((Delegate) KierownikAfterEdit, (Delegate) value);
            }

            public static void AddAnulowanieKierownikBeforeEdit(Soneta.Business.RowDelegate<WorkFromAbroadRow, Soneta.Kadry.Pracownik> value) {
                AnulowanieKierownikBeforeEdit = (Soneta.Business.RowDelegate<WorkFromAbroadRow, Soneta.Kadry.Pracownik>) Delegate.Combine((Delegate) AnulowanieKierownikBeforeEdit, (Delegate) value);
            }

            public static void AddAnulowanieKierownikAfterEdit(Soneta.Business.RowDelegate<WorkFromAbroadRow> value) {
                AnulowanieKierownikAfterEdit = (Soneta.Business.RowDelegate<WorkFromAbroadRow>) Delegate.Combine((Delegate) AnulowanieKierownikAfterEdit, (Delegate) value);
            }

            /// <summary>
            /// WFWorkflow hooks use the concrete Soneta.Workflow.WFWorkflow type rather than IRow.
            /// </summary>
            public static void AddWFWorkflowBeforeEdit(Soneta.Business.RowDelegate<WorkFromAbroadRow, Soneta.Workflow.WFWorkflow> value) {
                WFWorkflowBeforeEdit = (Soneta.Business.RowDelegate<WorkFromAbroadRow, Soneta.Workflow.WFWorkflow>) Delegate.Combine((Delegate) WFWorkflowBeforeEdit, (Delegate) value);
            }

            public static void AddWFWorkflowAfterEdit(Soneta.Business.RowDelegate<WorkFromAbroadRow> value) {
                WFWorkflowAfterEdit = (Soneta.Business.RowDelegate<WorkFromAbroadRow>) Delegate.Combine((Delegate) WFWorkflowAfterEdit, (Delegate) value);
            }

            public static void AddAnulowanieWFWorkflowBeforeEdit(Soneta.Business.RowDelegate<WorkFromAbroadRow, Soneta.Workflow.WFWorkflow> value) {
                AnulowanieWFWorkflowBeforeEdit = (Soneta.Business.RowDelegate<WorkFromAbroadRow, Soneta.Workflow.WFWorkflow>) Delegate.Combine((Delegate) AnulowanieWFWorkflowBeforeEdit, (Delegate) value);
            }

            public static void AddAnulowanieWFWorkflowAfterEdit(Soneta.Business.RowDelegate<WorkFromAbroadRow> value) {
                AnulowanieWFWorkflowAfterEdit = (Soneta.Business.RowDelegate<WorkFromAbroadRow>) Delegate.Combine((Delegate) AnulowanieWFWorkflowAfterEdit, (Delegate) value);
            }
            /// <summary>
            /// StatusWniosku hooks use the enum type, not the int that Load reads.
            /// </summary>
            public static void AddStatusWnioskuBeforeEdit(Soneta.Business.RowDelegate<WorkFromAbroadRow, dorbenor.timetracking.Enums.StatusWniosku> value) {
                StatusWnioskuBeforeEdit = (Soneta.Business.RowDelegate<WorkFromAbroadRow, dorbenor.timetracking.Enums.StatusWniosku>) Delegate.Combine((Delegate) StatusWnioskuBeforeEdit, (Delegate) value);
            }

            public static void AddStatusWnioskuAfterEdit(Soneta.Business.RowDelegate<WorkFromAbroadRow> value) {
                StatusWnioskuAfterEdit = (Soneta.Business.RowDelegate<WorkFromAbroadRow>) Delegate.Combine((Delegate) StatusWnioskuAfterEdit, (Delegate) value);
            }
            /// <summary>
            /// Komentarz, HistoriaKomentarzy and TrescOswiadczenia hooks are typed with
            /// Soneta.Business.MemoText, matching the record's memo fields.
            /// </summary>
            public static void AddKomentarzBeforeEdit(Soneta.Business.RowDelegate<WorkFromAbroadRow, Soneta.Business.MemoText> value) {
                KomentarzBeforeEdit = (Soneta.Business.RowDelegate<WorkFromAbroadRow, Soneta.Business.MemoText>) Delegate.Combine((Delegate) KomentarzBeforeEdit, (Delegate) value);
            }

            public static void AddKomentarzAfterEdit(Soneta.Business.RowDelegate<WorkFromAbroadRow> value) {
                KomentarzAfterEdit = (Soneta.Business.RowDelegate<WorkFromAbroadRow>) Delegate.Combine((Delegate) KomentarzAfterEdit, (Delegate) value);
            }
            public static void AddHistoriaKomentarzyBeforeEdit(Soneta.Business.RowDelegate<WorkFromAbroadRow, Soneta.Business.MemoText> value) {
                HistoriaKomentarzyBeforeEdit = (Soneta.Business.RowDelegate<WorkFromAbroadRow, Soneta.Business.MemoText>) Delegate.Combine((Delegate) HistoriaKomentarzyBeforeEdit, (Delegate) value);
            }

            public static void AddHistoriaKomentarzyAfterEdit(Soneta.Business.RowDelegate<WorkFromAbroadRow> value) {
                HistoriaKomentarzyAfterEdit = (Soneta.Business.RowDelegate<WorkFromAbroadRow>) Delegate.Combine((Delegate) HistoriaKomentarzyAfterEdit, (Delegate) value);
            }

            /// <summary>
            /// DefPracaZdalna hooks take the typed class from dorbenor.timetracking.Core instead of
            /// IRow.
            /// </summary>
            public static void AddDefPracaZdalnaBeforeEdit(Soneta.Business.RowDelegate<WorkFromAbroadRow, dorbenor.timetracking.Core.DefPracaZdalna> value) {
                DefPracaZdalnaBeforeEdit = (Soneta.Business.RowDelegate<WorkFromAbroadRow, dorbenor.timetracking.Core.DefPracaZdalna>) Delegate.Combine((Delegate) DefPracaZdalnaBeforeEdit, (Delegate) value);
            }

            public static void AddDefPracaZdalnaAfterEdit(Soneta.Business.RowDelegate<WorkFromAbroadRow> value) {
                DefPracaZdalnaAfterEdit = (Soneta.Business.RowDelegate<WorkFromAbroadRow>) Delegate.Combine((Delegate) DefPracaZdalnaAfterEdit, (Delegate) value);
            }
            /// <summary>
            /// Okres hooks receive the whole FromTo range type, not its separate ends.
            /// </summary>
            public static void AddOkresBeforeEdit(Soneta.Business.RowDelegate<WorkFromAbroadRow, Soneta.Types.FromTo> value) {
                OkresBeforeEdit = (Soneta.Business.RowDelegate<WorkFromAbroadRow, Soneta.Types.FromTo>) Delegate.Combine((Delegate) OkresBeforeEdit, (Delegate) value);
            }

            public static void AddOkresAfterEdit(Soneta.Business.RowDelegate<WorkFromAbroadRow> value) {
                OkresAfterEdit = (Soneta.Business.RowDelegate<WorkFromAbroadRow>) Delegate.Combine((Delegate) OkresAfterEdit, (Delegate) value);
            }
            public static void AddKrajBeforeEdit(Soneta.Business.RowDelegate<WorkFromAbroadRow, string> value) {
                KrajBeforeEdit = (Soneta.Business.RowDelegate<WorkFromAbroadRow, string>) Delegate.Combine((Delegate) KrajBeforeEdit, (Delegate) value);
            }

            public static void AddKrajAfterEdit(Soneta.Business.RowDelegate<WorkFromAbroadRow> value) {
                KrajAfterEdit = (Soneta.Business.RowDelegate<WorkFromAbroadRow>) Delegate.Combine((Delegate) KrajAfterEdit, (Delegate) value);
            }
            /// <summary>
            /// Oswiadczenie hooks use bool, matching the flag that Load reads with Read_boolean.
            /// </summary>
            public static void AddOswiadczenieBeforeEdit(Soneta.Business.RowDelegate<WorkFromAbroadRow, bool> value) {
                OswiadczenieBeforeEdit = (Soneta.Business.RowDelegate<WorkFromAbroadRow, bool>) Delegate.Combine((Delegate) OswiadczenieBeforeEdit, (Delegate) value);
            }

            public static void AddOswiadczenieAfterEdit(Soneta.Business.RowDelegate<WorkFromAbroadRow> value) {
                OswiadczenieAfterEdit = (Soneta.Business.RowDelegate<WorkFromAbroadRow>) Delegate.Combine((Delegate) OswiadczenieAfterEdit, (Delegate) value);
            }
            public static void AddTrescOswiadczeniaBeforeEdit(Soneta.Business.RowDelegate<WorkFromAbroadRow, Soneta.Business.MemoText> value) {
                TrescOswiadczeniaBeforeEdit = (Soneta.Business.RowDelegate<WorkFromAbroadRow, Soneta.Business.MemoText>) Delegate.Combine((Delegate) TrescOswiadczeniaBeforeEdit, (Delegate) value);
            }

            public static void AddTrescOswiadczeniaAfterEdit(Soneta.Business.RowDelegate<WorkFromAbroadRow> value) {
                TrescOswiadczeniaAfterEdit = (Soneta.Business.RowDelegate<WorkFromAbroadRow>) Delegate.Combine((Delegate) TrescOswiadczeniaAfterEdit, (Delegate) value);
            }

            /// <summary>
            /// DzialWydzialu BeforeEdit hooks are typed with
            /// dorbenor.timetracking.Core.DzialWydzialu and combined in the same way as the others.
            /// </summary>
            public static void AddDzialWydzialuBeforeEdit(Soneta.Business.RowDelegate<WorkFromAbroadRow, dorbenor.timetracking.Core.DzialWydzialu> value) {
                DzialWydzialuBeforeEdit = (Soneta.Business.RowDelegate<WorkFromAbroadRow, dorbenor.timetracking.Core.DzialWydzialu>) Delegate.Combine((Delegate) DzialWydzialuBeforeEdit, (Delegate) value);
            }
            #endregion
        }
    }
}
