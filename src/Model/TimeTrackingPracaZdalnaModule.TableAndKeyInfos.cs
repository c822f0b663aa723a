/*
 * Registers the table and key metadata for a remote-work module on the Soneta business framework.
 * It builds eight tables, each with TableInfo.Create over a table, row and record type, plus
 * KeyInfo objects that describe relations to other tables and ordered or unique indexes. The
 * static constructor must assign each TableInfo before the KeyInfos that take it as their first
 * argument. RejestracjaPracyZdalnejTable later passes those KeyInfo fields to Session.Keys to get
 * key objects for the current session. Each table has exactly one key marked PrimaryKey, and most
 * keys end in ID so rows with equal leading fields still sort in a fixed order.
 */
namespace dorbenor.timetracking.pracazdalna.Model {
  using System.Reflection;
  using Soneta.Business;

  using Soneta.Business.Db;
  using Soneta.Business.UI;

  using Soneta.Core;
  using Soneta.Kalend;
  using Soneta.Types;

  using Soneta.Workflow;

  using dorbenor.timetracking.core;


  #region RejestracjaPracyZdalnejTable
  
  public partial class TimeTrackingPracaZdalnaModule : Soneta.Business.Module {
    
    /// <summary>
    /// A static constructor runs once, before the first use of the type, so every TableInfo and
    /// KeyInfo field below is filled before any session can ask for a key. Statements run top to
    /// bottom, which is why each TableInfo assignment comes before the KeyInfos that receive it.
    /// </summary>
    static TimeTrackingPracaZdalnaModule() {
      // The delegate is a factory: moduleInfo stores it and calls it with a Session to get a
      // module instance bound to that session, rather than holding one shared module.
      moduleInfo = new Soneta.Business.App.ModuleInfo(delegate (Soneta.Business.Session session) { return new TimeTrackingPracaZdalnaModule(session); });
      // The generic arguments pair the table class, the row class and the record class for
      // registrations, and the string argument is the table's short name. InterfaceNames lists two
      // interface names, which only this table and the abroad table carry here.
      RejPracyZdalnejTableInfo = new Soneta.Business.App.TableInfo.Create<RejPracyZdalnej, RejestracjaPracyZdalnej, RejestracjaPracyZdalnejRecord>("Rejestra") {
        InterfaceNames = new string[] {
                "IWniosek",
                "IKierownikWniosek"}};
      // The relation to DefWniosku also sets CollectionName and a SubTableCreator, so a definition
      // row can expose its registrations as a SubTable<RejestracjaPracyZdalnej> built from the
      // parent SubTable and that row.
      keyInfoRejestracjaPracyZdalnejDefinicja = new Soneta.Business.App.KeyInfo(RejPracyZdalnejTableInfo, delegate (Soneta.Business.Table table) { return new RejestracjaPracyZdalnejTable.DefinicjaRelation(table); }) {
        Name = "RejestracjaPracyZdalnej_DefWniosku",
        RelationTo = "DefWniosku",
        CollectionName = "RejestracjaPracyZdalnej",
        SubTableCreator = delegate (Soneta.Business.SubTable st, Soneta.Business.Row row) { return new Soneta.Business.SubTable<RejestracjaPracyZdalnej>(st, row); },
        KeyFields = new string[] {
                "Definicja",
                "ID"}};
      // Keys on Pracownik then ID, so all registrations of one employee sit together and ties are
      // broken by row ID.
      keyInfoRejestracjaPracyZdalnejPracownik = new Soneta.Business.App.KeyInfo(RejPracyZdalnejTableInfo, delegate (Soneta.Business.Table table) { return new RejestracjaPracyZdalnejTable.PracownikRelation(table); }) {
        Name = "Relacja pola Pracownik",
        RelationTo = "Pracownik",
        KeyFields = new string[] {
                "Pracownik",
                "ID"}};
      // Kierownik also points at Pracownik, so this is a second relation into the same target
      // table, kept apart from the employee relation by its Name and its key field.
      keyInfoRejestracjaPracyZdalnejKierownik = new Soneta.Business.App.KeyInfo(RejPracyZdalnejTableInfo, delegate (Soneta.Business.Table table) { return new RejestracjaPracyZdalnejTable.KierownikRelation(table); }) {
        Name = "Relacja pola Kierownik",
        RelationTo = "Pracownik",
        KeyFields = new string[] {
                "Kierownik",
                "ID"}};
      // A third relation into Pracownik, on the AnulowanieKierownik field; each of the three has
      // its own relation class, so callers pick the one they need.
      keyInfoRejestracjaPracyZdalnejAnulowanieKierownik = new Soneta.Business.App.KeyInfo(RejPracyZdalnejTableInfo, delegate (Soneta.Business.Table table) { return new RejestracjaPracyZdalnejTable.AnulowanieKierownikRelation(table); }) {
        Name = "Relacja pola AnulowanieKierownik",
        RelationTo = "Pracownik",
        KeyFields = new string[] {
                "AnulowanieKierownik",
                "ID"}};
      // Unique is set and KeyFields holds only WFWorkflow with no ID tie-breaker, so one workflow
      // value may be held by at most one registration row.
      keyInfoRejestracjaPracyZdalnejWFWorkflow = new Soneta.Business.App.KeyInfo(RejPracyZdalnejTableInfo, delegate (Soneta.Business.Table table) { return new RejestracjaPracyZdalnejTable.WFWorkflowRelation(table); }) {
        Name = "Relacja pola WFWorkflow",
        RelationTo = "WFWorkflow",
        Unique = true,
        KeyFields = new string[] {
                "WFWorkflow"}};
      // Unlike the WFWorkflow relation above, this one is not unique and adds ID, so several rows
      // may share the same AnulowanieWFWorkflow value.
      keyInfoRejestracjaPracyZdalnejAnulowanieWFWorkflow = new Soneta.Business.App.KeyInfo(RejPracyZdalnejTableInfo, delegate (Soneta.Business.Table table) { return new RejestracjaPracyZdalnejTable.AnulowanieWFWorkflowRelation(table); }) {
        Name = "Relacja pola AnulowanieWFWorkflow",
        RelationTo = "WFWorkflow",
        KeyFields = new string[] {
                "AnulowanieWFWorkflow",
                "ID"}};
      // Relation on the DefPracaZdalna field, ordered by that field and then ID.
      keyInfoRejestracjaPracyZdalnejDefPracaZdalna = new Soneta.Business.App.KeyInfo(RejPracyZdalnejTableInfo, delegate (Soneta.Business.Table table) { return new RejestracjaPracyZdalnejTable.DefPracaZdalnaRelation(table); }) {
        Name = "Relacja pola DefPracaZdalna",
        RelationTo = "DefPracaZdalna",
        KeyFields = new string[] {
                "DefPracaZdalna",
                "ID"}};
      // The single primary key of the registration table, ordering rows by the full document
      // number Numer.Pelny and then by ID.
      keyInfoRejestracjaPracyZdalnejWgNumer = new Soneta.Business.App.KeyInfo(RejPracyZdalnejTableInfo, delegate (Soneta.Business.Table table) { return new RejestracjaPracyZdalnejTable.WgNumerKey(table); }) {
        Name = "WgNumer",
        PrimaryKey = true,
        KeyFields = new string[] {
                "Numer.Pelny",
                "ID"}};
      // Composite index: for one Pracownik, rows are grouped by WFWorkflow and then ordered by ID.
      keyInfoRejestracjaPracyZdalnejWgPracownikWfWorkflow = new Soneta.Business.App.KeyInfo(RejPracyZdalnejTableInfo, delegate (Soneta.Business.Table table) { return new RejestracjaPracyZdalnejTable.WgPracownikWfWorkflowKey(table); }) {
        Name = "WgPracownikWfWorkflow",
        KeyFields = new string[] {
                "Pracownik",
                "WFWorkflow",
                "ID"}};
      // Same leading field as the previous key but grouped by Definicja instead, so lookups by
      // employee and definition need not scan by workflow.
      keyInfoRejestracjaPracyZdalnejWgPracownikDefinicja = new Soneta.Business.App.KeyInfo(RejPracyZdalnejTableInfo, delegate (Soneta.Business.Table table) { return new RejestracjaPracyZdalnejTable.WgPracownikDefinicjaKey(table); }) {
        Name = "WgPracownikDefinicja",
        KeyFields = new string[] {
                "Pracownik",
                "Definicja",
                "ID"}};
      // Four-field index combining the two keys above: Pracownik, then Definicja, then WFWorkflow,
      // then ID.
      keyInfoRejestracjaPracyZdalnejWgPracownikDefinicjaWfWorkflow = new Soneta.Business.App.KeyInfo(RejPracyZdalnejTableInfo, delegate (Soneta.Business.Table table) { return new RejestracjaPracyZdalnejTable.WgPracownikDefinicjaWfWorkflowKey(table); }) {
        Name = "WgPracownikDefinicjaWfWorkflow",
        KeyFields = new string[] {
                "Pracownik",
                "Definicja",
                "WFWorkflow",
                "ID"}};
      // Unique on the symbol and number parts of Numer, so two registrations cannot share both. It
      // carries ExclusiveGetLock, which the WgNumeruDokumentu key below does not.
      keyInfoRejestracjaPracyZdalnejNumerWgSymboluDokumentu = new Soneta.Business.App.KeyInfo(RejPracyZdalnejTableInfo, delegate (Soneta.Business.Table table) { return new RejestracjaPracyZdalnejTable.NumerWgSymboluDokumentuKey(table); }) {
        Name = "Numer.WgSymboluDokumentu",
        ExclusiveGetLock = true,
        Unique = true,
        KeyFields = new string[] {
                "Numer.Symbol",
                "Numer.Numer"}};
      // Unique on Numer.Pelny alone, with no ID, so each full document number appears at most once
      // in this table.
      keyInfoRejestracjaPracyZdalnejNumerWgNumeruDokumentu = new Soneta.Business.App.KeyInfo(RejPracyZdalnejTableInfo, delegate (Soneta.Business.Table table) { return new RejestracjaPracyZdalnejTable.NumerWgNumeruDokumentuKey(table); }) {
        Name = "Numer.WgNumeruDokumentu",
        Unique = true,
        KeyFields = new string[] {
                "Numer.Pelny"}};
      // The day table is created with no extra options, so it carries neither InterfaceNames nor
      // IsConfig.
      DniPracyZdalnejTableInfo = new Soneta.Business.App.TableInfo.Create<DniPracyZdalnej, DzienPracyZdalnej, DzienPracyZdalnejRecord>("DzienPra");
      // The primary key of the day table is this relation to RejestracjaPracyZdalnej, so day rows
      // are ordered first by their registration and then by ID.
      keyInfoDzienPracyZdalnejRejestracjaPracyZdalnej = new Soneta.Business.App.KeyInfo(DniPracyZdalnejTableInfo, delegate (Soneta.Business.Table table) { return new DzienPracyZdalnejTable.RejestracjaPracyZdalnejRelation(table); }) {
        Name = "Relacja pola RejestracjaPracyZdalnej",
        RelationTo = "RejestracjaPracyZdalnej",
        PrimaryKey = true,
        KeyFields = new string[] {
                "RejestracjaPracyZdalnej",
                "ID"}};
      // Relation from a day row to the employee, ordered by Pracownik and then ID.
      keyInfoDzienPracyZdalnejPracownik = new Soneta.Business.App.KeyInfo(DniPracyZdalnejTableInfo, delegate (Soneta.Business.Table table) { return new DzienPracyZdalnejTable.PracownikRelation(table); }) {
        Name = "Relacja pola Pracownik",
        RelationTo = "Pracownik",
        KeyFields = new string[] {
                "Pracownik",
                "ID"}};
      // Relation from a day row to DefPracaZdalna, ordered by that field and then ID.
      keyInfoDzienPracyZdalnejDefPracaZdalna = new Soneta.Business.App.KeyInfo(DniPracyZdalnejTableInfo, delegate (Soneta.Business.Table table) { return new DzienPracyZdalnejTable.DefPracaZdalnaRelation(table); }) {
        Name = "Relacja pola DefPracaZdalna",
        RelationTo = "DefPracaZdalna",
        KeyFields = new string[] {
                "DefPracaZdalna",
                "ID"}};
      // Links a day row to a RejLokalPrZdalna row. It has no CollectionName, so no subtable is
      // exposed on the target from this key.
      keyInfoDzienPracyZdalnejRejLokalPrZdalna = new Soneta.Business.App.KeyInfo(DniPracyZdalnejTableInfo, delegate (Soneta.Business.Table table) { return new DzienPracyZdalnejTable.RejLokalPrZdalnaRelation(table); }) {
        Name = "Relacja pola RejLokalPrZdalna",
        RelationTo = "RejLokalPrZdalna",
        KeyFields = new string[] {
                "RejLokalPrZdalna",
                "ID"}};
      // Ordered by employee, date and the Anulowany field, so for one employee and one date all
      // rows, cancelled or not, sit next to each other before ID breaks the tie.
      keyInfoDzienPracyZdalnejWgPracownikDataAnulowany = new Soneta.Business.App.KeyInfo(DniPracyZdalnejTableInfo, delegate (Soneta.Business.Table table) { return new DzienPracyZdalnejTable.WgPracownikDataAnulowanyKey(table); }) {
        Name = "WgPracownikDataAnulowany",
        KeyFields = new string[] {
                "Pracownik",
                "Data",
                "Anulowany",
                "ID"}};
      // Groups one employee's days by RejLokalPrZdalna and then by Anulowany before ID.
      keyInfoDzienPracyZdalnejWgPracownikRejLokalPrZdalna = new Soneta.Business.App.KeyInfo(DniPracyZdalnejTableInfo, delegate (Soneta.Business.Table table) { return new DzienPracyZdalnejTable.WgPracownikRejLokalPrZdalnaKey(table); }) {
        Name = "WgPracownikRejLokalPrZdalna",
        KeyFields = new string[] {
                "Pracownik",
                "RejLokalPrZdalna",
                "Anulowany",
                "ID"}};
      // Orders the days of one registration by Data and then ID; unlike the Anulowany keys it does
      // not split by that field.
      keyInfoDzienPracyZdalnejWgRejestracjaPracyZdalnejData = new Soneta.Business.App.KeyInfo(DniPracyZdalnejTableInfo, delegate (Soneta.Business.Table table) { return new DzienPracyZdalnejTable.WgRejestracjaPracyZdalnejDataKey(table); }) {
        Name = "WgRejestracjaPracyZdalnejData",
        KeyFields = new string[] {
                "RejestracjaPracyZdalnej",
                "Data",
                "ID"}};
      // Table of RejLokalPrZdalna rows, created without options; its owning relation follows.
      RejLokalPrZdalneTableInfo = new Soneta.Business.App.TableInfo.Create<RejLokalPrZdalne, RejLokalPrZdalna, RejLokalPrZdalnaRecord>("RejLokal");
      // RelationRight is Owner and PrimaryRelation is true, so this relation ties each row to the
      // registration that owns it. Guided is On, and CollectionName with SubTableCreator expose
      // the rows on the registration as a SubTable<RejLokalPrZdalna>. It is also this table's
      // primary key.
      keyInfoRejLokalPrZdalnaRejestracjaPracyZdalnej = new Soneta.Business.App.KeyInfo(RejLokalPrZdalneTableInfo, delegate (Soneta.Business.Table table) { return new RejLokalPrZdalnaTable.RejestracjaPracyZdalnejRelation(table); }) {
        Name = "Rej praca zdalna",
        RelationTo = "RejestracjaPracyZdalnej",
        RelationRight = Soneta.Business.RelationRightType.Owner,
        PrimaryRelation = true,
        Guided = Soneta.Business.RelationGuidedType.On,
        CollectionName = "RejLokalPrZdalna",
        SubTableCreator = delegate (Soneta.Business.SubTable st, Soneta.Business.Row row) { return new Soneta.Business.SubTable<RejLokalPrZdalna>(st, row); },
        PrimaryKey = true,
        KeyFields = new string[] {
                "RejestracjaPracyZdalnej",
                "ID"}};
      // Relation to Pracownik on RejLokalPrZdalna rows, ordered by that field and then ID.
      keyInfoRejLokalPrZdalnaPracownik = new Soneta.Business.App.KeyInfo(RejLokalPrZdalneTableInfo, delegate (Soneta.Business.Table table) { return new RejLokalPrZdalnaTable.PracownikRelation(table); }) {
        Name = "Relacja pola Pracownik",
        RelationTo = "Pracownik",
        KeyFields = new string[] {
                "Pracownik",
                "ID"}};
      // Relation on the LokalPrZdalna field, ordered by that field and then ID.
      keyInfoRejLokalPrZdalnaLokalPrZdalna = new Soneta.Business.App.KeyInfo(RejLokalPrZdalneTableInfo, delegate (Soneta.Business.Table table) { return new RejLokalPrZdalnaTable.LokalPrZdalnaRelation(table); }) {
        Name = "Relacja pola LokalPrZdalna",
        RelationTo = "LokalPrZdalna",
        KeyFields = new string[] {
                "LokalPrZdalna",
                "ID"}};
      // LokalPrZdalna rows, whose primary key is the employee relation that follows.
      LokalePrZdalnaTableInfo = new Soneta.Business.App.TableInfo.Create<LokalePrZdalna, LokalPrZdalna, LokalPrZdalnaRecord>("LokalPrZ");
      // Primary key of this table, so rows are ordered by employee first and then ID.
      keyInfoLokalPrZdalnaPracownik = new Soneta.Business.App.KeyInfo(LokalePrZdalnaTableInfo, delegate (Soneta.Business.Table table) { return new LokalPrZdalnaTable.PracownikRelation(table); }) {
        Name = "Relacja pola Pracownik",
        RelationTo = "Pracownik",
        PrimaryKey = true,
        KeyFields = new string[] {
                "Pracownik",
                "ID"}};
      // Groups one employee's rows by the Domyslny field before ID.
      keyInfoLokalPrZdalnaWgPracownikDomyslny = new Soneta.Business.App.KeyInfo(LokalePrZdalnaTableInfo, delegate (Soneta.Business.Table table) { return new LokalPrZdalnaTable.WgPracownikDomyslnyKey(table); }) {
        Name = "WgPracownikDomyslny",
        KeyFields = new string[] {
                "Pracownik",
                "Domyslny",
                "ID"}};
      // Groups one employee's rows by the Zablokowany field before ID.
      keyInfoLokalPrZdalnaWgPracownikZablokowany = new Soneta.Business.App.KeyInfo(LokalePrZdalnaTableInfo, delegate (Soneta.Business.Table table) { return new LokalPrZdalnaTable.WgPracownikZablokowanyKey(table); }) {
        Name = "WgPracownikZablokowany",
        KeyFields = new string[] {
                "Pracownik",
                "Zablokowany",
                "ID"}};
      // WorkFromHome rows; the primary key is the relation to Pracownik defined next.
      WorksFromHomeTableInfo = new Soneta.Business.App.TableInfo.Create<WorksFromHome, WorkFromHome, WorkFromHomeRecord>("WorkFrom");
      // Primary key and relation in one: ordered by Pracownik, then ID.
      keyInfoWorkFromHomePracownik = new Soneta.Business.App.KeyInfo(WorksFromHomeTableInfo, delegate (Soneta.Business.Table table) { return new WorkFromHomeTable.PracownikRelation(table); }) {
        Name = "Relacja pola Pracownik",
        RelationTo = "Pracownik",
        PrimaryKey = true,
        KeyFields = new string[] {
                "Pracownik",
                "ID"}};
      // Relation from a WorkFromHome row to its TypWorkFromHome row, which lives in the table
      // built next.
      keyInfoWorkFromHomeTypWorkFromHome = new Soneta.Business.App.KeyInfo(WorksFromHomeTableInfo, delegate (Soneta.Business.Table table) { return new WorkFromHomeTable.TypWorkFromHomeRelation(table); }) {
        Name = "Relacja pola TypWorkFromHome",
        RelationTo = "TypWorkFromHome",
        KeyFields = new string[] {
                "TypWorkFromHome",
                "ID"}};
      // IsConfig is set only on this table among the eight built here.
      TypyWorkFromHomeTableInfo = new Soneta.Business.App.TableInfo.Create<TypyWorkFromHome, TypWorkFromHome, TypWorkFromHomeRecord>("TypWorkF") {
        IsConfig = true};
      // The primary key of TypWorkFromHome orders rows by Nazwa and then ID. It is not marked
      // Unique, so two rows may share a name and still differ by ID.
      keyInfoTypWorkFromHomeWgNazwa = new Soneta.Business.App.KeyInfo(TypyWorkFromHomeTableInfo, delegate (Soneta.Business.Table table) { return new TypWorkFromHomeTable.WgNazwaKey(table); }) {
        Name = "WgNazwa",
        PrimaryKey = true,
        KeyFields = new string[] {
                "Nazwa",
                "ID"}};
      // Abroad requests repeat the registration table's layout: the same two interface names and,
      // below, keys with the same fields and flags.
      WorksFromAbroadTableInfo = new Soneta.Business.App.TableInfo.Create<WorksFromAbroad, WorkFromAbroad, WorkFromAbroadRecord>("WorkFrom") {
        InterfaceNames = new string[] {
                "IWniosek",
                "IKierownikWniosek"}};
      // As with registrations, the DefWniosku relation exposes these rows on a definition row,
      // here as a SubTable<WorkFromAbroad> under the collection name WorkFromAbroad.
      keyInfoWorkFromAbroadDefinicja = new Soneta.Business.App.KeyInfo(WorksFromAbroadTableInfo, delegate (Soneta.Business.Table table) { return new WorkFromAbroadTable.DefinicjaRelation(table); }) {
        Name = "WorkFromAbroad_DefWniosku",
        RelationTo = "DefWniosku",
        CollectionName = "WorkFromAbroad",
        SubTableCreator = delegate (Soneta.Business.SubTable st, Soneta.Business.Row row) { return new Soneta.Business.SubTable<WorkFromAbroad>(st, row); },
        KeyFields = new string[] {
                "Definicja",
                "ID"}};
      // Employee relation, ordered by Pracownik and then ID.
      keyInfoWorkFromAbroadPracownik = new Soneta.Business.App.KeyInfo(WorksFromAbroadTableInfo, delegate (Soneta.Business.Table table) { return new WorkFromAbroadTable.PracownikRelation(table); }) {
        Name = "Relacja pola Pracownik",
        RelationTo = "Pracownik",
        KeyFields = new string[] {
                "Pracownik",
                "ID"}};
      // Second relation into Pracownik, on the Kierownik field.
      keyInfoWorkFromAbroadKierownik = new Soneta.Business.App.KeyInfo(WorksFromAbroadTableInfo, delegate (Soneta.Business.Table table) { return new WorkFromAbroadTable.KierownikRelation(table); }) {
        Name = "Relacja pola Kierownik",
        RelationTo = "Pracownik",
        KeyFields = new string[] {
                "Kierownik",
                "ID"}};
      // Third relation into Pracownik, on the AnulowanieKierownik field.
      keyInfoWorkFromAbroadAnulowanieKierownik = new Soneta.Business.App.KeyInfo(WorksFromAbroadTableInfo, delegate (Soneta.Business.Table table) { return new WorkFromAbroadTable.AnulowanieKierownikRelation(table); }) {
        Name = "Relacja pola AnulowanieKierownik",
        RelationTo = "Pracownik",
        KeyFields = new string[] {
                "AnulowanieKierownik",
                "ID"}};
      // Unique on WFWorkflow alone, so each workflow value belongs to at most one WorkFromAbroad
      // row.
      keyInfoWorkFromAbroadWFWorkflow = new Soneta.Business.App.KeyInfo(WorksFromAbroadTableInfo, delegate (Soneta.Business.Table table) { return new WorkFromAbroadTable.WFWorkflowRelation(table); }) {
        Name = "Relacja pola WFWorkflow",
        RelationTo = "WFWorkflow",
        Unique = true,
        KeyFields = new string[] {
                "WFWorkflow"}};
      // Non-unique relation on AnulowanieWFWorkflow, with ID as tie-breaker.
      keyInfoWorkFromAbroadAnulowanieWFWorkflow = new Soneta.Business.App.KeyInfo(WorksFromAbroadTableInfo, delegate (Soneta.Business.Table table) { return new WorkFromAbroadTable.AnulowanieWFWorkflowRelation(table); }) {
        Name = "Relacja pola AnulowanieWFWorkflow",
        RelationTo = "WFWorkflow",
        KeyFields = new string[] {
                "AnulowanieWFWorkflow",
                "ID"}};
      // Relation on the DefPracaZdalna field, ordered by that field and then ID.
      keyInfoWorkFromAbroadDefPracaZdalna = new Soneta.Business.App.KeyInfo(WorksFromAbroadTableInfo, delegate (Soneta.Business.Table table) { return new WorkFromAbroadTable.DefPracaZdalnaRelation(table); }) {
        Name = "Relacja pola DefPracaZdalna",
        RelationTo = "DefPracaZdalna",
        KeyFields = new string[] {
                "DefPracaZdalna",
                "ID"}};
      // DzialWydzialu relation, which has no counterpart in the registration table.
      keyInfoWorkFromAbroadDzialWydzialu = new Soneta.Business.App.KeyInfo(WorksFromAbroadTableInfo, delegate (Soneta.Business.Table table) { return new WorkFromAbroadTable.DzialWydzialuRelation(table); }) {
        Name = "Relacja pola DzialWydzialu",
        RelationTo = "DzialWydzialu",
        KeyFields = new string[] {
                "DzialWydzialu",
                "ID"}};
      // Primary key of the abroad table: full document number, then ID.
      keyInfoWorkFromAbroadWgNumer = new Soneta.Business.App.KeyInfo(WorksFromAbroadTableInfo, delegate (Soneta.Business.Table table) { return new WorkFromAbroadTable.WgNumerKey(table); }) {
        Name = "WgNumer",
        PrimaryKey = true,
        KeyFields = new string[] {
                "Numer.Pelny",
                "ID"}};
      // Employee, then workflow, then ID.
      keyInfoWorkFromAbroadWgPracownikWfWorkflow = new Soneta.Business.App.KeyInfo(WorksFromAbroadTableInfo, delegate (Soneta.Business.Table table) { return new WorkFromAbroadTable.WgPracownikWfWorkflowKey(table); }) {
        Name = "WgPracownikWfWorkflow",
        KeyFields = new string[] {
                "Pracownik",
                "WFWorkflow",
                "ID"}};
      // Employee, then definition, then ID.
      keyInfoWorkFromAbroadWgPracownikDefinicja = new Soneta.Business.App.KeyInfo(WorksFromAbroadTableInfo, delegate (Soneta.Business.Table table) { return new WorkFromAbroadTable.WgPracownikDefinicjaKey(table); }) {
        Name = "WgPracownikDefinicja",
        KeyFields = new string[] {
                "Pracownik",
                "Definicja",
                "ID"}};
      // Employee, definition, workflow, then ID.
      keyInfoWorkFromAbroadWgPracownikDefinicjaWfWorkflow = new Soneta.Business.App.KeyInfo(WorksFromAbroadTableInfo, delegate (Soneta.Business.Table table) { return new WorkFromAbroadTable.WgPracownikDefinicjaWfWorkflowKey(table); }) {
        Name = "WgPracownikDefinicjaWfWorkflow",
        KeyFields = new string[] {
                "Pracownik",
                "Definicja",
                "WFWorkflow",
                "ID"}};
      // Unique on symbol plus number, with ExclusiveGetLock set, matching the registration table's
      // key of the same name.
      keyInfoWorkFromAbroadNumerWgSymboluDokumentu = new Soneta.Business.App.KeyInfo(WorksFromAbroadTableInfo, delegate (Soneta.Business.Table table) { return new WorkFromAbroadTable.NumerWgSymboluDokumentuKey(table); }) {
        Name = "Numer.WgSymboluDokumentu",
        ExclusiveGetLock = true,
        Unique = true,
        KeyFields = new string[] {
                "Numer.Symbol",
                "Numer.Numer"}};
      // Unique on the full document number alone.
      keyInfoWorkFromAbroadNumerWgNumeruDokumentu = new Soneta.Business.App.KeyInfo(WorksFromAbroadTableInfo, delegate (Soneta.Business.Table table) { return new WorkFromAbroadTable.NumerWgNumeruDokumentuKey(table); }) {
        Name = "Numer.WgNumeruDokumentu",
        Unique = true,
        KeyFields = new string[] {
                "Numer.Pelny"}};
      // BilanWorkAbroad rows, created without options.
      BilanWorksAbroadTableInfo = new Soneta.Business.App.TableInfo.Create<BilanWorksAbroad, BilanWorkAbroad, BilanWorkAbroadRecord>("BilanWor");
      // The only key defined for this table, serving as both the employee relation and the primary
      // key.
      keyInfoBilanWorkAbroadPracownik = new Soneta.Business.App.KeyInfo(BilanWorksAbroadTableInfo, delegate (Soneta.Business.Table table) { return new BilanWorkAbroadTable.PracownikRelation(table); }) {
        Name = "Relacja pola Pracownik",
        RelationTo = "Pracownik",
        PrimaryKey = true,
        KeyFields = new string[] {
                "Pracownik",
                "ID"}};
    }
    
    public abstract partial class RejestracjaPracyZdalnejTable : Soneta.Business.GuidedTable {
      
      /// <summary>
      /// Protected and the class is abstract, so only a derived class can create an instance.
      /// </summary>
      protected RejestracjaPracyZdalnejTable() {
      }
      
      /// <summary>
      /// Looks up the key object built from keyInfoRejestracjaPracyZdalnejDefinicja for this
      /// table's Session and casts it to DefinicjaRelation. The cast matches because that KeyInfo's
      /// factory delegate creates a DefinicjaRelation.
      /// </summary>
      public RejestracjaPracyZdalnejTable.DefinicjaRelation WgDefinicja {
        get {
          return ((RejestracjaPracyZdalnejTable.DefinicjaRelation)(this.Session.Keys[keyInfoRejestracjaPracyZdalnejDefinicja]));
        }
      }
      
      /// <summary>
      /// Same pattern with keyInfoRejestracjaPracyZdalnejPracownik, whose factory creates a
      /// PracownikRelation, so the cast agrees with it.
      /// </summary>
      public RejestracjaPracyZdalnejTable.PracownikRelation WgPracownik {
        get {
          return ((RejestracjaPracyZdalnejTable.PracownikRelation)(this.Session.Keys[keyInfoRejestracjaPracyZdalnejPracownik]));
        }
      }
      
      /// <summary>
      /// Returns the key for the Kierownik relation. It is a different object from WgPracownik even
      /// though both point at Pracownik, because each comes from its own KeyInfo.
      /// </summary>
      public RejestracjaPracyZdalnejTable.KierownikRelation WgKierownik {
        get {
          return ((RejestracjaPracyZdalnejTable.KierownikRelation)(this.Session.Keys[keyInfoRejestracjaPracyZdalnejKierownik]));
        }
      }
      
      /// <summary>
      /// Returns the key for the AnulowanieKierownik relation, the third of the relations into
      /// Pracownik, cast to its own relation class.
      /// </summary>
      public RejestracjaPracyZdalnejTable.AnulowanieKierownikRelation WgAnulowanieKierownik {
        get {
          return ((RejestracjaPracyZdalnejTable.AnulowanieKierownikRelation)(this.Session.Keys[keyInfoRejestracjaPracyZdalnejAnulowanieKierownik]));
        }
      }
    }
  }
  #endregion RejestracjaPracyZdalnejTable
}
