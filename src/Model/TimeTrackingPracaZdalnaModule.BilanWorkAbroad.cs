using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Linq;
using Soneta.Business;
using Soneta.Business.App;
using Soneta.Langs;
using Soneta.Types;
using Soneta.Core;
using Soneta.Kadry;

namespace dorbenor.timetracking.pracazdalna.Model
{
    public partial class TimeTrackingPracaZdalnaModule : Module
    {
        public static partial class WorkFromAbroadSchema
        {
            #region Static functions for add event handlers
            public static void AddDzialWydzialuAfterEdit(RowDelegate<WorkFromAbroadRow> value)
            {
                DzialWydzialuAfterEdit = (RowDelegate<WorkFromAbroadRow>)System.Delegate.Combine(DzialWydzialuAfterEdit, value);
            }

            public static void AddOnLoaded(RowDelegate<WorkFromAbroadRow> value)
            {
                OnLoaded = (RowDelegate<WorkFromAbroadRow>)System.Delegate.Combine(OnLoaded, value);
            }

            public static void AddOnAdded(RowDelegate<WorkFromAbroadRow> value)
            {
                OnAdded = (RowDelegate<WorkFromAbroadRow>)System.Delegate.Combine(OnAdded, value);
            }

            public static void AddOnEditing(RowDelegate<WorkFromAbroadRow> value)
            {
                OnEditing = (RowDelegate<WorkFromAbroadRow>)System.Delegate.Combine(OnEditing, value);
            }

            public static void AddOnDeleting(RowDelegate<WorkFromAbroadRow> value)
            {
                OnDeleting = (RowDelegate<WorkFromAbroadRow>)System.Delegate.Combine(OnDeleting, value);
            }

            public static void AddOnDeleted(RowDelegate<WorkFromAbroadRow> value)
            {
                OnDeleted = (RowDelegate<WorkFromAbroadRow>)System.Delegate.Combine(OnDeleted, value);
            }

            public static void AddOnRepacked(RowDelegate<WorkFromAbroadRow> value)
            {
                OnRepacked = (RowDelegate<WorkFromAbroadRow>)System.Delegate.Combine(OnRepacked, value);
            }

            public static void AddOnCalcObjectRight(RowAccessRightsDelegate<WorkFromAbroadRow> value)
            {
                OnCalcObjectRight = (RowAccessRightsDelegate<WorkFromAbroadRow>)System.Delegate.Combine(OnCalcObjectRight, value);
            }

            public static void AddOnCalcParentsObjectRight(RowAccessRightsDelegate<WorkFromAbroadRow> value)
            {
                OnCalcParentsObjectRight = (RowAccessRightsDelegate<WorkFromAbroadRow>)System.Delegate.Combine(OnCalcParentsObjectRight, value);
            }

            public static void AddOnCalcReadOnly(RowReadOnlyDelegate<WorkFromAbroadRow> value)
            {
                OnCalcReadOnly = (RowReadOnlyDelegate<WorkFromAbroadRow>)System.Delegate.Combine(OnCalcReadOnly, value);
            }
            #endregion 
        }

        public abstract class BilanWorkAbroadTable : Table
        {
            protected BilanWorkAbroadTable()
            {
            }

            public BilanWorkAbroadTable.PracownikRelation WgPracownik { get { return (BilanWorkAbroadTable.PracownikRelation)this.Session.Keys[keyInfoBilanWorkAbroadPracownik]; } }

            public new TimeTrackingPracaZdalnaModule Module { get { return (TimeTrackingPracaZdalnaModule)base.Module; } }

            public new IQueryable<BilanWorkAbroad> AsQuery()
            {
                return AsQuery<BilanWorkAbroad>();
            }

            public new BilanWorkAbroad this[int id] { get { return (BilanWorkAbroad)base[id]; } }
            public new BilanWorkAbroad[] this[int[] ids] { get { return (BilanWorkAbroad[])base[ids]; } }

            protected override Row CreateRow(RowCreator creator)
            {
                return new BilanWorkAbroad(creator);
            }
            #region Keys
            public class PracownikRelation : Key<BilanWorkAbroad>
            {
                internal PracownikRelation(Table table) : base(table)
                {
                }

                protected override object[] GetData(Row row, Record rec)
                {
                    return new object[] { ((BilanWorkAbroadRecord)rec).Pracownik, row.ID };
                }

                public Soneta.Business.SubTable<BilanWorkAbroad> this[Soneta.Kadry.Pracownik pracownik]
                {
                    get
                    {
                        return new Soneta.Business.SubTable<BilanWorkAbroad>(this, pracownik);
                    }
                }
            }
            #endregion 


            [TranslateIgnore]
            protected sealed override void PrepareNames(System.Text.StringBuilder names, string divider)
            {
                names.Append(divider);
                names.Append(@"Pracownik");
                names.Append(divider);
                names.Append(@"OkresYear");
                names.Append(divider);
                names.Append(@"OkresMonth");
                names.Append(divider);
                names.Append(@"Dni");
            }
        }
        public sealed class BilanWorkAbroadRecord : Record
        {
            [Required]
            [ParentTable("Pracownik")]
            public IRow Pracownik;
            public YearMonth Okres;
            public int Dni;

             public override Record Clone()
            {
                return (BilanWorkAbroadRecord)this.MemberwiseClone();
            }

            public override void Load(RecordReader creator)
            {
                this.Pracownik = creator.Read_Row("Pracownicy");
                this.Okres = creator.Read_YearMonth();
                this.Dni = creator.Read_int();
            }
        }

        [Caption(@"Bilans Work from home")]
        public abstract class BilanWorkAbroadRow : Row
        {
            BilanWorkAbroadRecord record;

            protected override void AssignRecord(Record rec)
            {
                this.record = (BilanWorkAbroadRecord)rec;
            }

            protected BilanWorkAbroadRow(RowCreator creator) : base(false)
            {
            }

            protected BilanWorkAbroadRow([Required] Soneta.Kadry.Pracownik pracownik) : base(true)
            {
                if (pracownik == null)
                {
                    throw new RequiredException(this, "Pracownik");
                }

                GetRecord();
                record.Pracownik = pracownik;
            }
            #region Properties

            protected override Row PrimaryRow
            { get { return null; } }


            [CategoryAttribute(@"Ogólne")]
            [System.ComponentModel.Description(@"Określa pracownika który składa wniosek")]
            [Caption(@"Pracownik")]
            [Required]
            public virtual Soneta.Kadry.Pracownik Pracownik { 
              get {
                  if (record == null) GetRecord();
                    return (Soneta.Kadry.Pracownik)GetRowReference(ref record.Pracownik);
                }
            }

            [Caption(@"Rok miesiąc")]
            public Soneta.Types.YearMonth Okres { 
              get {
                  if (record == null) GetRecord();
                  return record.Okres;
                }
                set {
                     #region PLACE FOR USER CODE 20
                     // This place can be used for your own code.
                    BilanWorkAbroadSchema.OkresBeforeEdit?.Invoke(this, ref value);
                    #endregion 

                    {                
                    bool newValue = (record == null);
                        
                    GetEdit(newValue, false);
                    record.Okres = value;
                    }

                    #region PLACE FOR USER CODE 21
                   // This place can be used for your own code.
                   BilanWorkAbroadSchema.OkresAfterEdit?.Invoke(this);
                        #endregion 
                }
            }

            [Caption(@"Dni")]
            public int Dni { 
              get {
                  if (record == null) GetRecord();
                  return record.Dni;
                }
                set {
                     #region PLACE FOR USER CODE 28
                     // This place can be used for your own code.
                    BilanWorkAbroadSchema.DniBeforeEdit?.Invoke(this, ref value);
                    #endregion 

                    {                
                    bool newValue = (record == null);
                        
                    GetEdit(newValue, false);
                    record.Dni = value;
                    }

                    #region PLACE FOR USER CODE 29
                   // This place can be used for your own code.
                   BilanWorkAbroadSchema.DniAfterEdit?.Invoke(this);
                        #endregion 
                }
            }

            [Browsable(false)]
            public new BilanWorksAbroad Table
            {
                get
                {
                    return (BilanWorksAbroad)base.Table;
                }
            }

            [Browsable(false)]
            public new TimeTrackingPracaZdalnaModule Module
            {
                get
                {
                    return Table.Module;
                }
            }
            #endregion 
            #region Functions

            protected override TableInfo TableInfo
            {
                get
                {
                    return TimeTrackingPracaZdalnaModule.BilanWorksAbroadTableInfo;
                }
            }
            public sealed override AccessRights GetObjectRight()
            {
                AccessRights rights = CalcObjectRight();
                BilanWorkAbroadSchema.OnCalcObjectRight?.Invoke(this, ref rights);
                return rights;
            }

            protected sealed override AccessRights GetParentsObjectRight()
            {
                AccessRights rights = CalcParentsObjectRight();
                BilanWorkAbroadSchema.OnCalcParentsObjectRight?.Invoke(this, ref rights);
                return rights;
            }
            #endregion 
		
            protected override bool CalcReadOnly()
            {
                bool isReadOnly = false;
                BilanWorkAbroadSchema.OnCalcReadOnly?.Invoke(this, ref isReadOnly);
                return isReadOnly;
            }

            protected override void OnAdded()
            {
                base.OnAdded();
            #region PLACE FOR USER CODE 1
            // This place can be used for your own code.
            BilanWorkAbroadSchema.OnAdded?.Invoke(this);
            #endregion 
            }

            protected override void OnLoaded()
            {
                base.OnLoaded();
            #region PLACE FOR USER CODE 4
            // This place can be used for your own code.
            BilanWorkAbroadSchema.OnLoaded?.Invoke(this);
            #endregion 
            }

            protected override void OnEditing()
            {
                base.OnEditing();
            #region PLACE FOR USER CODE 6
            // This place can be used for your own code.
            BilanWorkAbroadSchema.OnEditing?.Invoke(this);
            #endregion 
            }

            protected override void OnDeleting()
            {
                base.OnDeleting();
            #region PLACE FOR USER CODE 22
            // This place can be used for your own code.
            BilanWorkAbroadSchema.OnDeleting?.Invoke(this);
            #endregion 
            }

            protected override void OnDeleted()
            {
                base.OnDeleted();
            #region PLACE FOR USER CODE 10
            // This place can be used for your own code.
            BilanWorkAbroadSchema.OnDeleted?.Invoke(this);
            #endregion 
            }

            protected override void OnRepacked()
            {
                base.OnRepacked();
            #region PLACE FOR USER CODE 11
            // This place can be used for your own code.
            BilanWorkAbroadSchema.OnRepacked?.Invoke(this);
            #endregion 
            }

        }
        public static class BilanWorkAbroadSchema
        {
            #region Delegates
            internal static RowDelegate<BilanWorkAbroadRow, YearMonth> OkresBeforeEdit;
            internal static RowDelegate<BilanWorkAbroadRow> OkresAfterEdit;
            internal static RowDelegate<BilanWorkAbroadRow, int> DniBeforeEdit;
            internal static RowDelegate<BilanWorkAbroadRow> DniAfterEdit;

            internal static RowDelegate<BilanWorkAbroadRow> OnLoaded;
            internal static RowDelegate<BilanWorkAbroadRow> OnAdded;
            internal static RowDelegate<BilanWorkAbroadRow> OnEditing;
            internal static RowDelegate<BilanWorkAbroadRow> OnDeleting;
            internal static RowDelegate<BilanWorkAbroadRow> OnDeleted;
            internal static RowDelegate<BilanWorkAbroadRow> OnRepacked;
            internal static RowAccessRightsDelegate<BilanWorkAbroadRow> OnCalcObjectRight;
            internal static RowAccessRightsDelegate<BilanWorkAbroadRow> OnCalcParentsObjectRight;
            internal static RowReadOnlyDelegate<BilanWorkAbroadRow> OnCalcReadOnly;
        #endregion

            #region Static functions for add event handlers
            public static void AddOkresBeforeEdit(RowDelegate<BilanWorkAbroadRow, YearMonth> value)
            {
                OkresBeforeEdit = (RowDelegate<BilanWorkAbroadRow, YearMonth>)System.Delegate.Combine(OkresBeforeEdit, value);
            }
            public static void AddOkresAfterEdit(RowDelegate<BilanWorkAbroadRow> value)
            {
                OkresAfterEdit = (RowDelegate<BilanWorkAbroadRow>)System.Delegate.Combine(OkresAfterEdit, value);
            }
            public static void AddDniBeforeEdit(RowDelegate<BilanWorkAbroadRow, int> value)
            {
                DniBeforeEdit = (RowDelegate<BilanWorkAbroadRow, int>)System.Delegate.Combine(DniBeforeEdit, value);
            }
            public static void AddDniAfterEdit(RowDelegate<BilanWorkAbroadRow> value)
            {
                DniAfterEdit = (RowDelegate<BilanWorkAbroadRow>)System.Delegate.Combine(DniAfterEdit, value);
            }

            public static void AddOnLoaded(RowDelegate<BilanWorkAbroadRow> value)
            {
                OnLoaded = (RowDelegate<BilanWorkAbroadRow>)System.Delegate.Combine(OnLoaded, value);
            }

            public static void AddOnAdded(RowDelegate<BilanWorkAbroadRow> value)
            {
                OnAdded = (RowDelegate<BilanWorkAbroadRow>)System.Delegate.Combine(OnAdded, value);
            }

            public static void AddOnEditing(RowDelegate<BilanWorkAbroadRow> value)
            {
                OnEditing = (RowDelegate<BilanWorkAbroadRow>)System.Delegate.Combine(OnEditing, value);
            }

            public static void AddOnDeleting(RowDelegate<BilanWorkAbroadRow> value)
            {
                OnDeleting = (RowDelegate<BilanWorkAbroadRow>)System.Delegate.Combine(OnDeleting, value);
            }

            public static void AddOnDeleted(RowDelegate<BilanWorkAbroadRow> value)
            {
                OnDeleted = (RowDelegate<BilanWorkAbroadRow>)System.Delegate.Combine(OnDeleted, value);
            }

            public static void AddOnRepacked(RowDelegate<BilanWorkAbroadRow> value)
            {
                OnRepacked = (RowDelegate<BilanWorkAbroadRow>)System.Delegate.Combine(OnRepacked, value);
            }

            public static void AddOnCalcObjectRight(RowAccessRightsDelegate<BilanWorkAbroadRow> value)
            {
                OnCalcObjectRight = (RowAccessRightsDelegate<BilanWorkAbroadRow>)System.Delegate.Combine(OnCalcObjectRight, value);
            }

            public static void AddOnCalcParentsObjectRight(RowAccessRightsDelegate<BilanWorkAbroadRow> value)
            {
                OnCalcParentsObjectRight = (RowAccessRightsDelegate<BilanWorkAbroadRow>)System.Delegate.Combine(OnCalcParentsObjectRight, value);
            }

            public static void AddOnCalcReadOnly(RowReadOnlyDelegate<BilanWorkAbroadRow> value)
            {
                OnCalcReadOnly = (RowReadOnlyDelegate<BilanWorkAbroadRow>)System.Delegate.Combine(OnCalcReadOnly, value);
            }
            #endregion 
        }
    }

    [GeneratedCode("Soneta.CodeGenerators", "4")]
    public static class StaticsTimeTrackingPracaZdalnaModule
    {
        public static TimeTrackingPracaZdalnaModule GetTimeTrackingPracaZdalna(this Session session)
        {
            return TimeTrackingPracaZdalnaModule.GetInstance(session);
        }

        public static TResult Record<TResult>(this IRecordInvoker<RejestracjaPracyZdalnej, TResult> row, System.Action<TimeTrackingPracaZdalnaModule.RejestracjaPracyZdalnejRecord> action)
        {
            return row.InvokeAction(action, (rec, act) => ((System.Action<TimeTrackingPracaZdalnaModule.RejestracjaPracyZdalnejRecord>)act)((TimeTrackingPracaZdalnaModule.RejestracjaPracyZdalnejRecord)rec));
        }

        public static TResult Record<TResult>(this IRecordInvoker<DzienPracyZdalnej, TResult> row, System.Action<TimeTrackingPracaZdalnaModule.DzienPracyZdalnejRecord> action)
        {
            return row.InvokeAction(action, (rec, act) => ((System.Action<TimeTrackingPracaZdalnaModule.DzienPracyZdalnejRecord>)act)((TimeTrackingPracaZdalnaModule.DzienPracyZdalnejRecord)rec));
        }

        public static TResult Record<TResult>(this IRecordInvoker<RejLokalPrZdalna, TResult> row, System.Action<TimeTrackingPracaZdalnaModule.RejLokalPrZdalnaRecord> action)
        {
            return row.InvokeAction(action, (rec, act) => ((System.Action<TimeTrackingPracaZdalnaModule.RejLokalPrZdalnaRecord>)act)((TimeTrackingPracaZdalnaModule.RejLokalPrZdalnaRecord)rec));
        }

        public static TResult Record<TResult>(this IRecordInvoker<LokalPrZdalna, TResult> row, System.Action<TimeTrackingPracaZdalnaModule.LokalPrZdalnaRecord> action)
        {
            return row.InvokeAction(action, (rec, act) => ((System.Action<TimeTrackingPracaZdalnaModule.LokalPrZdalnaRecord>)act)((TimeTrackingPracaZdalnaModule.LokalPrZdalnaRecord)rec));
        }

        public static TResult Record<TResult>(this IRecordInvoker<WorkFromHome, TResult> row, System.Action<TimeTrackingPracaZdalnaModule.WorkFromHomeRecord> action)
        {
            return row.InvokeAction(action, (rec, act) => ((System.Action<TimeTrackingPracaZdalnaModule.WorkFromHomeRecord>)act)((TimeTrackingPracaZdalnaModule.WorkFromHomeRecord)rec));
        }

        public static TResult Record<TResult>(this IRecordInvoker<TypWorkFromHome, TResult> row, System.Action<TimeTrackingPracaZdalnaModule.TypWorkFromHomeRecord> action)
        {
            return row.InvokeAction(action, (rec, act) => ((System.Action<TimeTrackingPracaZdalnaModule.TypWorkFromHomeRecord>)act)((TimeTrackingPracaZdalnaModule.TypWorkFromHomeRecord)rec));
        }

        public static TResult Record<TResult>(this IRecordInvoker<WorkFromAbroad, TResult> row, System.Action<TimeTrackingPracaZdalnaModule.WorkFromAbroadRecord> action)
        {
            return row.InvokeAction(action, (rec, act) => ((System.Action<TimeTrackingPracaZdalnaModule.WorkFromAbroadRecord>)act)((TimeTrackingPracaZdalnaModule.WorkFromAbroadRecord)rec));
        }

        public static TResult Record<TResult>(this IRecordInvoker<BilanWorkAbroad, TResult> row, System.Action<TimeTrackingPracaZdalnaModule.BilanWorkAbroadRecord> action)
        {
            return row.InvokeAction(action, (rec, act) => ((System.Action<TimeTrackingPracaZdalnaModule.BilanWorkAbroadRecord>)act)((TimeTrackingPracaZdalnaModule.BilanWorkAbroadRecord)rec));
        }
    }
}
