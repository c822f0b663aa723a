/*
 * Maps DzienPracyZdalnej rows onto DzienPracyZdalnejRecord fields and sends every property write
 * through the static hook chains kept in DzienPracyZdalnejSchema. A getter loads the record on
 * first use. A setter runs the BeforeEdit chain, which may replace the value, then puts the row
 * into edit and stores the value. It then resyncs the session keys that contain that field, unless
 * the row is still Created, and finally runs the AfterEdit chain. The lifecycle overrides and the
 * access-right and read-only calculations call the same schema hooks, and OnAdded registers
 * verifiers for three required fields. DzienPracyZdalnejRecord.Load reads columns in a fixed
 * sequence, and RejLokalPrZdalnaTable supplies typed indexers, session keys and column names for
 * its rows.
 */
using System;
using System.ComponentModel;
using Soneta.Business;
using Soneta.Business.App;
using Soneta.Kadry;
using Soneta.Types;
using Soneta.Core;
using dorbenor.timetracking.Core;

namespace dorbenor.timetracking.pracazdalna.Model
{
    public partial class TimeTrackingPracaZdalnaModule : Module
    {
        public abstract partial class DzienPracyZdalnejRow : GuidedRow
        {
            /// <summary>
            /// Every setter in this class keeps the same order: BeforeEdit hooks, GetEdit, the
            /// store, key resync, then AfterEdit hooks. BeforeEdit handlers therefore see the
            /// record before the change and can still alter the incoming value, while AfterEdit
            /// handlers see it already stored.
            /// </summary>
            [Caption("Anulowany")]
            public bool Anulowany
            {
                get
                {
                    // The record is fetched lazily, and each getter repeats this check so that a
                    // read works even if no other member has touched the record yet.
                    if (this.record == null) this.GetRecord();
                    return this.record.Anulowany;
                }
                set
                {
                    // Handlers receive value by ref. With several combined handlers, each one sees
                    // the value left by the one before it, and the last result is what gets
                    // stored.
                    if (DzienPracyZdalnejSchema.AnulowanyBeforeEdit != null)
                        DzienPracyZdalnejSchema.AnulowanyBeforeEdit(((DzienPracyZdalnej)(this)), ref value);
                    // GetEdit is told whether the record is still missing, so it can load it and
                    // open the row for editing in one call. The write to this.record must come
                    // after it, because before this call the field may still be null.
                    this.GetEdit(this.record == null, false);
                    this.record.Anulowany = value;
                    // Anulowany takes part in two keys, so both are re-sorted after a change. A
                    // row still in the Created state skips the resync.
                    if (this.State != RowState.Created)
                    {
                        base.ResyncSet(keyInfoDzienPracyZdalnejWgPracownikDataAnulowany);
                        base.ResyncSet(keyInfoDzienPracyZdalnejWgPracownikRejLokalPrZdalna);
                    }
                    if (DzienPracyZdalnejSchema.AnulowanyAfterEdit != null)
                        DzienPracyZdalnejSchema.AnulowanyAfterEdit(((DzienPracyZdalnej)(this)));
                }
            }
            /// <summary>
            /// No setter is declared, so this class gives no way to change the reference through a
            /// property. It is filled from the record, for example by DzienPracyZdalnejRecord.Load.
            /// </summary>
            [Required]
            public RejestracjaPracyZdalnej RejestracjaPracyZdalnej
            {
                get
                {
                    if (this.record == null) this.GetRecord();
                    return (RejestracjaPracyZdalnej)this.GetRowReference(ref this.record.RejestracjaPracyZdalnej);
                }
            }
            /// <summary>
            /// Required here is enforced in two places: the setter throws on null, and
            /// PracownikRequiredVerifier, added in OnAdded, checks the value again later.
            /// </summary>
            [Caption("Pracownika")]
            [Required]
            public Pracownik Pracownik
            {
                get
                {
                    if (this.record == null) this.GetRecord();
                    return (Pracownik)this.GetRowReference(ref this.record.Pracownik);
                }
                set
                {
                    if (DzienPracyZdalnejSchema.PracownikBeforeEdit != null)
                        DzienPracyZdalnejSchema.PracownikBeforeEdit(((DzienPracyZdalnej)(this)), ref value);
                    this.GetEdit(this.record == null, false);
                    // Unlike Data, the null check comes after GetEdit. A null value therefore
                    // still puts the row into edit before RequiredException is thrown, and the
                    // stored field is left as it was.
                    if (value == null)
                        throw new RequiredException(this, "Pracownik");
                    this.record.Pracownik = value;
                    // Pracownik appears in three keys, its own relation key and the two compound
                    // keys named with it, so all three are resynced for a row past Created.
                    if (this.State != RowState.Created)
                    {
                        base.ResyncSet(keyInfoDzienPracyZdalnejPracownik);
                        base.ResyncSet(keyInfoDzienPracyZdalnejWgPracownikDataAnulowany);
                        base.ResyncSet(keyInfoDzienPracyZdalnejWgPracownikRejLokalPrZdalna);
                    }
                    if (DzienPracyZdalnejSchema.PracownikAfterEdit != null)
                        DzienPracyZdalnejSchema.PracownikAfterEdit(((DzienPracyZdalnej)(this)));
                }
            }
            /// <summary>
            /// This reference is not marked Required and its setter has no null check, so null is
            /// stored as is. Only the DefPracaZdalna key is resynced.
            /// </summary>
            [Caption("Definicja pracy zdalnej")]
            public DefPracaZdalna DefPracaZdalna
            {
                get
                {
                    if (this.record == null) this.GetRecord();
                    return (DefPracaZdalna)this.GetRowReference(ref this.record.DefPracaZdalna);
                }
                set
                {
                    if (DzienPracyZdalnejSchema.DefPracaZdalnaBeforeEdit != null)
                        DzienPracyZdalnejSchema.DefPracaZdalnaBeforeEdit(((DzienPracyZdalnej)(this)), ref value);
                    this.GetEdit(this.record == null, false);
                    this.record.DefPracaZdalna = value;
                    if (this.State != RowState.Created)
                    {
                        base.ResyncSet(keyInfoDzienPracyZdalnejDefPracaZdalna);
                    }
                    if (DzienPracyZdalnejSchema.DefPracaZdalnaAfterEdit != null)
                        DzienPracyZdalnejSchema.DefPracaZdalnaAfterEdit(((DzienPracyZdalnej)(this)));
                }
            }
            /// <summary>
            /// Date.MinValue serves as the empty date for this property, both in the setter and in
            /// DataRequiredVerifier.
            /// </summary>
            [Category("Ogólne")]
            [Caption("Data pracy zdalnej")]
            [Required]
            public Date Data
            {
                get
                {
                    if (this.record == null) this.GetRecord();
                    return this.record.Data;
                }
                set
                {
                    if (DzienPracyZdalnejSchema.DataBeforeEdit != null)
                        DzienPracyZdalnejSchema.DataBeforeEdit(((DzienPracyZdalnej)(this)), ref value);
                    // The check runs after the BeforeEdit hooks. If a handler turns Date.MinValue
                    // into a real date the write goes ahead, and if a handler returns
                    // Date.MinValue the write fails. Because it comes before GetEdit, a rejected
                    // date leaves the row's edit state untouched.
                    if (value == Date.MinValue)
                        throw new RequiredException(this, "Data");
                    this.GetEdit(this.record == null, false);
                    this.record.Data = value;
                    if (this.State != RowState.Created)
                    {
                        // A new date can move the row inside both keys that include Data, so both
                        // are re-sorted.
                        base.ResyncSet(keyInfoDzienPracyZdalnejWgPracownikDataAnulowany);
                        base.ResyncSet(keyInfoDzienPracyZdalnejWgRejestracjaPracyZdalnejData);
                    }
                    if (DzienPracyZdalnejSchema.DataAfterEdit != null)
                        DzienPracyZdalnejSchema.DataAfterEdit(((DzienPracyZdalnej)(this)));
                }
            }
            /// <summary>
            /// This setter resyncs no key, so changing PracaZdalna never re-sorts an index. If a
            /// key using this field is introduced, it would need a ResyncSet call here like the
            /// other setters.
            /// </summary>
            [Category("Ogólne")]
            [Caption("Praca zdalna")]
            public bool PracaZdalna
            {
                get
                {
                    if (this.record == null) this.GetRecord();
                    return this.record.PracaZdalna;
                }
                set
                {
                    if (DzienPracyZdalnejSchema.PracaZdalnaBeforeEdit != null)
                        DzienPracyZdalnejSchema.PracaZdalnaBeforeEdit(((DzienPracyZdalnej)(this)), ref value);
                    this.GetEdit(this.record == null, false);
                    this.record.PracaZdalna = value;
                    if (DzienPracyZdalnejSchema.PracaZdalnaAfterEdit != null)
                        DzienPracyZdalnejSchema.PracaZdalnaAfterEdit(((DzienPracyZdalnej)(this)));
                }
            }
            [Category("Ogólne")]
            [Caption("Lokalizacja pracy zdalnej")]
            [Required]
            public RejLokalPrZdalna RejLokalPrZdalna
            {
                get
                {
                    if (this.record == null) this.GetRecord();
                    return (RejLokalPrZdalna)this.GetRowReference(ref this.record.RejLokalPrZdalna);
                }
                set
                {
                    if (DzienPracyZdalnejSchema.RejLokalPrZdalnaBeforeEdit != null)
                        DzienPracyZdalnejSchema.RejLokalPrZdalnaBeforeEdit(((DzienPracyZdalnej)(this)), ref value);
                    this.GetEdit(this.record == null, false);
                    // As with Pracownik, GetEdit has already run when a null value is rejected, so
                    // the row is in edit although nothing was stored.
                    if (value == null)
                        throw new RequiredException(this, "RejLokalPrZdalna");
                    this.record.RejLokalPrZdalna = value;
                    if (this.State != RowState.Created)
                    {
                        // RejLokalPrZdalna sits in its own relation key and in the compound key
                        // shared with Pracownik, and both are resynced.
                        base.ResyncSet(keyInfoDzienPracyZdalnejRejLokalPrZdalna);
                        base.ResyncSet(keyInfoDzienPracyZdalnejWgPracownikRejLokalPrZdalna);
                    }
                    if (DzienPracyZdalnejSchema.RejLokalPrZdalnaAfterEdit != null)
                        DzienPracyZdalnejSchema.RejLokalPrZdalnaAfterEdit(((DzienPracyZdalnej)(this)));
                }
            }
            /// <summary>
            /// The cast throws InvalidCastException if the row belongs to a table of another type.
            /// </summary>
            [Browsable(false)]
            public DniPracyZdalnej Table
            {
                get
                {
                    return (DniPracyZdalnej)base.Table;
                }
            }
            /// <summary>
            /// Resolved through Table on every read, so it reflects the table the row currently
            /// belongs to.
            /// </summary>
            [Browsable(false)]
            public TimeTrackingPracaZdalnaModule Module
            {
                get
                {
                    return this.Table.Module;
                }
            }
            /// <summary>
            /// Every DzienPracyZdalnej row returns the same descriptor, DniPracyZdalnejTableInfo.
            /// </summary>
            protected override TableInfo TableInfo
            {
                get
                {
                    return DniPracyZdalnejTableInfo;
                }
            }
            /// <summary>
            /// Sealed, so derived classes cannot skip the hook. The result of CalcObjectRight is
            /// passed by ref through OnCalcObjectRight, and each handler can replace the value left
            /// by the previous one.
            /// </summary>
            public sealed override AccessRights GetObjectRight()
            {
                AccessRights accessRights = this.CalcObjectRight();
                if (DzienPracyZdalnejSchema.OnCalcObjectRight != null)
                    DzienPracyZdalnejSchema.OnCalcObjectRight(((DzienPracyZdalnej)(this)), ref accessRights);
                return accessRights;
            }
            /// <summary>
            /// Same pattern as GetObjectRight, applied to the rights derived from parent rows:
            /// CalcParentsObjectRight first, then the OnCalcParentsObjectRight chain.
            /// </summary>
            protected sealed override AccessRights GetParentsObjectRight()
            {
                AccessRights accessRights = this.CalcParentsObjectRight();
                if (DzienPracyZdalnejSchema.OnCalcParentsObjectRight != null)
                    DzienPracyZdalnejSchema.OnCalcParentsObjectRight(((DzienPracyZdalnej)(this)), ref accessRights);
                return accessRights;
            }
            /// <summary>
            /// Starts from false, so the row is editable unless an OnCalcReadOnly handler sets
            /// result to true. With several handlers, the last assignment decides.
            /// </summary>
            protected override bool CalcReadOnly()
            {
                bool result = false;
                if (DzienPracyZdalnejSchema.OnCalcReadOnly != null)
                    DzienPracyZdalnejSchema.OnCalcReadOnly(((DzienPracyZdalnej)(this)), ref result);
                return result;
            }
            /// <summary>
            /// The base runs first, then the verifiers are registered, then the hook. A handler in
            /// OnAdded therefore runs after the verifiers exist.
            /// </summary>
            protected override void OnAdded()
            {
                base.OnAdded();
                // The verifiers are registered only when a row is added, not in OnLoaded, so rows
                // read back from storage are not given these three checks here.
                this.Session.Verifiers.Add(new PracownikRequiredVerifier(this));
                this.Session.Verifiers.Add(new DataRequiredVerifier(this));
                this.Session.Verifiers.Add(new RejLokalPrZdalnaRequiredVerifier(this));
                if (DzienPracyZdalnejSchema.OnAdded != null)
                    DzienPracyZdalnejSchema.OnAdded(((DzienPracyZdalnej)(this)));
            }
            /// <summary>
            /// The base runs before the hook, so OnLoaded handlers see a row that the base class
            /// has finished loading.
            /// </summary>
            protected override void OnLoaded()
            {
                base.OnLoaded();
                if (DzienPracyZdalnejSchema.OnLoaded != null)
                    DzienPracyZdalnejSchema.OnLoaded(((DzienPracyZdalnej)(this)));
            }
            /// <summary>
            /// Each of these overrides calls its base first and fires the matching schema chain
            /// afterwards. OnDeleting fires before removal and OnDeleted fires after it.
            /// </summary>
            protected override void OnEditing()
            {
                base.OnEditing();
                if (DzienPracyZdalnejSchema.OnEditing != null)
                    DzienPracyZdalnejSchema.OnEditing(((DzienPracyZdalnej)(this)));
            }
            protected override void OnDeleting()
            {
                base.OnDeleting();
                if (DzienPracyZdalnejSchema.OnDeleting != null)
                    DzienPracyZdalnejSchema.OnDeleting(((DzienPracyZdalnej)(this)));
            }
            protected override void OnDeleted()
            {
                base.OnDeleted();
                if (DzienPracyZdalnejSchema.OnDeleted != null)
                    DzienPracyZdalnejSchema.OnDeleted(((DzienPracyZdalnej)(this)));
            }
            protected override void OnRepacked()
            {
                base.OnRepacked();
                if (DzienPracyZdalnejSchema.OnRepacked != null)
                    DzienPracyZdalnejSchema.OnRepacked(((DzienPracyZdalnej)(this)));
            }

            /// <summary>
            /// Each verifier reads the property when IsValid is evaluated, not when it is created.
            /// A value assigned after OnAdded still satisfies it, and clearing it later makes it
            /// fail.
            /// </summary>
            private class PracownikRequiredVerifier : RequiredVerifier
            {
                internal PracownikRequiredVerifier(IRow row)
                    : base(row, "Pracownik")
                {
                }
                protected override bool IsValid()
                {
                    return ((DzienPracyZdalnejRow)base.Row).Pracownik != null;
                }
            }

            private class DataRequiredVerifier : RequiredVerifier
            {
                internal DataRequiredVerifier(IRow row)
                    : base(row, "Data")
                {
                }
                protected override bool IsValid()
                {
                    // Date.MinValue counts as unset, the same value the Data setter rejects.
                    return !(((DzienPracyZdalnejRow)base.Row).Data == Date.MinValue);
                }
            }

            private class RejLokalPrZdalnaRequiredVerifier : RequiredVerifier
            {
                internal RejLokalPrZdalnaRequiredVerifier(IRow row)
                    : base(row, "RejLokalPrZdalna")
                {
                }
                protected override bool IsValid()
                {
                    // Reads through the property getter, which loads the record first if needed.
                    return ((DzienPracyZdalnejRow)base.Row).RejLokalPrZdalna != null;
                }
            }
        }

        /// <summary>
        /// Holds the stored fields behind DzienPracyZdalnejRow. References are kept as IRow and
        /// converted to typed rows by the row's getters.
        /// </summary>
        public sealed class DzienPracyZdalnejRecord : GuidedRecord
        {
            public bool Anulowany;
            [Required]
            [ParentTable("RejestracjaPracyZdalnej")]
            public IRow RejestracjaPracyZdalnej;
            [Required]
            [ParentTable("Pracownik")]
            public IRow Pracownik;
            [ParentTable("DefPracaZdalna")]
            public IRow DefPracaZdalna;
            [Required]
            public Date Data;
            public bool PracaZdalna;
            [Required]
            [ParentTable("RejLokalPrZdalna")]
            public IRow RejLokalPrZdalna;
            /// <summary>
            /// MemberwiseClone makes a shallow copy, so the clone points at the same IRow objects
            /// as the original.
            /// </summary>
            public override Record Clone()
            {
                return (DzienPracyZdalnejRecord)this.MemberwiseClone();
            }
            /// <summary>
            /// Each Read_ call names no column, so the sequence itself decides which value lands in
            /// which field: Guid, Anulowany, RejestracjaPracyZdalnej, Pracownik, DefPracaZdalna,
            /// Data, PracaZdalna, RejLokalPrZdalna. Reordering these lines without changing the
            /// stored layout would place values in the wrong fields.
            /// </summary>
            public override void Load(RecordReader creator)
            {
                this.Guid = creator.Read_guid();
                this.Anulowany = creator.Read_boolean();
                // Parent rows are found in two ways: through a table-info object for
                // RejestracjaPracyZdalnej and RejLokalPrZdalna, and through a table name string
                // for Pracownicy and DefPracyZdalnej.
                this.RejestracjaPracyZdalnej = creator.Read_Row(RejPracyZdalnejTableInfo);
                this.Pracownik = creator.Read_Row("Pracownicy");
                this.DefPracaZdalna = creator.Read_Row("DefPracyZdalnej");
                this.Data = creator.Read_date();
                this.PracaZdalna = creator.Read_boolean();
                this.RejLokalPrZdalna = creator.Read_Row(RejLokalPrZdalneTableInfo);
            }
        }

        /// <summary>
        /// The fields are static, so a handler added here applies to every DzienPracyZdalnej row in
        /// every session for as long as the type is loaded.
        /// </summary>
        public static class DzienPracyZdalnejSchema
        {
            // Events
            internal static RowDelegate<DzienPracyZdalnejRow, bool> AnulowanyBeforeEdit;
            internal static RowDelegate<DzienPracyZdalnejRow> AnulowanyAfterEdit;
            internal static RowDelegate<DzienPracyZdalnejRow, Pracownik> PracownikBeforeEdit;
            internal static RowDelegate<DzienPracyZdalnejRow> PracownikAfterEdit;
            internal static RowDelegate<DzienPracyZdalnejRow, DefPracaZdalna> DefPracaZdalnaBeforeEdit;
            internal static RowDelegate<DzienPracyZdalnejRow> DefPracaZdalnaAfterEdit;
            internal static RowDelegate<DzienPracyZdalnejRow, Date> DataBeforeEdit;
            internal static RowDelegate<DzienPracyZdalnejRow> DataAfterEdit;
            internal static RowDelegate<DzienPracyZdalnejRow, bool> PracaZdalnaBeforeEdit;
            internal static RowDelegate<DzienPracyZdalnejRow> PracaZdalnaAfterEdit;
            internal static RowDelegate<DzienPracyZdalnejRow, RejLokalPrZdalna> RejLokalPrZdalnaBeforeEdit;
            internal static RowDelegate<DzienPracyZdalnejRow> RejLokalPrZdalnaAfterEdit;
            internal static RowDelegate<DzienPracyZdalnejRow> OnLoaded;
            internal static RowDelegate<DzienPracyZdalnejRow> OnAdded;
            internal static RowDelegate<DzienPracyZdalnejRow> OnEditing;
            internal static RowDelegate<DzienPracyZdalnejRow> OnDeleting;
            internal static RowDelegate<DzienPracyZdalnejRow> OnDeleted;
            internal static RowDelegate<DzienPracyZdalnejRow> OnRepacked;
            internal static RowAccessRightsDelegate<DzienPracyZdalnejRow> OnCalcObjectRight;
            internal static RowAccessRightsDelegate<DzienPracyZdalnejRow> OnCalcParentsObjectRight;
            internal static RowReadOnlyDelegate<DzienPracyZdalnejRow> OnCalcReadOnly;
            // Methods
            public static void AddAnulowanyBeforeEdit(RowDelegate<DzienPracyZdalnejRow, bool> value)
            {
                // Delegate.Combine appends value to the chain, so handlers run in the order they
                // were added. Combining with a null field simply yields value, and adding the same
                // handler twice makes it run twice.
                AnulowanyBeforeEdit = (RowDelegate<DzienPracyZdalnejRow, bool>)Delegate.Combine(AnulowanyBeforeEdit, value);
            }
            public static void AddAnulowanyAfterEdit(RowDelegate<DzienPracyZdalnejRow> value)
            {
                AnulowanyAfterEdit = (RowDelegate<DzienPracyZdalnejRow>)Delegate.Combine(AnulowanyAfterEdit, value);
            }
            public static void AddPracownikBeforeEdit(RowDelegate<DzienPracyZdalnejRow, Pracownik> value)
            {
                PracownikBeforeEdit = (RowDelegate<DzienPracyZdalnejRow, Pracownik>)Delegate.Combine(PracownikBeforeEdit, value);
            }
            public static void AddPracownikAfterEdit(RowDelegate<DzienPracyZdalnejRow> value)
            {
                PracownikAfterEdit = (RowDelegate<DzienPracyZdalnejRow>)Delegate.Combine(PracownikAfterEdit, value);
            }
            public static void AddDefPracaZdalnaBeforeEdit(RowDelegate<DzienPracyZdalnejRow, DefPracaZdalna> value)
            {
                DefPracaZdalnaBeforeEdit = (RowDelegate<DzienPracyZdalnejRow, DefPracaZdalna>)Delegate.Combine(DefPracaZdalnaBeforeEdit, value);
            }
            public static void AddDefPracaZdalnaAfterEdit(RowDelegate<DzienPracyZdalnejRow> value)
            {
                DefPracaZdalnaAfterEdit = (RowDelegate<DzienPracyZdalnejRow>)Delegate.Combine(DefPracaZdalnaAfterEdit, value);
            }
            public static void AddDataBeforeEdit(RowDelegate<DzienPracyZdalnejRow, Date> value)
            {
                DataBeforeEdit = (RowDelegate<DzienPracyZdalnejRow, Date>)Delegate.Combine(DataBeforeEdit, value);
            }
            public static void AddDataAfterEdit(RowDelegate<DzienPracyZdalnejRow> value)
            {
                DataAfterEdit = (RowDelegate<DzienPracyZdalnejRow>)Delegate.Combine(DataAfterEdit, value);
            }
            public static void AddPracaZdalnaBeforeEdit(RowDelegate<DzienPracyZdalnejRow, bool> value)
            {
                PracaZdalnaBeforeEdit = (RowDelegate<DzienPracyZdalnejRow, bool>)Delegate.Combine(PracaZdalnaBeforeEdit, value);
            }
            public static void AddPracaZdalnaAfterEdit(RowDelegate<DzienPracyZdalnejRow> value)
            {
                PracaZdalnaAfterEdit = (RowDelegate<DzienPracyZdalnejRow>)Delegate.Combine(PracaZdalnaAfterEdit, value);
            }
            public static void AddRejLokalPrZdalnaBeforeEdit(RowDelegate<DzienPracyZdalnejRow, RejLokalPrZdalna> value)
            {
                RejLokalPrZdalnaBeforeEdit = (RowDelegate<DzienPracyZdalnejRow, RejLokalPrZdalna>)Delegate.Combine(RejLokalPrZdalnaBeforeEdit, value);
            }
            public static void AddRejLokalPrZdalnaAfterEdit(RowDelegate<DzienPracyZdalnejRow> value)
            {
                RejLokalPrZdalnaAfterEdit = (RowDelegate<DzienPracyZdalnejRow>)Delegate.Combine(RejLokalPrZdalnaAfterEdit, value);
            }
            /// <summary>
            /// The lifecycle chains take only the row, so their handlers can act on it but cannot
            /// change the outcome of the base call that already ran.
            /// </summary>
            public static void AddOnLoaded(RowDelegate<DzienPracyZdalnejRow> value)
            {
                OnLoaded = (RowDelegate<DzienPracyZdalnejRow>)Delegate.Combine(OnLoaded, value);
            }
            public static void AddOnAdded(RowDelegate<DzienPracyZdalnejRow> value)
            {
                OnAdded = (RowDelegate<DzienPracyZdalnejRow>)Delegate.Combine(OnAdded, value);
            }
            public static void AddOnEditing(RowDelegate<DzienPracyZdalnejRow> value)
            {
                OnEditing = (RowDelegate<DzienPracyZdalnejRow>)Delegate.Combine(OnEditing, value);
            }
            public static void AddOnDeleting(RowDelegate<DzienPracyZdalnejRow> value)
            {
                OnDeleting = (RowDelegate<DzienPracyZdalnejRow>)Delegate.Combine(OnDeleting, value);
            }
            public static void AddOnDeleted(RowDelegate<DzienPracyZdalnejRow> value)
            {
                OnDeleted = (RowDelegate<DzienPracyZdalnejRow>)Delegate.Combine(OnDeleted, value);
            }
            public static void AddOnRepacked(RowDelegate<DzienPracyZdalnejRow> value)
            {
                OnRepacked = (RowDelegate<DzienPracyZdalnejRow>)Delegate.Combine(OnRepacked, value);
            }

            /// <summary>
            /// These chains pass their result by ref, so each later handler sees the earlier
            /// decision and can override it.
            /// </summary>
            public static void AddOnCalcObjectRight(RowAccessRightsDelegate<DzienPracyZdalnejRow> value)
            {
                OnCalcObjectRight = (RowAccessRightsDelegate<DzienPracyZdalnejRow>)Delegate.Combine(OnCalcObjectRight, value);
            }
            public static void AddOnCalcParentsObjectRight(RowAccessRightsDelegate<DzienPracyZdalnejRow> value)
            {
                OnCalcParentsObjectRight = (RowAccessRightsDelegate<DzienPracyZdalnejRow>)Delegate.Combine(OnCalcParentsObjectRight, value);
            }
            public static void AddOnCalcReadOnly(RowReadOnlyDelegate<DzienPracyZdalnejRow> value)
            {
                OnCalcReadOnly = (RowReadOnlyDelegate<DzienPracyZdalnejRow>)Delegate.Combine(OnCalcReadOnly, value);
            }
        }

        public abstract partial class RejLokalPrZdalnaTable : Table
        {
            // Methods
            protected RejLokalPrZdalnaTable()
            {
            }
            /// <summary>
            /// Each relation is looked up in the current Session's Keys by its key info, so it is
            /// specific to that session and its rows.
            /// </summary>
            public RejestracjaPracyZdalnejRelation WgRejestracjaPracyZdalnej
            {
                get
                {
                    return (RejestracjaPracyZdalnejRelation)base.Session.Keys[keyInfoRejLokalPrZdalnaRejestracjaPracyZdalnej];
                }
            }

            public PracownikRelation WgPracownik
            {
                get
                {
                    return (PracownikRelation)base.Session.Keys[keyInfoRejLokalPrZdalnaPracownik];
                }
            }

            public LokalPrZdalnaRelation WgLokalPrZdalna
            {
                get
                {
                    return (LokalPrZdalnaRelation)base.Session.Keys[keyInfoRejLokalPrZdalnaLokalPrZdalna];
                }
            }
            public TimeTrackingPracaZdalnaModule Module
            {
                get
                {
                    return (TimeTrackingPracaZdalnaModule)base.Module;
                }
            }
            /// <summary>
            /// Returns a typed query over this table's rows by delegating to the generic AsQuery.
            /// </summary>
            public System.Linq.IQueryable<RejLokalPrZdalna> AsQuery()
            {
                return this.AsQuery<RejLokalPrZdalna>();
            }
            /// <summary>
            /// Typed wrapper over the base indexer. The cast throws if the base returns a row of
            /// another type.
            /// </summary>
            public new RejLokalPrZdalna this[int id]
            {
                get
                {
                    return (RejLokalPrZdalna)base[id];
                }
            }
            /// <summary>
            /// Casting the returned array requires the base to produce an actual RejLokalPrZdalna[]
            /// instance. A Row[] holding the right rows would still fail this cast.
            /// </summary>
            public new RejLokalPrZdalna[] this[int[] ids]
            {
                get
                {
                    return (RejLokalPrZdalna[])base[ids];
                }
            }

            /// <summary>
            /// The factory the table uses to build each row object, so every row it creates is a
            /// RejLokalPrZdalna.
            /// </summary>
            protected override Row CreateRow(RowCreator creator)
            {
                return new RejLokalPrZdalna(creator);
            }
            /// <summary>
            /// Writes each column name with divider in front. With divider ",", the output begins
            /// ",RejestracjaPracyZdalnej,Pracownik,Domyslny", then AdresRecord.PrepareNames is
            /// called with ",Adres", and ",Zablokowany,LokalPrZdalna" follow.
            /// </summary>
            [Soneta.Langs.TranslateIgnore]
            protected sealed override void PrepareNames(System.Text.StringBuilder names, string divider)
            {
                names.Append(divider);
                names.Append("RejestracjaPracyZdalnej");
                names.Append(divider);
                names.Append("Pracownik");
                names.Append(divider);
                names.Append("Domyslny");
                Soneta.Core.CoreModule.AdresRecord.PrepareNames(names, divider + "Adres");
                names.Append(divider);
                names.Append("Zablokowany");
                names.Append(divider);
                names.Append("LokalPrZdalna");
            }

            public partial class RejestracjaPracyZdalnejRelation : Soneta.Business.Key<RejLokalPrZdalna>
            {
                // Methods
                internal RejestracjaPracyZdalnejRelation(Table table)
                    : base(table)
                {
                }
                /// <summary>
                /// The key value is read from the supplied record rather than through the row, so
                /// it is computed for whatever record version the caller passes. row.ID follows as
                /// a second component, which keeps entries apart when several rows share one
                /// RejestracjaPracyZdalnej.
                /// </summary>
                protected override object[] GetData(Row row, Record rec)
                {
                    return new object[] { ((RejLokalPrZdalnaRecord)rec).RejestracjaPracyZdalnej, row.ID };
                }
            }
        }
    }
}
