/*
 * Defines the lookup keys of the work-from-abroad table and the typed field accessors of its row.
 * Each key class builds an array of values from a WorkFromAbroadRecord in GetData. Its indexers
 * return either a SubTable filtered on the leading values, or a single row found with Find. The
 * row class keeps the record handed to AssignRecord and loads it with GetRecord in each
 * record-backed getter. Each setter runs the module's BeforeEdit hook, validates and normalises
 * the value, calls GetEdit, writes the record field and then runs the AfterEdit hook. Setters of
 * reference fields also call ResyncSet on the matching key info once the row is no longer
 * detached, so lookups see the new value.
 */
using System;
using System.ComponentModel;
using Soneta.Business;
using Soneta.Kadry;
using Soneta.Types;
using dorbenor.timetracking.pracazdalna;
using dorbenor.timetracking.Core;
using Soneta.Core;
using Soneta.Workflow;

namespace dorbenor.timetracking.pracazdalna.Model
{
    public partial class TimeTrackingPracaZdalnaModule : Module
    {
        public abstract partial class WorkFromAbroadTable : GuidedTable
        {
            public partial class AnulowanieKierownikRelation : Key<Model.WorkFromAbroad>
            {
                /// <summary>
                /// Key values are the cancelling manager followed by the row ID, so several rows
                /// can share one manager; the indexer below filters on the manager alone and
                /// returns those rows as a SubTable.
                /// </summary>
                protected override Object[] GetData(Row row, Record rec)
                {
                    return new Object[] { ((WorkFromAbroadRecord)rec).AnulowanieKierownik, row.ID };
                }
                public SubTable<Model.WorkFromAbroad> this[Soneta.Kadry.Pracownik anulowaniekierownik]
                {
                    get
                    {
                        return new SubTable<Model.WorkFromAbroad>(this, anulowaniekierownik);
                    }
                }
            }
            /// <summary>
            /// GetData yields the workflow alone with no row ID, and the indexer uses Find instead
            /// of building a SubTable, so each workflow is looked up as a single WorkFromAbroad.
            /// </summary>
            public class WFWorkflowRelation : Key<Model.WorkFromAbroad>
            {
                internal WFWorkflowRelation(Table table) : base(table)
                {
                }
                protected override Object[] GetData(Row row, Record rec)
                {
                    return new Object[] { ((WorkFromAbroadRecord)rec).WFWorkflow };
                }
                public Model.WorkFromAbroad this[Soneta.Workflow.WFWorkflow wfworkflow]
                {
                    get
                    {
                        // Returns one row for the workflow, not a filtered set; callers get a
                        // WorkFromAbroad directly rather than a SubTable to enumerate.
                        return Find(wfworkflow);
                    }
                }
            }
            /// <summary>
            /// Follows the cancelling-manager pattern, but over the cancellation workflow: the
            /// workflow value plus the row ID, looked up as a SubTable because many rows may share
            /// it.
            /// </summary>
            public class AnulowanieWFWorkflowRelation : Key<Model.WorkFromAbroad>
            {
                internal AnulowanieWFWorkflowRelation(Table table) : base(table)
                {
                }
                protected override Object[] GetData(Row row, Record rec)
                {
                    return new Object[] { ((WorkFromAbroadRecord)rec).AnulowanieWFWorkflow, row.ID };
                }
                public SubTable<Model.WorkFromAbroad> this[Soneta.Workflow.WFWorkflow anulowaniewfworkflow]
                {
                    get
                    {
                        return new SubTable<Model.WorkFromAbroad>(this, anulowaniewfworkflow);
                    }
                }
            }
            /// <summary>
            /// Groups rows by their remote-work definition, with the row ID as tie-breaker; the
            /// DefPracaZdalna setter resyncs this key after a change.
            /// </summary>
            public class DefPracaZdalnaRelation : Key<Model.WorkFromAbroad>
            {
                internal DefPracaZdalnaRelation(Table table) : base(table)
                {
                }
                protected override Object[] GetData(Row row, Record rec)
                {
                    return new Object[] { ((WorkFromAbroadRecord)rec).DefPracaZdalna, row.ID };
                }
                public SubTable<Model.WorkFromAbroad> this[timetracking.Core.DefPracaZdalna defpracazdalna]
                {
                    get
                    {
                        return new SubTable<Model.WorkFromAbroad>(this, defpracazdalna);
                    }
                }
            }
            /// <summary>
            /// Groups rows by DzialWydzialu plus row ID; the DzialWydzialu setter resyncs this key
            /// once the row is attached.
            /// </summary>
            public class DzialWydzialuRelation : Key<Model.WorkFromAbroad>
            {
                internal DzialWydzialuRelation(Table table) : base(table)
                {
                }
                protected override Object[] GetData(Row row, Record rec)
                {
                    return new Object[] { ((WorkFromAbroadRecord)rec).DzialWydzialu, row.ID };
                }
                public SubTable<Model.WorkFromAbroad> this[DzialWydzialu dzialwydzialu]
                {
                    get
                    {
                        return new SubTable<Model.WorkFromAbroad>(this, dzialwydzialu);
                    }
                }
            }
            /// <summary>
            /// Key on the full document number with trailing spaces removed, followed by the row
            /// ID; for example a full number stored as "X1   " enters the key as "X1".
            /// </summary>
            public class WgNumerKey : Key<Model.WorkFromAbroad>
            {
                internal WgNumerKey(Table table) : base(table) { }
                protected override Object[] GetData(Row row, Record rec)
                {
                    return new Object[] { ((WorkFromAbroadRecord)rec).Numer.Pelny.TrimEnd(), row.ID };
                }
                /// <summary>
                /// The argument is compared against right-trimmed stored values and is not trimmed
                /// here, so pass it without trailing spaces to get a match.
                /// </summary>
                public SubTable<Model.WorkFromAbroad> this[String numer_pelny]
                {
                    get
                    {
                        return new SubTable<Model.WorkFromAbroad>(this, numer_pelny);
                    }
                }
            }
            /// <summary>
            /// Composite key of employee, then workflow, then row ID; the WFWorkflow setter resyncs
            /// it because the workflow is its second component.
            /// </summary>
            public class WgPracownikWfWorkflowKey : Key<Model.WorkFromAbroad>
            {
                internal WgPracownikWfWorkflowKey(Table table) : base(table) { }
                protected override Object[] GetData(Row row, Record rec)
                {
                    return new Object[] { ((WorkFromAbroadRecord)rec).Pracownik, ((WorkFromAbroadRecord)rec).WFWorkflow, row.ID };
                }
                /// <summary>
                /// Filters on the first key component only, returning every row of the given
                /// employee whatever its workflow.
                /// </summary>
                public SubTable<Model.WorkFromAbroad> this[Soneta.Kadry.Pracownik pracownik]
                {
                    get
                    {
                        return new SubTable<Model.WorkFromAbroad>(this, pracownik);
                    }
                }
                /// <summary>
                /// Filters on the first two components, narrowing the employee's rows to those tied
                /// to the given workflow.
                /// </summary>
                public SubTable<Model.WorkFromAbroad> this[Soneta.Kadry.Pracownik pracownik, Soneta.Workflow.WFWorkflow wfworkflow]
                {
                    get
                    {
                        return new SubTable<Model.WorkFromAbroad>(this, pracownik, wfworkflow);
                    }
                }
            }
            /// <summary>
            /// Composite key of employee, then request definition, then row ID; Pracownik and
            /// Definicja have no setters in this class and are written only by the creating
            /// constructor, so no setter resyncs this key.
            /// </summary>
            public class WgPracownikDefinicjaKey : Key<Model.WorkFromAbroad>
            {
                internal WgPracownikDefinicjaKey(Table table) : base(table) { }
                protected override Object[] GetData(Row row, Record rec)
                {
                    return new Object[] { ((WorkFromAbroadRecord)rec).Pracownik, ((WorkFromAbroadRecord)rec).Definicja, row.ID };
                }
                /// <summary>
                /// Returns all rows of the employee regardless of definition, using only the
                /// leading key value.
                /// </summary>
                public SubTable<Model.WorkFromAbroad> this[Soneta.Kadry.Pracownik pracownik]
                {
                    get
                    {
                        return new SubTable<Model.WorkFromAbroad>(this, pracownik);
                    }
                }
                /// <summary>
                /// Narrows to rows of the employee that use the given request definition.
                /// </summary>
                public SubTable<Model.WorkFromAbroad> this[Soneta.Kadry.Pracownik pracownik, timetracking.Core.DefWniosku definicja]
                {
                    get
                    {
                        return new SubTable<Model.WorkFromAbroad>(this, pracownik, definicja);
                    }
                }
            }
            /// <summary>
            /// Three-level key of employee, definition and workflow plus row ID; the indexers below
            /// accept one, two or all three leading values, each narrowing the previous set.
            /// </summary>
            public class WgPracownikDefinicjaWfWorkflowKey : Key<Model.WorkFromAbroad>
            {
                internal WgPracownikDefinicjaWfWorkflowKey(Table table) : base(table) { }
                protected override Object[] GetData(Row row, Record rec)
                {
                    // The workflow is the third component, which is why the WFWorkflow setter
                    // resyncs this key along with the other two workflow-based keys.
                    return new Object[] { ((WorkFromAbroadRecord)rec).Pracownik, ((WorkFromAbroadRecord)rec).Definicja, ((WorkFromAbroadRecord)rec).WFWorkflow, row.ID };
                }
                public SubTable<Model.WorkFromAbroad> this[Soneta.Kadry.Pracownik pracownik]
                {
                    get
                    {
                        return new SubTable<Model.WorkFromAbroad>(this, pracownik);
                    }
                }
                public SubTable<Model.WorkFromAbroad> this[Soneta.Kadry.Pracownik pracownik, timetracking.Core.DefWniosku definicja]
                {
                    get
                    {
                        return new SubTable<Model.WorkFromAbroad>(this, pracownik, definicja);
                    }
                }
                public SubTable<Model.WorkFromAbroad> this[Soneta.Kadry.Pracownik pracownik, timetracking.Core.DefWniosku definicja, Soneta.Workflow.WFWorkflow wfworkflow]
                {
                    get
                    {
                        return new SubTable<Model.WorkFromAbroad>(this, pracownik, definicja, wfworkflow);
                    }
                }
            }
            /// <summary>
            /// Key of the right-trimmed document symbol and the document's sequence number, with no
            /// row ID; for a symbol "AB  " and number 7 the key is ("AB", 7).
            /// </summary>
            public class NumerWgSymboluDokumentuKey : Key<Model.WorkFromAbroad>
            {
                internal NumerWgSymboluDokumentuKey(Table table) : base(table) { }
                protected override Object[] GetData(Row row, Record rec)
                {
                    return new Object[] { ((WorkFromAbroadRecord)rec).Numer.Symbol.TrimEnd(), ((WorkFromAbroadRecord)rec).Numer.Numer };
                }
                /// <summary>
                /// Returns every row whose trimmed symbol equals the argument, across all sequence
                /// numbers.
                /// </summary>
                public SubTable<Model.WorkFromAbroad> this[String symbol]
                {
                    get
                    {
                        return new SubTable<Model.WorkFromAbroad>(this, symbol);
                    }
                }
                /// <summary>
                /// Uses Find on both components, so this["AB", 7] yields the single matching row
                /// rather than a set.
                /// </summary>
                public WorkFromAbroad this[String symbol, Int32 numer]
                {
                    get
                    {
                        return Find(symbol, numer);
                    }
                }
            }
            /// <summary>
            /// Key on the right-trimmed full number alone, with no row ID; the indexer resolves it
            /// with Find to one row.
            /// </summary>
            public class NumerWgNumeruDokumentuKey : Key<Model.WorkFromAbroad>
            {
                internal NumerWgNumeruDokumentuKey(Table table) : base(table) { }
                protected override Object[] GetData(Row row, Record rec)
                {
                    return new Object[] { ((WorkFromAbroadRecord)rec).Numer.Pelny.TrimEnd() };
                }
                public WorkFromAbroad this[String pelny]
                {
                    get
                    {
                        return Find(pelny);
                    }
                }
            }
        }
        [Caption("Praca zdalna z zagranicy")]
        public abstract partial class WorkFromAbroadRow : GuidedRow, IRowInvoker
        {
            /// <summary>
            /// Cached record for this row; it is null until AssignRecord or GetRecord fills it,
            /// which is why each getter checks it first and each setter passes record == null to
            /// GetEdit.
            /// </summary>
            private WorkFromAbroadRecord record;
            
            /// <summary>
            /// Created once with the row and never replaced; AssignRecord repoints it to the
            /// record's number part and initializer attaches it to this row under the name "Numer".
            /// </summary>
            [Description("Informacje o numerze wniosku"), Category("Ogólne")]
            public NumerDokumentu Numer { get; } = new NumerDokumentu();
            /// <summary>
            /// SymbolLength backs both the MaxLength attribute on Symbol and the explicit check in
            /// its setter; KrajLength plays the same role for Kraj.
            /// </summary>
            public const Int32 SymbolLength = 10;
            public const Int32 KrajLength = 255;
            
            /// <summary>
            /// Stores the record and hands its Numer part to the Numer object; the null-conditional
            /// passes null through when rec is null, so Numer never keeps a part of a previous
            /// record.
            /// </summary>
            protected override void AssignRecord(Record rec)
            {
                record = (WorkFromAbroadRecord)rec;
                Numer.AssignRecord(record?.Numer);
            }
            
            /// <summary>
            /// Shared setup called by both constructors before any field is read or written, so
            /// Numer is attached before use.
            /// </summary>
            private void initializer()
            {
                Numer.AssignParent(this, "Numer");
            }
            
            /// <summary>
            /// Used when rows are created by the framework; it passes false to the base and loads
            /// no record, which arrives later through AssignRecord.
            /// </summary>
            protected WorkFromAbroadRow(RowCreator creator) : base(false)
            {
                initializer();
            }
            
            /// <summary>
            /// Creates a new request for an employee under the given definition; pracownik is
            /// checked before any setup, so a null employee throws RequiredException naming
            /// "Pracownik" and nothing else runs, while definicja is not checked and may be null.
            /// </summary>
            protected WorkFromAbroadRow(DefWniosku definicja, [Required()] Soneta.Kadry.Pracownik pracownik) : base(true)
            {
                if (pracownik == null)
                {
                    throw new RequiredException(this, "Pracownik");
                }
                
                initializer();
                // GetRecord must run first because record is still null here; the two fields are
                // then written straight to the record, bypassing the edit hooks and ResyncSet.
                GetRecord();
                record.Definicja = definicja;
                record.Pracownik = pracownik;
            }
            
            /// <summary>
            /// Returns null, so this row reports no primary row.
            /// </summary>
            protected override Row PrimaryRow
            {
                get
                {
                    return null;
                }
            }
            
            [MaxLength(SymbolLength)]
            public String Symbol
            {
                get
                {
                    if (record == null)
                    {
                        GetRecord();
                    }
                    
                    return record.Symbol;
                }
                set
                {
                    // The BeforeEdit hook runs first and can replace the value by reference; the
                    // replacement still goes through the trimming and length check below.
                    TimeTrackingPracaZdalnaModule.WorkFromAbroadSchema.SymbolBeforeEdit?.Invoke(this as Model.WorkFromAbroad, ref value);
                    // Null becomes an empty string and trailing spaces are removed before
                    // measuring: "AB   " is stored as "AB", while a value still 11 characters long
                    // after trimming throws ValueToLongException with the limit 10.
                    if (value != null)
                    {
                        value = value.TrimEnd();
                    }
                    else
                    {
                        value = "";
                    }
                    if (value.Length > SymbolLength)
                    {
                        throw new ValueToLongException(this, "Symbol", SymbolLength);
                    }
                    
                    // GetEdit is requested only after validation passes, so a rejected value
                    // leaves the record untouched; AfterEdit then sees the stored, trimmed value.
                    GetEdit(record == null);
                    record.Symbol = value;
                    TimeTrackingPracaZdalnaModule.WorkFromAbroadSchema.SymbolAfterEdit?.Invoke(this as Model.WorkFromAbroad);
                }
            }
            [Description("Określa date dodania wniosku"), Category("Ogólne"), Caption("Data dodania"), Required()]
            public Date Data
            {
                get
                {
                    if (record == null)
                    {
                        GetRecord();
                    }
                    
                    return record.Data;
                }
                set
                {
                    TimeTrackingPracaZdalnaModule.WorkFromAbroadSchema.DataBeforeEdit?.Invoke(this as Model.WorkFromAbroad, ref value);
                    // Date.MinValue counts as an empty date and is rejected with
                    // RequiredException; since the check follows the hook, a BeforeEdit handler
                    // can supply a real date in its place.
                    if (value == Date.MinValue)
                    {
                        throw new RequiredException(this, "Data");
                    }
                    
                    GetEdit(record == null);
                    record.Data = value;
                    TimeTrackingPracaZdalnaModule.WorkFromAbroadSchema.DataAfterEdit?.Invoke(this as Model.WorkFromAbroad);
                }
            }
            [Description("Określa date akceptacji wniosku"), Category("Ogólne"), Caption("Data akceptacji")]
            public Date DataAkceptacji
            {
                get
                {
                    if (record == null)
                    {
                        GetRecord();
                    }
                    
                    return record.DataAkceptacji;
                }
                set
                {
                    // No empty-date check here, unlike Data, so Date.MinValue is accepted and
                    // stored as is.
                    TimeTrackingPracaZdalnaModule.WorkFromAbroadSchema.DataAkceptacjiBeforeEdit?.Invoke(this as Model.WorkFromAbroad, ref value);
                    GetEdit(record == null);
                    record.DataAkceptacji = value;
                    TimeTrackingPracaZdalnaModule.WorkFromAbroadSchema.DataAkceptacjiAfterEdit?.Invoke(this as Model.WorkFromAbroad);
                }
            }
            [Description("Określa date anulowania wniosku"), Category("Ogólne"), Caption("Data anulowania wniosku")]
            public Date DataAnulowania
            {
                get
                {
                    if (record == null)
                    {
                        GetRecord();
                    }
                    
                    return record.DataAnulowania;
                }
                set
                {
                    TimeTrackingPracaZdalnaModule.WorkFromAbroadSchema.DataAnulowaniaBeforeEdit?.Invoke(this as Model.WorkFromAbroad, ref value);
                    GetEdit(record == null);
                    record.DataAnulowania = value;
                    TimeTrackingPracaZdalnaModule.WorkFromAbroadSchema.DataAnulowaniaAfterEdit?.Invoke(this as Model.WorkFromAbroad);
                }
            }
            [Description("Definicja wniosku"), Category("Ogólne"), Caption("Definicja wniosku")]
            public DefWniosku Definicja
            {
                get
                {
                    if (record == null)
                    {
                        GetRecord();
                    }
                    
                    // Read-only; GetRowReference takes the record field by reference and returns
                    // it as a DefWniosku row, and it is set only by the creating constructor.
                    return (DefWniosku)GetRowReference(ref record.Definicja);
                }
            }
            [Description("Określa pracownika który składa wniosek"), Category("Ogólne"), Caption("Pracownik"), Required()]
            public virtual Soneta.Kadry.Pracownik Pracownik
            {
                get
                {
                    if (record == null)
                    {
                        GetRecord();
                    }
                    
                    // Read-only and virtual; the employee is fixed when the row is created, which
                    // is why the employee-based keys are never resynced by a setter.
                    return (Soneta.Kadry.Pracownik)GetRowReference(ref record.Pracownik);
                }
            }
            [Description("Określa kierownika który został wybrany do akceptacji wniosku"), Category("Ogólne"), Caption("Kierownik")]
            public virtual Soneta.Kadry.Pracownik Kierownik
            {
                get
                {
                    if (record == null)
                    {
                        GetRecord();
                    }
                    
                    return (Soneta.Kadry.Pracownik)GetRowReference(ref record.Kierownik);
                }
                set
                {
                    // The hook may change the manager before it is stored; no null check is made,
                    // so the manager can be cleared.
                    TimeTrackingPracaZdalnaModule.WorkFromAbroadSchema.KierownikBeforeEdit?.Invoke(this as Model.WorkFromAbroad, ref value);
                    GetEdit(record == null);
                    record.Kierownik = value;
                    // Keys are resynced only for rows whose State is not Detached; a detached row
                    // has its field written without resyncing.
                    if (State != RowState.Detached)
                    {
                        ResyncSet(TimeTrackingPracaZdalnaModule.keyInfoWorkFromAbroadKierownik);
                    }
                    TimeTrackingPracaZdalnaModule.WorkFromAbroadSchema.KierownikAfterEdit?.Invoke(this as Model.WorkFromAbroad);
                }
            }
            [Description("Określa kierownika który akceptuje anulowanie wniosku"), Category("Ogólne"), Caption("Kierownik")]
            public virtual Soneta.Kadry.Pracownik AnulowanieKierownik
            {
                get
                {
                    if (record == null)
                    {
                        GetRecord();
                    }
                    
                    return (Soneta.Kadry.Pracownik)GetRowReference(ref record.AnulowanieKierownik);
                }
                set
                {
                    // Same sequence as Kierownik: hook, edit, write, resync the cancelling-manager
                    // key when attached, then the after hook.
                    TimeTrackingPracaZdalnaModule.WorkFromAbroadSchema.AnulowanieKierownikBeforeEdit?.Invoke(this as Model.WorkFromAbroad, ref value);
                    GetEdit(record == null);
                    record.AnulowanieKierownik = value;
                    if (State != RowState.Detached)
                    {
                        ResyncSet(TimeTrackingPracaZdalnaModule.keyInfoWorkFromAbroadAnulowanieKierownik);
                    }
                    TimeTrackingPracaZdalnaModule.WorkFromAbroadSchema.AnulowanieKierownikAfterEdit?.Invoke(this as Model.WorkFromAbroad);
                }
            }
            [Description("Określa proces workflow który obsługuje wniosek"), Category("Ogólne"), Caption("WFWorkflow"), Required()]
            public virtual Soneta.Workflow.WFWorkflow WFWorkflow
            {
                get
                {
                    if (record == null)
                    {
                        GetRecord();
                    }
                    
                    return (Soneta.Workflow.WFWorkflow)GetRowReference(ref record.WFWorkflow);
                }
                set
                {
                    // The hook runs before the null check, so it can turn a null into a workflow
                    // or a workflow into null.
                    TimeTrackingPracaZdalnaModule.WorkFromAbroadSchema.WFWorkflowBeforeEdit?.Invoke(this as Model.WorkFromAbroad, ref value);
                    GetEdit(record == null);
                    
                    // The null check sits after GetEdit but before the write, so a null value
                    // throws RequiredException and the stored workflow stays as it was.
                    if (value == null)
                    {
                        throw new RequiredException(this, "WFWorkflow");
                    }
                    
                    record.WFWorkflow = value;
                    if (State != RowState.Detached)
                    {
                        // These are the three key infos whose GetData includes the workflow: the
                        // workflow relation, the employee-workflow key and the
                        // employee-definition-workflow key.
                        ResyncSet(TimeTrackingPracaZdalnaModule.keyInfoWorkFromAbroadWFWorkflow);
                        ResyncSet(TimeTrackingPracaZdalnaModule.keyInfoWorkFromAbroadWgPracownikWfWorkflow);
                        ResyncSet(TimeTrackingPracaZdalnaModule.keyInfoWorkFromAbroadWgPracownikDefinicjaWfWorkflow);
                    }
                    TimeTrackingPracaZdalnaModule.WorkFromAbroadSchema.WFWorkflowAfterEdit?.Invoke(this as Model.WorkFromAbroad);
                }
            }
            [Description("Określa proces workflow który obsługuje wniosek"), Category("Ogólne"), Caption("WFWorkflow")]
            public virtual Soneta.Workflow.WFWorkflow AnulowanieWFWorkflow
            {
                get
                {
                    if (record == null)
                    {
                        GetRecord();
                    }
                    
                    return (Soneta.Workflow.WFWorkflow)GetRowReference(ref record.AnulowanieWFWorkflow);
                }
                set
                {
                    TimeTrackingPracaZdalnaModule.WorkFromAbroadSchema.AnulowanieWFWorkflowBeforeEdit?.Invoke(this as Model.WorkFromAbroad, ref value);
                    GetEdit(record == null);
                    // Unlike WFWorkflow, a null cancellation workflow is accepted and stored; only
                    // the cancellation-workflow relation is resynced.
                    record.AnulowanieWFWorkflow = value;
                    if (State != RowState.Detached)
                    {
                        ResyncSet(TimeTrackingPracaZdalnaModule.keyInfoWorkFromAbroadAnulowanieWFWorkflow);
                    }
                    TimeTrackingPracaZdalnaModule.WorkFromAbroadSchema.AnulowanieWFWorkflowAfterEdit?.Invoke(this as Model.WorkFromAbroad);
                }
            }
            [Description("Określa aktualny status wniosku"), Category("Ogólne"), Caption("Status")]
            public Enums.StatusWniosku StatusWniosku
            {
                get
                {
                    if (record == null)
                    {
                        GetRecord();
                    }
                    
                    return record.StatusWniosku;
                }
                set
                {
                    // The status is stored without validation; any value the hook leaves in place
                    // is written.
                    TimeTrackingPracaZdalnaModule.WorkFromAbroadSchema.StatusWnioskuBeforeEdit?.Invoke(this as Model.WorkFromAbroad, ref value);
                    GetEdit(record == null);
                    record.StatusWniosku = value;
                    TimeTrackingPracaZdalnaModule.WorkFromAbroadSchema.StatusWnioskuAfterEdit?.Invoke(this as Model.WorkFromAbroad);
                }
            }
            [Caption("Komentarz")]
            public MemoText Komentarz
            {
                get
                {
                    if (record == null)
                    {
                        GetRecord();
                    }
                    
                    // The memo is created on first read and written into the record without
                    // GetEdit, so the getter never returns null even for a row that has no comment
                    // yet.
                    if (record.Komentarz == null)
                    {
                        record.Komentarz = CreateMemoText("Komentarz");
                    }
                    
                    return record.Komentarz;
                }
                set
                {
                    TimeTrackingPracaZdalnaModule.WorkFromAbroadSchema.KomentarzBeforeEdit?.Invoke(this as Model.WorkFromAbroad, ref value);
                    GetEdit(record == null);
                    record.Komentarz = value;
                    TimeTrackingPracaZdalnaModule.WorkFromAbroadSchema.KomentarzAfterEdit?.Invoke(this as Model.WorkFromAbroad);
                }
            }
            [Caption("Komentarz")]
            public MemoText HistoriaKomentarzy
            {
                get
                {
                    if (record == null)
                    {
                        GetRecord();
                    }
                    
                    // Same lazy creation as Komentarz, using the name "HistoriaKomentarzy" for the
                    // new memo.
                    if (record.HistoriaKomentarzy == null)
                    {
                        record.HistoriaKomentarzy = CreateMemoText("HistoriaKomentarzy");
                    }
                    
                    return record.HistoriaKomentarzy;
                }
                set
                {
                    TimeTrackingPracaZdalnaModule.WorkFromAbroadSchema.HistoriaKomentarzyBeforeEdit?.Invoke(this as Model.WorkFromAbroad, ref value);
                    GetEdit(record == null);
                    record.HistoriaKomentarzy = value;
                    TimeTrackingPracaZdalnaModule.WorkFromAbroadSchema.HistoriaKomentarzyAfterEdit?.Invoke(this as Model.WorkFromAbroad);
                }
            }
            [Caption("Definicja pracy zdalnej")]
            public timetracking.Core.DefPracaZdalna DefPracaZdalna
            {
                get
                {
                    if (record == null)
                    {
                        GetRecord();
                    }
                    
                    return (timetracking.Core.DefPracaZdalna)GetRowReference(ref record.DefPracaZdalna);
                }
                set
                {
                    TimeTrackingPracaZdalnaModule.WorkFromAbroadSchema.DefPracaZdalnaBeforeEdit?.Invoke(this as Model.WorkFromAbroad, ref value);
                    GetEdit(record == null);
                    // The definition may be set to null; once attached, the DefPracaZdalna
                    // relation is resynced so lookups by definition see the change.
                    record.DefPracaZdalna = value;
                    if (State != RowState.Detached)
                    {
                        ResyncSet(TimeTrackingPracaZdalnaModule.keyInfoWorkFromAbroadDefPracaZdalna);
                    }
                    TimeTrackingPracaZdalnaModule.WorkFromAbroadSchema.DefPracaZdalnaAfterEdit?.Invoke(this as Model.WorkFromAbroad);
                }
            }
            [Caption("Okres")]
            public FromTo Okres
            {
                get
                {
                    if (record == null)
                    {
                        GetRecord();
                    }
                    
                    return record.Okres;
                }
                set
                {
                    // The period is stored after the hook with no check on its bounds.
                    TimeTrackingPracaZdalnaModule.WorkFromAbroadSchema.OkresBeforeEdit?.Invoke(this as Model.WorkFromAbroad, ref value);
                    GetEdit(record == null);
                    record.Okres = value;
                    TimeTrackingPracaZdalnaModule.WorkFromAbroadSchema.OkresAfterEdit?.Invoke(this as Model.WorkFromAbroad);
                }
            }
            [Caption("Kraj pracy zdalnej"), MaxLength(KrajLength)]
            public String Kraj
            {
                get
                {
                    if (record == null)
                    {
                        GetRecord();
                    }
                    
                    return record.Kraj;
                }
                set
                {
                    // Same rules as Symbol with a limit of 255: the hook first, then null becomes
                    // "", trailing spaces are trimmed, and a longer value throws
                    // ValueToLongException naming "Kraj".
                    TimeTrackingPracaZdalnaModule.WorkFromAbroadSchema.KrajBeforeEdit?.Invoke(this as Model.WorkFromAbroad, ref value);
                    if (value != null)
                    {
                        value = value.TrimEnd();
                    }
                    else
                    {
                        value = "";
                    }
                    if (value.Length > KrajLength)
                    {
                        throw new ValueToLongException(this, "Kraj", KrajLength);
                    }
                    
                    GetEdit(record == null);
                    record.Kraj = value;
                    TimeTrackingPracaZdalnaModule.WorkFromAbroadSchema.KrajAfterEdit?.Invoke(this as Model.WorkFromAbroad);
                }
            }
            [Description("Oświadczenie"), Category("Ogólne"), Caption("Oświadczenie")]
            public Boolean Oswiadczenie
            {
                get
                {
                    if (record == null)
                    {
                        GetRecord();
                    }
                    
                    return record.Oswiadczenie;
                }
                set
                {
                    // The flag is stored without validation; TrescOswiadczenia is kept as a
                    // separate memo field and is not changed by this setter.
                    TimeTrackingPracaZdalnaModule.WorkFromAbroadSchema.OswiadczenieBeforeEdit?.Invoke(this as Model.WorkFromAbroad, ref value);
                    GetEdit(record == null);
                    record.Oswiadczenie = value;
                    TimeTrackingPracaZdalnaModule.WorkFromAbroadSchema.OswiadczenieAfterEdit?.Invoke(this as Model.WorkFromAbroad);
                }
            }
            public MemoText TrescOswiadczenia
            {
                get
                {
                    if (record == null)
                    {
                        GetRecord();
                    }
                    
                    // Lazily creates the memo named "TrescOswiadczenia" on first read, as
                    // Komentarz does, so callers can write to it without a null check.
                    if (record.TrescOswiadczenia == null)
                    {
                        record.TrescOswiadczenia = CreateMemoText("TrescOswiadczenia");
                    }
                    
                    return record.TrescOswiadczenia;
                }
                set
                {
                    TimeTrackingPracaZdalnaModule.WorkFromAbroadSchema.TrescOswiadczeniaBeforeEdit?.Invoke(this as Model.WorkFromAbroad, ref value);
                    GetEdit(record == null);
                    record.TrescOswiadczenia = value;
                    TimeTrackingPracaZdalnaModule.WorkFromAbroadSchema.TrescOswiadczeniaAfterEdit?.Invoke(this as Model.WorkFromAbroad);
                }
            }
            [Description("Określa pracownika hr który został wybrany do akceptacji wniosku"), Category("Ogólne"), Caption("Pracownik HR")]
            public virtual timetracking.Core.DzialWydzialu DzialWydzialu
            {
                get
                {
                    if (record == null)
                    {
                        GetRecord();
                    }
                    
                    return (timetracking.Core.DzialWydzialu)GetRowReference(ref record.DzialWydzialu);
                }
                set
                {
                    // The hook may alter the reference; after the write, the DzialWydzialu
                    // relation is resynced for attached rows, and a null value is accepted.
                    TimeTrackingPracaZdalnaModule.WorkFromAbroadSchema.DzialWydzialuBeforeEdit?.Invoke(this as Model.WorkFromAbroad, ref value);
                    GetEdit(record == null);
                    record.DzialWydzialu = value;
                    if (State != RowState.Detached)
                    {
                        ResyncSet(TimeTrackingPracaZdalnaModule.keyInfoWorkFromAbroadDzialWydzialu);
                    }
                    TimeTrackingPracaZdalnaModule.WorkFromAbroadSchema.DzialWydzialuAfterEdit?.Invoke(this as Model.WorkFromAbroad);
                }
            }
        }
    }
}
