/*
 * Stores and validates a lookup entity that has a single required name. The table class creates
 * typed rows and serves a per-session index keyed by the trimmed name and then the row ID. The row
 * class reads and writes the name through a backing record that is loaded on demand. Its name
 * setter trims and checks the value, stores it, and keeps the index in step. Each lifecycle,
 * rights and read-only override runs the base logic first and then any handlers registered in the
 * static schema class. Those handlers are static, so they are shared by every row of this type in
 * the process.
 */
using System;
using System.Linq;
using System.Text;
using Soneta.Types;
using Soneta.Business;
using Soneta.Business.Db;
using Soneta.Kadry;
using Soneta.Business.UI;
using Soneta.Langs;
using Soneta.Core;
using Soneta.Tools;
using dorbenor.timetracking.Core;
using dorbenor.kalendext;
using Soneta.Workflow;




namespace dorbenor.timetracking.pracazdalna.Model
{
  using global::dorbenor.timetracking.pracazdalna;

  public partial class TimeTrackingPracaZdalnaModule : Module
  {
    
    public abstract class TypWorkFromHomeTable : Soneta.Business.Table
    {
      protected TypWorkFromHomeTable()
      {
      }
      /// <summary>
      /// The key comes from the session's key collection, so each session has its own key instance
      /// and indexed state; the cast assumes keyInfoTypWorkFromHomeWgNazwa is registered with a
      /// WgNazwaKey.
      /// </summary>
      public WgNazwaKey WgNazwa { get { return ((WgNazwaKey)(base.Session.Keys[keyInfoTypWorkFromHomeWgNazwa])); } }
      
      
      
      public TimeTrackingPracaZdalnaModule Module { get { return ((TimeTrackingPracaZdalnaModule)(base.Module)); } }
      /// <summary>
      /// These members hide the untyped base members and cast each base result to TypWorkFromHome,
      /// so callers avoid casting themselves.
      /// </summary>
      public new IQueryable<TypWorkFromHome> AsQuery() { return base.AsQuery<TypWorkFromHome>(); }
      public new TypWorkFromHome this[int id] { get { return ((TypWorkFromHome)(base[id])); } }
      public new TypWorkFromHome[] this[int[] ids] { get { return ((TypWorkFromHome[])(base[ids])); } }
      /// <summary>
      /// The creator argument is ignored, and every row this table materialises is a
      /// TypWorkFromHome.
      /// </summary>
      protected override Soneta.Business.Row CreateRow(Soneta.Business.RowCreator creator) { return new TypWorkFromHome(); }
      
      [global::Soneta.Langs.TranslateIgnoreAttribute()]
      protected sealed override void PrepareNames(StringBuilder names, string divider)
      {
        names.Append(divider);
        names.Append("Nazwa");
      }
      public class WgNazwaKey : Soneta.Business.Key<TypWorkFromHome>
      {
        internal WgNazwaKey(Soneta.Business.Table table) : base(table) { }
        /// <summary>
        /// Key entries are the name with trailing spaces removed, followed by the row ID. "Biuro  "
        /// and "Biuro" therefore share the first component, and the ID keeps two rows with equal
        /// names distinct.
        /// </summary>
        protected override object[] GetData(Soneta.Business.Row row, Soneta.Business.Record rec)
        {
          return new object[]
          {
            ((TypWorkFromHomeRecord)(rec)).Nazwa.TrimEnd(),
            row.ID,
          };
        }
        /// <summary>
        /// Each access builds a new SubTable from this key and the given name, so repeated calls do
        /// not share an instance.
        /// </summary>
        public Soneta.Business.SubTable<TypWorkFromHome> this[string nazwa]
        {
          get { return new Soneta.Business.SubTable<TypWorkFromHome>(this, nazwa); }
        }
      }
    }
    
    [global::Soneta.Types.CaptionAttribute("Rodzaje work from home")]
    public abstract class TypWorkFromHomeRow : Soneta.Business.Row
    {
      /// <summary>
      /// This stays null until AssignRecord runs; the Nazwa getter and setter both check for null
      /// before touching it.
      /// </summary>
      TypWorkFromHomeRecord record;
      protected override void AssignRecord(Soneta.Business.Record rec) { this.record = ((TimeTrackingPracaZdalnaModule.TypWorkFromHomeRecord)(rec)); }
      
      
      public const int NazwaLength = 255;
      protected TypWorkFromHomeRow() : base(true)
      {
      }
      /// <summary>
      /// No primary row is reported for this type.
      /// </summary>
      protected override Soneta.Business.Row PrimaryRow { get { return null; } }
      
      [global::System.ComponentModel.Category("Ogólne")]
      [global::Soneta.Types.CaptionAttribute("Nazwa")]
      [global::Soneta.Types.MaxLengthAttribute(NazwaLength)]
      [global::Soneta.Business.RequiredAttribute()]
      public string Nazwa
      {
        get
        {
          // The getter reads this.record straight after GetRecord, so it depends on that call
          // having assigned the record.
          if ((this.record == null))
            base.GetRecord();
          return this.record.Nazwa;
        }
        set
        {
          // BeforeEdit handlers receive the value by ref and may replace it. Their result still
          // goes through the trimming and checks below.
          TimeTrackingPracaZdalnaModule.TypWorkFromHomeSchema.NazwaBeforeEdit?.Invoke(this, ref value);
          // Only trailing whitespace is removed: "  Dom  " becomes "  Dom". A value made only of
          // spaces becomes "" and is rejected on the next check.
          if ((value != null))
            value = value.TrimEnd();
          if (string.IsNullOrEmpty(value))
            throw new RequiredException(this, "Nazwa");
          // The length is checked after trimming, so 255 characters pass and 256 throw
          // ValueToLongException.
          if ((value.Length > NazwaLength))
            throw new ValueToLongException(this, "Nazwa", NazwaLength);
          // GetEdit is called before the record is written; its first argument is true when no
          // record has been loaded yet.
          this.GetEdit((this.record == null), false);
          this.record.Nazwa = value;
          // A detached row is skipped here. An attached row must resync the WgNazwa key, or
          // lookups by name would still find the old value.
          if ((this.State != RowState.Detached))
            base.ResyncSet(TimeTrackingPracaZdalnaModule.keyInfoTypWorkFromHomeWgNazwa);
          // AfterEdit handlers run only when the value was stored; an exception above means they
          // never fire.
          TimeTrackingPracaZdalnaModule.TypWorkFromHomeSchema.NazwaAfterEdit?.Invoke(this);
        }
      }
      
      
      [global::System.ComponentModel.Browsable(false)]
      public TypyWorkFromHome Table { get { return ((TypyWorkFromHome)(base.Table)); } }
      [global::System.ComponentModel.Browsable(false)]
      public TimeTrackingPracaZdalnaModule Module { get { return Table.Module; } }
      protected override Soneta.Business.App.TableInfo TableInfo { get { return TimeTrackingPracaZdalnaModule.TypyWorkFromHomeTableInfo; } }
      public override sealed Soneta.Business.AccessRights GetObjectRight()
      {
        // The base rights are passed by ref through every registered handler in turn, so each
        // handler sees the previous handler's result.
        Soneta.Business.AccessRights rights = base.CalcObjectRight(); 
        TimeTrackingPracaZdalnaModule.TypWorkFromHomeSchema.OnCalcObjectRight?.Invoke(this, ref rights);
        return rights;
      }
      protected sealed override Soneta.Business.AccessRights GetParentsObjectRight()
      {
        Soneta.Business.AccessRights rights = base.CalcParentsObjectRight(); 
        TimeTrackingPracaZdalnaModule.TypWorkFromHomeSchema.OnCalcParentsObjectRight?.Invoke(this, ref rights);
        return rights;
      }
      protected override bool CalcReadOnly()
      {
        // The default is editable, so a row becomes read-only only if a handler sets the flag.
        bool isReadOnly = false; 
        TimeTrackingPracaZdalnaModule.TypWorkFromHomeSchema.OnCalcReadOnly?.Invoke(this, ref isReadOnly);
        return isReadOnly;
      }
      protected override void OnAdded()
      {
        base.OnAdded();
        // A new record starts with Nazwa "", and the setter may never be called. This verifier
        // lets the session flag a row that is added without a name.
        base.Session.Verifiers.Add(new NazwaRequiredVerifier(this));
        TimeTrackingPracaZdalnaModule.TypWorkFromHomeSchema.OnAdded?.Invoke(this);
      }
      protected override void OnLoaded()
      {
        base.OnLoaded();
        TimeTrackingPracaZdalnaModule.TypWorkFromHomeSchema.OnLoaded?.Invoke(this);
      }
      protected override void OnEditing()
      {
        base.OnEditing();
        TimeTrackingPracaZdalnaModule.TypWorkFromHomeSchema.OnEditing?.Invoke(this);
      }
      protected override void OnDeleting()
      {
        base.OnDeleting();
        TimeTrackingPracaZdalnaModule.TypWorkFromHomeSchema.OnDeleting?.Invoke(this);
      }
      protected override void OnDeleted()
      {
        base.OnDeleted();
        TimeTrackingPracaZdalnaModule.TypWorkFromHomeSchema.OnDeleted?.Invoke(this);
      }
      protected override void OnRepacked()
      {
        base.OnRepacked();
        TimeTrackingPracaZdalnaModule.TypWorkFromHomeSchema.OnRepacked?.Invoke(this);
      }
      
      
      /// <summary>
      /// This verifier reads the name through the row's getter and fails for null or "".
      /// </summary>
      class NazwaRequiredVerifier : RequiredVerifier
      {
        internal NazwaRequiredVerifier(Soneta.Business.IRow row) : base(row, "Nazwa")
        {
        }
        protected override bool IsValid()
        {
          return !string.IsNullOrEmpty(((TimeTrackingPracaZdalnaModule.TypWorkFromHomeRow)(this.Row)).Nazwa);
        }
      }
    }
    
    public sealed class TypWorkFromHomeRecord : Soneta.Business.Record
    {
      /// <summary>
      /// MemberwiseClone copies the single string reference; strings are immutable, so the clone
      /// and the source cannot affect each other.
      /// </summary>
      public override Soneta.Business.Record Clone() { return ((TimeTrackingPracaZdalnaModule.TypWorkFromHomeRecord)(base.MemberwiseClone())); }
      public override void Load(Soneta.Business.RecordReader creator)
      {
        this.Nazwa = creator.Read_string();
      }
      [global::Soneta.Business.RequiredAttribute()]
      [global::Soneta.Types.MaxLengthAttribute(TypWorkFromHomeRow.NazwaLength)]
      public string Nazwa = "";
    }
    
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
    public static class TypWorkFromHomeSchema
    {
      
      internal static Soneta.Business.RowDelegate<TimeTrackingPracaZdalnaModule.TypWorkFromHomeRow, string> NazwaBeforeEdit;
      public static void AddNazwaBeforeEdit(Soneta.Business.RowDelegate<TimeTrackingPracaZdalnaModule.TypWorkFromHomeRow, string> value)
      {
        // When the field is still null, Delegate.Combine returns value itself, so the first
        // registration just stores the handler.
        NazwaBeforeEdit=((RowDelegate<TimeTrackingPracaZdalnaModule.TypWorkFromHomeRow, string>)(Delegate.Combine(NazwaBeforeEdit, value)));
      }
      internal static Soneta.Business.RowDelegate<TimeTrackingPracaZdalnaModule.TypWorkFromHomeRow> NazwaAfterEdit;
      public static void AddNazwaAfterEdit(Soneta.Business.RowDelegate<TimeTrackingPracaZdalnaModule.TypWorkFromHomeRow> value)
      {
        NazwaAfterEdit=((RowDelegate<TimeTrackingPracaZdalnaModule.TypWorkFromHomeRow>)(Delegate.Combine(NazwaAfterEdit, value)));
      }
      internal static Soneta.Business.RowDelegate<TimeTrackingPracaZdalnaModule.TypWorkFromHomeRow> OnLoaded;
      public static void AddOnLoaded(Soneta.Business.RowDelegate<TimeTrackingPracaZdalnaModule.TypWorkFromHomeRow> value)
      {
        OnLoaded=((RowDelegate<TimeTrackingPracaZdalnaModule.TypWorkFromHomeRow>)(Delegate.Combine(OnLoaded, value)));
      }
      internal static Soneta.Business.RowDelegate<TimeTrackingPracaZdalnaModule.TypWorkFromHomeRow> OnAdded;
      public static void AddOnAdded(Soneta.Business.RowDelegate<TimeTrackingPracaZdalnaModule.TypWorkFromHomeRow> value)
      {
        OnAdded=((RowDelegate<TimeTrackingPracaZdalnaModule.TypWorkFromHomeRow>)(Delegate.Combine(OnAdded, value)));
      }
      internal static Soneta.Business.RowDelegate<TimeTrackingPracaZdalnaModule.TypWorkFromHomeRow> OnEditing;
      public static void AddOnEditing(Soneta.Business.RowDelegate<TimeTrackingPracaZdalnaModule.TypWorkFromHomeRow> value)
      {
        OnEditing=((RowDelegate<TimeTrackingPracaZdalnaModule.TypWorkFromHomeRow>)(Delegate.Combine(OnEditing, value)));
      }
      internal static Soneta.Business.RowDelegate<TimeTrackingPracaZdalnaModule.TypWorkFromHomeRow> OnDeleting;
      public static void AddOnDeleting(Soneta.Business.RowDelegate<TimeTrackingPracaZdalnaModule.TypWorkFromHomeRow> value)
      {
        OnDeleting=((RowDelegate<TimeTrackingPracaZdalnaModule.TypWorkFromHomeRow>)(Delegate.Combine(OnDeleting, value)));
      }
      internal static Soneta.Business.RowDelegate<TimeTrackingPracaZdalnaModule.TypWorkFromHomeRow> OnDeleted;
      public static void AddOnDeleted(Soneta.Business.RowDelegate<TimeTrackingPracaZdalnaModule.TypWorkFromHomeRow> value)
      {
        OnDeleted=((RowDelegate<TimeTrackingPracaZdalnaModule.TypWorkFromHomeRow>)(Delegate.Combine(OnDeleted, value)));
      }
      internal static Soneta.Business.RowDelegate<TimeTrackingPracaZdalnaModule.TypWorkFromHomeRow> OnRepacked;
      public static void AddOnRepacked(Soneta.Business.RowDelegate<TimeTrackingPracaZdalnaModule.TypWorkFromHomeRow> value)
      {
        OnRepacked=((RowDelegate<TimeTrackingPracaZdalnaModule.TypWorkFromHomeRow>)(Delegate.Combine(OnRepacked, value)));
      }
      /// <summary>
      /// Rights handlers take the rights by ref, so their changes build on each other in
      /// registration order.
      /// </summary>
      internal static Soneta.Business.RowAccessRightsDelegate<TimeTrackingPracaZdalnaModule.TypWorkFromHomeRow> OnCalcObjectRight;
      public static void AddOnCalcObjectRight(Soneta.Business.RowAccessRightsDelegate<TimeTrackingPracaZdalnaModule.TypWorkFromHomeRow> value)
      {
        OnCalcObjectRight=((RowAccessRightsDelegate<TimeTrackingPracaZdalnaModule.TypWorkFromHomeRow>)(Delegate.Combine(OnCalcObjectRight, value)));
      }
      internal static Soneta.Business.RowAccessRightsDelegate<TimeTrackingPracaZdalnaModule.TypWorkFromHomeRow> OnCalcParentsObjectRight;
      public static void AddOnCalcParentsObjectRight(Soneta.Business.RowAccessRightsDelegate<TimeTrackingPracaZdalnaModule.TypWorkFromHomeRow> value)
      {
        OnCalcParentsObjectRight=((RowAccessRightsDelegate<TimeTrackingPracaZdalnaModule.TypWorkFromHomeRow>)(Delegate.Combine(OnCalcParentsObjectRight, value)));
      }
      /// <summary>
      /// Read-only handlers receive the flag by ref, starting from false in CalcReadOnly; the last
      /// handler to set it decides the result.
      /// </summary>
      internal static Soneta.Business.RowReadOnlyDelegate<TimeTrackingPracaZdalnaModule.TypWorkFromHomeRow> OnCalcReadOnly;
      public static void AddOnCalcReadOnly(Soneta.Business.RowReadOnlyDelegate<TimeTrackingPracaZdalnaModule.TypWorkFromHomeRow> value)
      {
        OnCalcReadOnly=((RowReadOnlyDelegate<TimeTrackingPracaZdalnaModule.TypWorkFromHomeRow>)(Delegate.Combine(OnCalcReadOnly, value)));
      }
    }
  }
}
