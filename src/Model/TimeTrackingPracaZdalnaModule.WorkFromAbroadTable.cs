/*
 * Declares the table for WorkFromAbroad rows. As a guided table, it can return rows by integer ID
 * or by Guid. Its properties expose the session's key objects, which are mostly relations that
 * index rows by one referenced object (definition, employee, manager, workflow, department)
 * followed by the row ID. Typed indexers and AsQuery cast base results to WorkFromAbroad.
 * PrepareNames lists the column names in a fixed order, with the nested document-number columns
 * written under a "Numer" prefix.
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
using dorbenor.timetracking.pracazdalna.Model;
using dorbenor.kalendext;
using Soneta.Workflow;



namespace dorbenor.timetracking.pracazdalna.Model
{
  using global::dorbenor.timetracking.pracazdalna;
  
  
  // Plugin module
  public partial class TimeTrackingPracaZdalnaModule : Module
  {
    // tables
    public abstract partial class WorkFromAbroadTable : Soneta.Business.GuidedTable
    {
      /// <summary>
      /// The constructor is protected, so instances come only from a derived table class.
      /// </summary>
      protected WorkFromAbroadTable()
      {
      }
      /// <summary>
      /// Each property fetches the session-scoped key registered under its static key-info field
      /// and casts it to its class. A session therefore keeps its own index state for every
      /// relation.
      /// </summary>
      public DefinicjaRelation WgDefinicja { get { return ((DefinicjaRelation)(base.Session.Keys[keyInfoWorkFromAbroadDefinicja])); } }
      public PracownikRelation WgPracownik { get { return ((PracownikRelation)(base.Session.Keys[keyInfoWorkFromAbroadPracownik])); } }
      public KierownikRelation WgKierownik { get { return ((KierownikRelation)(base.Session.Keys[keyInfoWorkFromAbroadKierownik])); } }
      public AnulowanieKierownikRelation WgAnulowanieKierownik { get { return ((AnulowanieKierownikRelation)(base.Session.Keys[keyInfoWorkFromAbroadAnulowanieKierownik])); } }
      public WFWorkflowRelation WgWFWorkflow { get { return ((WFWorkflowRelation)(base.Session.Keys[keyInfoWorkFromAbroadWFWorkflow])); } }
      public AnulowanieWFWorkflowRelation WgAnulowanieWFWorkflow { get { return ((AnulowanieWFWorkflowRelation)(base.Session.Keys[keyInfoWorkFromAbroadAnulowanieWFWorkflow])); } }
      public DefPracaZdalnaRelation WgDefPracaZdalna { get { return ((DefPracaZdalnaRelation)(base.Session.Keys[keyInfoWorkFromAbroadDefPracaZdalna])); } }
      public DzialWydzialuRelation WgDzialWydzialu { get { return ((DzialWydzialuRelation)(base.Session.Keys[keyInfoWorkFromAbroadDzialWydzialu])); } }
      /// <summary>
      /// The Wg* and Numer* keys follow the same pattern as the relations above but use key types
      /// that are declared elsewhere.
      /// </summary>
      public WgNumerKey WgNumer { get { return ((WgNumerKey)(base.Session.Keys[keyInfoWorkFromAbroadWgNumer])); } }
      public WgPracownikWfWorkflowKey WgPracownikWfWorkflow { get { return ((WgPracownikWfWorkflowKey)(base.Session.Keys[keyInfoWorkFromAbroadWgPracownikWfWorkflow])); } }
      public WgPracownikDefinicjaKey WgPracownikDefinicja { get { return ((WgPracownikDefinicjaKey)(base.Session.Keys[keyInfoWorkFromAbroadWgPracownikDefinicja])); } }
      public WgPracownikDefinicjaWfWorkflowKey WgPracownikDefinicjaWfWorkflow { get { return ((WgPracownikDefinicjaWfWorkflowKey)(base.Session.Keys[keyInfoWorkFromAbroadWgPracownikDefinicjaWfWorkflow])); } }
      public NumerWgSymboluDokumentuKey NumerWgSymboluDokumentu { get { return ((NumerWgSymboluDokumentuKey)(base.Session.Keys[keyInfoWorkFromAbroadNumerWgSymboluDokumentu])); } }
      public NumerWgNumeruDokumentuKey NumerWgNumeruDokumentu { get { return ((NumerWgNumeruDokumentuKey)(base.Session.Keys[keyInfoWorkFromAbroadNumerWgNumeruDokumentu])); } }
      public TimeTrackingPracaZdalnaModule Module { get { return ((TimeTrackingPracaZdalnaModule)(base.Module)); } }
      /// <summary>
      /// Like the indexers below, AsQuery hides the base member with a WorkFromAbroad-typed
      /// version.
      /// </summary>
      public new IQueryable<WorkFromAbroad> AsQuery() { return base.AsQuery<WorkFromAbroad>(); }
      public new WorkFromAbroad this[int id] { get { return ((WorkFromAbroad)(base[id])); } }
      public new WorkFromAbroad[] this[int[] ids] { get { return ((WorkFromAbroad[])(base[ids])); } }
      /// <summary>
      /// The Guid lookup is available because the class derives from GuidedTable.
      /// </summary>
      public new WorkFromAbroad this[System.Guid guid] { get { return ((WorkFromAbroad)(base[guid])); } }
      /// <summary>
      /// The creator is passed to the WorkFromAbroad constructor.
      /// </summary>
      protected override Soneta.Business.Row CreateRow(Soneta.Business.RowCreator creator) { return new WorkFromAbroad(creator); }

      [global::Soneta.Langs.TranslateIgnoreAttribute()]
      protected sealed override void PrepareNames(StringBuilder names, string divider)
      {
        names.Append(divider);
        names.Append("Guid");
        // The nested record receives the divider with "Numer" appended, so its names are written
        // under that prefix instead of the plain divider.
        global::Soneta.Core.CoreModule.NumerDokumentuRecord.PrepareNames(names, (divider + "Numer"));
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
        names.Append("Kraj");
        names.Append(divider);
        names.Append("Oswiadczenie");
        names.Append(divider);
        names.Append("DzialWydzialu");
      }
      public class DefinicjaRelation : Soneta.Business.Key<WorkFromAbroad>
      {
        internal DefinicjaRelation(Soneta.Business.Table table) : base(table) { }
        /// <summary>
        /// Each key entry is the referenced definition followed by the row ID; the ID separates
        /// rows that share the same definition.
        /// </summary>
        protected override object[] GetData(Soneta.Business.Row row, Soneta.Business.Record rec)
        {
          return new object[] {
                        ((WorkFromAbroadRecord)(rec)).Definicja,
                        row.ID};
        }
        /// <summary>
        /// Each access builds a new SubTable from this relation and the given definition.
        /// </summary>
        public Soneta.Business.SubTable<WorkFromAbroad> this[dorbenor.timetracking.Core.DefWniosku definicja] { get { return new Soneta.Business.SubTable<WorkFromAbroad>(this, definicja); } }
      }
      public class PracownikRelation : Soneta.Business.Key<WorkFromAbroad>
      {
        internal PracownikRelation(Soneta.Business.Table table) : base(table) { }
        /// <summary>
        /// This key uses the record's Pracownik field.
        /// </summary>
        protected override object[] GetData(Soneta.Business.Row row, Soneta.Business.Record rec)
        {
          return new object[] {
                        ((WorkFromAbroadRecord)(rec)).Pracownik,
                        row.ID};
        }
        public Soneta.Business.SubTable<WorkFromAbroad> this[Soneta.Kadry.Pracownik pracownik] { get { return new Soneta.Business.SubTable<WorkFromAbroad>(this, pracownik); } }
      }
      public class KierownikRelation : Soneta.Business.Key<WorkFromAbroad>
      {
        internal KierownikRelation(Soneta.Business.Table table) : base(table) { }
        /// <summary>
        /// Kierownik has the same type as Pracownik but is a separate field. For the same person,
        /// KierownikRelation and PracownikRelation can therefore return different sets of rows.
        /// </summary>
        protected override object[] GetData(Soneta.Business.Row row, Soneta.Business.Record rec)
        {
          return new object[] {
                        ((WorkFromAbroadRecord)(rec)).Kierownik,
                        row.ID};
        }
        /// <summary>
        /// Looking up a person here searches the manager field, not the employee field.
        /// </summary>
        public Soneta.Business.SubTable<WorkFromAbroad> this[Soneta.Kadry.Pracownik kierownik] { get { return new Soneta.Business.SubTable<WorkFromAbroad>(this, kierownik); } }
      }
      public partial class AnulowanieKierownikRelation : Soneta.Business.Key<WorkFromAbroad>
      {
        /// <summary>
        /// The constructor is internal, so only code in the module's own assembly can create this
        /// relation.
        /// </summary>
        internal AnulowanieKierownikRelation(Soneta.Business.Table table) : base(table) { }
      }
    }
  }
}
