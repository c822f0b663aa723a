/*
 * Defines the data layer for remote-work location entries: a table whose rows belong to a
 * RejestracjaPracyZdalnej parent, and the base table and row for per-employee LokalPrZdalna
 * entries. Each row keeps a private record, and its getters fetch that record on demand. Each
 * setter follows the same order: it runs a before-edit hook that may replace the value by ref,
 * opens the record for edit, stores the value, resyncs the matching key if the row is attached,
 * and then runs an after-edit hook. Keys build sort tuples from record fields and end each tuple
 * with the row ID, and their indexers return sub-tables filtered on the leading values. Static
 * schema delegates let other code hook into edits, lifecycle events, rights and read-only checks.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Linq;
//Dodatkowe
using System.Linq.Expressions;
using Soneta.Business;
using Soneta.Types;
using Soneta.Business.App;
using Soneta.Business.Db;
using Soneta.Tools;
using Soneta.Kadry;
using Soneta.Business.UI;
using Soneta.Core;

namespace dorbenor.timetracking.pracazdalna.Model
{
    public partial class TimeTrackingPracaZdalnaModule : Module
    {
      public abstract partial class RejLokalPrZdalnaTable : Table
      {
        public partial class RejestracjaPracyZdalnejRelation : Key<RejLokalPrZdalna> {
          /// <summary>
          /// Returns a sub-table of this key limited to the rows whose registration matches the
          /// argument.
          /// </summary>
          public Soneta.Business.SubTable<RejLokalPrZdalna> this[RejestracjaPracyZdalnej rejestracjapracyzdalnej] { get { return new Soneta.Business.SubTable<RejLokalPrZdalna>(this, rejestracjapracyzdalnej); } }
        }
        public class PracownikRelation : Key<RejLokalPrZdalna> {
          internal PracownikRelation(Table table) : base(table) { }
          /// <summary>
          /// The key tuple is (Pracownik, row ID). The trailing ID gives rows that share an
          /// employee their own tuples and orders them by ID.
          /// </summary>
          protected override object[] GetData(Row row, Record rec) {
            return new object[]{((RejLokalPrZdalnaRecord)rec).Pracownik, row.ID };
          }
          /// <summary>
          /// Filters only on the first tuple element, so the result holds every row of that
          /// employee, in ID order.
          /// </summary>
          public Soneta.Business.SubTable<RejLokalPrZdalna> this[Soneta.Kadry.Pracownik pracownik] { get { return new Soneta.Business.SubTable<RejLokalPrZdalna>(this, pracownik); } }
        }
        public class LokalPrZdalnaRelation : Key<RejLokalPrZdalna> {
          internal LokalPrZdalnaRelation(Table table) : base(table) { }
          /// <summary>
          /// Same layout as the employee key, (LokalPrZdalna, row ID). A null LokalPrZdalna is
          /// stored as is, because the setter does not reject it.
          /// </summary>
          protected override object[] GetData(Row row, Record rec) {
            return new object[]{((RejLokalPrZdalnaRecord)rec).LokalPrZdalna, row.ID };
          }
          public Soneta.Business.SubTable<RejLokalPrZdalna> this[LokalPrZdalna lokalprzdalna] { get { return new Soneta.Business.SubTable<RejLokalPrZdalna>(this, lokalprzdalna); } }
        }
      }

      [Caption("Lokalizacje pracy zdalnej we wniosku")]
      public abstract class RejLokalPrZdalnaRow : Row, IRowInvoker
      {
        /// <summary>
        /// Stays null until AssignRecord or GetRecord fills it. That is why every getter checks it
        /// first.
        /// </summary>
        private RejLokalPrZdalnaRecord record;
        /// <summary>
        /// Repoints the Adres sub-object at the record's nested address record on every assignment.
        /// A null record passes null through.
        /// </summary>
        protected override void AssignRecord(Record rec) { record = (RejLokalPrZdalnaRecord)rec; Adres.AssignRecord(record?.Adres); }

        /// <summary>
        /// Binds Adres to this row under the name "Adres". Both constructors call it before any
        /// record access.
        /// </summary>
        private void initializer() {
          Adres.AssignParent(this, "Adres");
        }

        /// <summary>
        /// Used when the table materializes an existing row. The record arrives later through
        /// AssignRecord.
        /// </summary>
        protected RejLokalPrZdalnaRow(RowCreator creator) : base(false) {
          initializer();
        }
        /// <summary>
        /// Builds a new row under a parent. The access check on the parent runs first. GetRecord
        /// must come before the assignment below, because the record field is null until then.
        /// </summary>
        protected RejLokalPrZdalnaRow(RejestracjaPracyZdalnej rejestracjapracyzdalnej) : base(true) {
          CheckAccessDenied(rejestracjapracyzdalnej);
          initializer();
          this.GetRecord();
          record.RejestracjaPracyZdalnej = rejestracjapracyzdalnej;
        }
        /// <summary>
        /// Marks the registration as this row's primary row.
        /// </summary>
        protected override Row PrimaryRow { get { return this.RejestracjaPracyZdalnej; } }

        [Caption("Rejestracja pracy zdalnej")]
        public RejestracjaPracyZdalnej RejestracjaPracyZdalnej { 
          // No setter exists, so the parent is set only by the constructor. The stored IRow is
          // resolved to a typed row through GetRowReference.
          get { if (record == null) GetRecord(); return (RejestracjaPracyZdalnej)GetRowReference(ref record.RejestracjaPracyZdalnej); } 
        }
        [Caption("Pracownika"), Required]
        public Soneta.Kadry.Pracownik Pracownik {
          get { if (record == null) GetRecord(); return (Soneta.Kadry.Pracownik)GetRowReference(ref record.Pracownik); }
          set { 
            // The hook gets the value by ref. A handler can therefore swap a null for a real
            // employee before the null check below.
            RejLokalPrZdalnaSchema.PracownikBeforeEdit?.Invoke(this, ref value);
            GetEdit(record == null, false);
            // The check runs after GetEdit, so a null assignment throws only after the row has
            // been opened for edit.
            if (value == null) throw new RequiredException(this, "Pracownik");
            record.Pracownik = value;
            // Detached rows are not in the key index, so only attached rows re-sort the employee
            // key.
            if (State != RowState.Detached) ResyncSet(keyInfoRejLokalPrZdalnaPracownik); 
            RejLokalPrZdalnaSchema.PracownikAfterEdit?.Invoke(this);
          }
        }
        [Caption("Domyślny")]
        public bool Domyslny {
          get { if (record == null) GetRecord(); return record.Domyslny; }
          set { 
            // Same hook and edit order as the other setters. No key is resynced here.
            RejLokalPrZdalnaSchema.DomyslnyBeforeEdit?.Invoke(this, ref value);
            GetEdit(record == null, false);
            record.Domyslny = value; 
            RejLokalPrZdalnaSchema.DomyslnyAfterEdit?.Invoke(this);
          }
        }
        /// <summary>
        /// Created once per row and never replaced. Only the record it points to changes, through
        /// AssignRecord.
        /// </summary>
        public Soneta.Core.Adres Adres { get; } = new Soneta.Core.Adres();

        [Caption("Zablokowany")]
        public bool Zablokowany {
          get { if (record == null) GetRecord(); return record.Zablokowany; }
          set { 
            RejLokalPrZdalnaSchema.ZablokowanyBeforeEdit?.Invoke(this, ref value);
            GetEdit(record == null, false);
            record.Zablokowany = value; 
            RejLokalPrZdalnaSchema.ZablokowanyAfterEdit?.Invoke(this);
          }
        }
        [Caption("Lokalizacje pracy zdalnej na pracowniku")]
        public LokalPrZdalna LokalPrZdalna {
          get { if (record == null) GetRecord(); return (LokalPrZdalna)GetRowReference(ref record.LokalPrZdalna); }
          set { 
            RejLokalPrZdalnaSchema.LokalPrZdalnaBeforeEdit?.Invoke(this, ref value);
            // Unlike Pracownik, a null location is stored without an exception. The resync below
            // keeps the LokalPrZdalna key in step.
            GetEdit(record == null, false);
            record.LokalPrZdalna = value;
            if (State != RowState.Detached) ResyncSet(keyInfoRejLokalPrZdalnaLokalPrZdalna); 
            RejLokalPrZdalnaSchema.LokalPrZdalnaAfterEdit?.Invoke(this);
          }
        }
        [Browsable(false)]
        public RejLokalPrZdalne Table { get { return (RejLokalPrZdalne)base.Table; } }
        [Browsable(false)]
        public TimeTrackingPracaZdalnaModule Module { get { return this.Table.Module; } }
        protected override TableInfo TableInfo { get { return RejLokalPrZdalneTableInfo; } }
        /// <summary>
        /// Computes the base rights, then lets each registered handler adjust them by ref, in
        /// registration order. The sealed override keeps subclasses from bypassing the hooks.
        /// </summary>
        public sealed override AccessRights GetObjectRight() { AccessRights rights  = CalcObjectRight(); RejLokalPrZdalnaSchema.OnCalcObjectRight?.Invoke(this, ref rights); return rights; }
        protected sealed override AccessRights GetParentsObjectRight() { AccessRights rights  = CalcParentsObjectRight(); RejLokalPrZdalnaSchema.OnCalcParentsObjectRight?.Invoke(this, ref rights); return rights; }
        /// <summary>
        /// Starts from false, so a row becomes read-only only if some handler sets the flag.
        /// </summary>
        protected override bool CalcReadOnly() { bool isReadOnly = false; RejLokalPrZdalnaSchema.OnCalcReadOnly?.Invoke(this, ref isReadOnly); return isReadOnly; }
        /// <summary>
        /// Inherits the parent registration's rights. With no parent it falls back to Granted.
        /// </summary>
        protected override AccessRights CalcParentsObjectRight() { return RejestracjaPracyZdalnej?.GetObjectRight() ?? AccessRights.Granted; }

        protected override void OnAdded() {
          base.OnAdded();
          // Registers a session verifier for the required employee. Because it is added only here,
          // only newly added rows get this check.
          this.Session.Verifiers.Add(new PracownikRequiredVerifier(this));
          RejLokalPrZdalnaSchema.OnAdded?.Invoke(this);
        }
        protected override void OnLoaded() { base.OnLoaded(); RejLokalPrZdalnaSchema.OnLoaded?.Invoke(this); }
        protected override void OnEditing() { base.OnEditing(); RejLokalPrZdalnaSchema.OnEditing?.Invoke(this); }
        protected override void OnDeleting() { base.OnDeleting(); RejLokalPrZdalnaSchema.OnDeleting?.Invoke(this); }
        protected override void OnDeleted() { base.OnDeleted(); RejLokalPrZdalnaSchema.OnDeleted?.Invoke(this); }
        protected override void OnRepacked() { base.OnRepacked(); RejLokalPrZdalnaSchema.OnRepacked?.Invoke(this); }

        /// <summary>
        /// Passes the Adres sub-object to the callback, so row-wide operations also reach the
        /// nested address.
        /// </summary>
        void IRowInvoker.Invoke(Action<RowBase> invoker) { invoker(this.Adres); }

        /// <summary>
        /// Locks the parent registration, not this row, as the guided root.
        /// </summary>
        protected override void LockGuidedRoot() { base.LockGuidedRoot(this.RejestracjaPracyZdalnej); }

        /// <summary>
        /// Delegates to the parent. It returns null when there is no registration.
        /// </summary>
        public override GuidedRow GetGuidedRoot() {
          return this.RejestracjaPracyZdalnej?.GetGuidedRoot();
        }
        private class PracownikRequiredVerifier : RequiredVerifier
        {
          internal PracownikRequiredVerifier(IRow row) : base(row, "Pracownik") { }
          /// <summary>
          /// Valid only when the row resolves a non-null employee.
          /// </summary>
          protected override bool IsValid() { return ((RejLokalPrZdalnaRow)this.Row).Pracownik != null; }
        }

      }
      /// <summary>
      /// Holds the raw stored values. References to other rows are kept as IRow and resolved by the
      /// row class.
      /// </summary>
      public sealed class RejLokalPrZdalnaRecord : Record {
        [ParentTable("RejestracjaPracyZdalnej")]
        public IRow RejestracjaPracyZdalnej;
        [Required, ParentTable("Pracownik")]
        public IRow Pracownik;
        public bool Domyslny;
        public Soneta.Core.CoreModule.AdresRecord Adres = new Soneta.Core.CoreModule.AdresRecord();
        public bool Zablokowany;
        [ParentTable("LokalPrZdalna")]
        public IRow LokalPrZdalna;
        public override Record Clone() {
          // MemberwiseClone is shallow. The nested address record is cloned separately so the copy
          // and the original do not share it.
          RejLokalPrZdalnaRecord result = (RejLokalPrZdalnaRecord)this.MemberwiseClone();
          result.Adres = (Soneta.Core.CoreModule.AdresRecord)Adres.Clone();
          return result;
        }
        /// <summary>
        /// Reads fields in a fixed sequence: registration, employee, Domyslny, the nested address,
        /// Zablokowany, then the location. Reordering these calls would read values into the wrong
        /// fields.
        /// </summary>
        public override void Load(RecordReader creator) {
          this.RejestracjaPracyZdalnej = creator.Read_Row(TimeTrackingPracaZdalnaModule.RejPracyZdalnejTableInfo);
          this.Pracownik = creator.Read_Row("Pracownicy");
          this.Domyslny = creator.Read_boolean();
          this.Adres.Load(creator);
          this.Zablokowany = creator.Read_boolean();
          this.LokalPrZdalna = creator.Read_Row(TimeTrackingPracaZdalnaModule.LokalePrZdalnaTableInfo);
        }
      }

      /// <summary>
      /// Every delegate here is static, so a handler added once applies to every
      /// RejLokalPrZdalnaRow in the process. The rows call them with ?.Invoke, so an empty list is
      /// skipped.
      /// </summary>
      public static class RejLokalPrZdalnaSchema {
        internal static Soneta.Business.RowDelegate<RejLokalPrZdalnaRow, Soneta.Kadry.Pracownik> PracownikBeforeEdit;
        /// <summary>
        /// Delegate.Combine appends the handler. Handlers run in the order they were added, and
        /// adding the same one twice runs it twice.
        /// </summary>
        public static void AddPracownikBeforeEdit(Soneta.Business.RowDelegate<RejLokalPrZdalnaRow, Soneta.Kadry.Pracownik> value) { PracownikBeforeEdit = (Soneta.Business.RowDelegate<RejLokalPrZdalnaRow, Soneta.Kadry.Pracownik>)System.Delegate.Combine(PracownikBeforeEdit, value); }
        internal static Soneta.Business.RowDelegate<RejLokalPrZdalnaRow> PracownikAfterEdit;
        public static void AddPracownikAfterEdit(Soneta.Business.RowDelegate<RejLokalPrZdalnaRow> value) { PracownikAfterEdit = (Soneta.Business.RowDelegate<RejLokalPrZdalnaRow>)System.Delegate.Combine(PracownikAfterEdit, value); }
        internal static Soneta.Business.RowDelegate<RejLokalPrZdalnaRow, bool> DomyslnyBeforeEdit;
        public static void AddDomyslnyBeforeEdit(Soneta.Business.RowDelegate<RejLokalPrZdalnaRow, bool> value) { DomyslnyBeforeEdit = (Soneta.Business.RowDelegate<RejLokalPrZdalnaRow, bool>)System.Delegate.Combine(DomyslnyBeforeEdit, value); }
        internal static Soneta.Business.RowDelegate<RejLokalPrZdalnaRow> DomyslnyAfterEdit;
        public static void AddDomyslnyAfterEdit(Soneta.Business.RowDelegate<RejLokalPrZdalnaRow> value) { DomyslnyAfterEdit = (Soneta.Business.RowDelegate<RejLokalPrZdalnaRow>)System.Delegate.Combine(DomyslnyAfterEdit, value); }
        internal static Soneta.Business.RowDelegate<RejLokalPrZdalnaRow, bool> ZablokowanyBeforeEdit;
        public static void AddZablokowanyBeforeEdit(Soneta.Business.RowDelegate<RejLokalPrZdalnaRow, bool> value) { ZablokowanyBeforeEdit = (Soneta.Business.RowDelegate<RejLokalPrZdalnaRow, bool>)System.Delegate.Combine(ZablokowanyBeforeEdit, value); }
        internal static Soneta.Business.RowDelegate<RejLokalPrZdalnaRow> ZablokowanyAfterEdit;
        public static void AddZablokowanyAfterEdit(Soneta.Business.RowDelegate<RejLokalPrZdalnaRow> value) { ZablokowanyAfterEdit = (Soneta.Business.RowDelegate<RejLokalPrZdalnaRow>)System.Delegate.Combine(ZablokowanyAfterEdit, value); }
        internal static Soneta.Business.RowDelegate<RejLokalPrZdalnaRow, LokalPrZdalna> LokalPrZdalnaBeforeEdit;
        public static void AddLokalPrZdalnaBeforeEdit(Soneta.Business.RowDelegate<RejLokalPrZdalnaRow, LokalPrZdalna> value) { LokalPrZdalnaBeforeEdit = (Soneta.Business.RowDelegate<RejLokalPrZdalnaRow, LokalPrZdalna>)System.Delegate.Combine(LokalPrZdalnaBeforeEdit, value); }
        internal static Soneta.Business.RowDelegate<RejLokalPrZdalnaRow> LokalPrZdalnaAfterEdit;
        public static void AddLokalPrZdalnaAfterEdit(Soneta.Business.RowDelegate<RejLokalPrZdalnaRow> value) { LokalPrZdalnaAfterEdit = (Soneta.Business.RowDelegate<RejLokalPrZdalnaRow>)System.Delegate.Combine(LokalPrZdalnaAfterEdit, value); }
        internal static Soneta.Business.RowDelegate<RejLokalPrZdalnaRow> OnLoaded;
        public static void AddOnLoaded(Soneta.Business.RowDelegate<RejLokalPrZdalnaRow> value) { OnLoaded = (Soneta.Business.RowDelegate<RejLokalPrZdalnaRow>)System.Delegate.Combine(OnLoaded, value); }
        internal static Soneta.Business.RowDelegate<RejLokalPrZdalnaRow> OnAdded;
        public static void AddOnAdded(Soneta.Business.RowDelegate<RejLokalPrZdalnaRow> value) { OnAdded = (Soneta.Business.RowDelegate<RejLokalPrZdalnaRow>)System.Delegate.Combine(OnAdded, value); }
        internal static Soneta.Business.RowDelegate<RejLokalPrZdalnaRow> OnEditing;
        public static void AddOnEditing(Soneta.Business.RowDelegate<RejLokalPrZdalnaRow> value) { OnEditing = (Soneta.Business.RowDelegate<RejLokalPrZdalnaRow>)System.Delegate.Combine(OnEditing, value); }
        internal static Soneta.Business.RowDelegate<RejLokalPrZdalnaRow> OnDeleting;
        public static void AddOnDeleting(Soneta.Business.RowDelegate<RejLokalPrZdalnaRow> value) { OnDeleting = (Soneta.Business.RowDelegate<RejLokalPrZdalnaRow>)System.Delegate.Combine(OnDeleting, value); }
        internal static Soneta.Business.RowDelegate<RejLokalPrZdalnaRow> OnDeleted;
        public static void AddOnDeleted(Soneta.Business.RowDelegate<RejLokalPrZdalnaRow> value) { OnDeleted = (Soneta.Business.RowDelegate<RejLokalPrZdalnaRow>)System.Delegate.Combine(OnDeleted, value); }
        internal static Soneta.Business.RowDelegate<RejLokalPrZdalnaRow> OnRepacked;
        public static void AddOnRepacked(Soneta.Business.RowDelegate<RejLokalPrZdalnaRow> value) { OnRepacked = (Soneta.Business.RowDelegate<RejLokalPrZdalnaRow>)System.Delegate.Combine(OnRepacked, value); }
        /// <summary>
        /// These handlers receive the rights by ref after the base calculation and can tighten or
        /// loosen them.
        /// </summary>
        internal static Soneta.Business.RowAccessRightsDelegate<RejLokalPrZdalnaRow> OnCalcObjectRight;
        public static void AddOnCalcObjectRight(Soneta.Business.RowAccessRightsDelegate<RejLokalPrZdalnaRow> value) { OnCalcObjectRight = (Soneta.Business.RowAccessRightsDelegate<RejLokalPrZdalnaRow>)System.Delegate.Combine(OnCalcObjectRight, value); }
        internal static Soneta.Business.RowAccessRightsDelegate<RejLokalPrZdalnaRow> OnCalcParentsObjectRight;
        public static void AddOnCalcParentsObjectRight(Soneta.Business.RowAccessRightsDelegate<RejLokalPrZdalnaRow> value) { OnCalcParentsObjectRight = (Soneta.Business.RowAccessRightsDelegate<RejLokalPrZdalnaRow>)System.Delegate.Combine(OnCalcParentsObjectRight, value); }
        /// <summary>
        /// Handlers receive the read-only flag by ref, starting from false.
        /// </summary>
        internal static Soneta.Business.RowReadOnlyDelegate<RejLokalPrZdalnaRow> OnCalcReadOnly;
        public static void AddOnCalcReadOnly(Soneta.Business.RowReadOnlyDelegate<RejLokalPrZdalnaRow> value) { OnCalcReadOnly = (Soneta.Business.RowReadOnlyDelegate<RejLokalPrZdalnaRow>)System.Delegate.Combine(OnCalcReadOnly, value); }
      }
      public abstract class LokalPrZdalnaTable : Table
      {
        protected LokalPrZdalnaTable() : base() { 
        }
        /// <summary>
        /// Each key accessor fetches the key instance from the session's key cache, so repeated
        /// calls within one session use the session's key.
        /// </summary>
        public PracownikRelation WgPracownik { get { return (PracownikRelation)Session.Keys[keyInfoLokalPrZdalnaPracownik]; } }
        public WgPracownikDomyslnyKey WgPracownikDomyslny { get { return (WgPracownikDomyslnyKey)Session.Keys[keyInfoLokalPrZdalnaWgPracownikDomyslny]; } }
        public WgPracownikZablokowanyKey WgPracownikZablokowany { get { return (WgPracownikZablokowanyKey)Session.Keys[keyInfoLokalPrZdalnaWgPracownikZablokowany]; } }

        public TimeTrackingPracaZdalnaModule Module { get { return (TimeTrackingPracaZdalnaModule)base.Module; } }
        /// <summary>
        /// Exposes the table as a LINQ query typed to LokalPrZdalna.
        /// </summary>
        public IQueryable<LokalPrZdalna> AsQuery() { return base.AsQuery<LokalPrZdalna>(); }
        /// <summary>
        /// Hides the base indexer only to cast the result to LokalPrZdalna. The array form casts
        /// the whole array.
        /// </summary>
        public new LokalPrZdalna this[int id] { get { return (LokalPrZdalna)base[id]; } }
        public new LokalPrZdalna[] this[int[] ids] { get { return (LokalPrZdalna[])base[ids]; } }
        /// <summary>
        /// Used when loading existing rows. It goes through the constructor that leaves the record
        /// to be assigned later.
        /// </summary>
        protected override Row CreateRow(RowCreator creator) { return new LokalPrZdalna(creator); }

        [Soneta.Langs.TranslateIgnore]
        protected sealed override void PrepareNames(System.Text.StringBuilder names, string divider) {
          names.Append(divider);
          names.Append("Pracownik");
          names.Append(divider);
          names.Append("Domyslny");
          Soneta.Core.CoreModule.AdresRecord.PrepareNames(names, divider + "Adres");
          names.Append(divider);
          names.Append("Zablokowany");
        }
        public class PracownikRelation : Key<LokalPrZdalna> {
          internal PracownikRelation(Table table) : base(table) { }
          protected override object[] GetData(Row row, Record rec) {
            // The tuple is (Pracownik, row ID), the same shape as the employee key on the other
            // table.
            return new object[]{((LokalPrZdalnaRecord)rec).Pracownik, row.ID };
          }
          public Soneta.Business.SubTable<LokalPrZdalna> this[Soneta.Kadry.Pracownik pracownik] { get { return new Soneta.Business.SubTable<LokalPrZdalna>(this, pracownik); } }
        }
        public class WgPracownikDomyslnyKey : Key<LokalPrZdalna> {
          internal WgPracownikDomyslnyKey(Table table) : base(table) { }
          protected override object[] GetData(Row row, Record rec) {
            // The tuple is (Pracownik, Domyslny, row ID). Within one employee, entries group by
            // the flag, false before true, then by ID.
            return new object[]{((LokalPrZdalnaRecord)rec).Pracownik, ((LokalPrZdalnaRecord)rec).Domyslny, row.ID };
          }
          public Soneta.Business.SubTable<LokalPrZdalna> this[Soneta.Kadry.Pracownik pracownik] { get { return new Soneta.Business.SubTable<LokalPrZdalna>(this, pracownik); } }
          /// <summary>
          /// Filters on both leading values. For example, this[p, true] returns only p's entries
          /// flagged Domyslny.
          /// </summary>
          public Soneta.Business.SubTable<LokalPrZdalna> this[Soneta.Kadry.Pracownik pracownik, bool domyslny] { get { return new Soneta.Business.SubTable<LokalPrZdalna>(this, pracownik, domyslny); } }
        }
        public class WgPracownikZablokowanyKey : Key<LokalPrZdalna> {
          internal WgPracownikZablokowanyKey(Table table) : base(table) { }
          protected override object[] GetData(Row row, Record rec) {
            // Same shape as the Domyslny key, with Zablokowany as the second element.
            return new object[]{((LokalPrZdalnaRecord)rec).Pracownik, ((LokalPrZdalnaRecord)rec).Zablokowany, row.ID };
          }
          public Soneta.Business.SubTable<LokalPrZdalna> this[Soneta.Kadry.Pracownik pracownik] { get { return new Soneta.Business.SubTable<LokalPrZdalna>(this, pracownik); } }
          /// <summary>
          /// this[p, false] returns the employee's entries whose Zablokowany flag is false.
          /// </summary>
          public Soneta.Business.SubTable<LokalPrZdalna> this[Soneta.Kadry.Pracownik pracownik, bool zablokowany] { get { return new Soneta.Business.SubTable<LokalPrZdalna>(this, pracownik, zablokowany); } }
        }

      }
      [Caption("Lokalizacje pracy zdalnej na pracowniku")]
      public abstract partial class LokalPrZdalnaRow : Row, IRowInvoker
      {
        /// <summary>
        /// Same as the other row: stores the record and repoints the nested address at the record's
        /// address part.
        /// </summary>
        protected override void AssignRecord(Record rec) { _record = (LokalPrZdalnaRecord)rec; Adres.AssignRecord(_record?.Adres); }

        private void initializer() {
          Adres.AssignParent(this, "Adres");
        }

        public Soneta.Core.Adres Adres { get; } = new Soneta.Core.Adres();
        protected LokalPrZdalnaRow(RowCreator creator) : base(false) {
          initializer();
        }
        /// <summary>
        /// Rejects a null employee before any setup, so no record is created for an invalid call.
        /// </summary>
        protected LokalPrZdalnaRow([Required]Soneta.Kadry.Pracownik pracownik) : base(true) {
          if (pracownik == null) throw new RequiredException(this, "Pracownik");
          initializer();
          this.GetRecord();
          // Writes the employee straight into the record. Unlike the setters on the other row, no
          // edit hooks run here.
          _record.Pracownik = pracownik;
        }

      }
    }
}
